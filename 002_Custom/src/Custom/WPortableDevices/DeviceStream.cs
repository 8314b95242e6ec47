using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Custom.WPortableDevices
{
    /// <summary>
    /// Device stream class.
    /// </summary>
    public class DeviceStream : Stream
    {
        /// <summary>
        /// Every member forwards to this COM stream; the wrapper keeps no position or buffer of its
        /// own.
        /// </summary>
        readonly System.Runtime.InteropServices.ComTypes.IStream comStream;

        /// <summary>
        /// PortableDeviceの<see cref="PortableDeviceApiLib.IStream"/>を<see cref="System.Runtime.InteropServices.ComTypes.IStream"/>に変換します。
        /// </summary>
        internal DeviceStream(PortableDeviceApiLib.IStream s)
            : this((System.Runtime.InteropServices.ComTypes.IStream)(object)s)
        {

        }

        /// <summary>
        /// Class instance.
        /// </summary>
        public DeviceStream(System.Runtime.InteropServices.ComTypes.IStream deviceStream)
        {
            // The reference is stored as given and Dispose releases it, so ownership passes to
            // this stream.
            comStream = deviceStream;
        }



        /// <summary>
        /// Releases the underlying device stream and optionally releases the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // 508 XOR 466 is 46, one more than 45, so the helper takes its release branch.
            FilenameMatcher.ComObjectInfo<object>(comStream, 508, 466);
        }



        /// <summary>
        /// Writes any buffered data to the device.
        /// </summary>
        public override void Flush()
        {
            comStream.Commit(0);
        }



        /// <summary>
        /// Reads a sequence of bytes from the stream and advances the position within the stream by the
        /// number of bytes read.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int num;
            byte[] obj;
            // COM fills the array from index zero, so only a zero offset lets the caller's buffer
            // be read into directly; otherwise a temporary array of count bytes is used.
            if (offset == 0)
            {
                obj = buffer;
            }
            else
            {
                obj = new byte[count];
            }

            // Four bytes receive the number of bytes actually read, which can be less than count
            // near the end.
            IntPtr pcbRead = Marshal.AllocCoTaskMem(4);
            try
            {
                comStream.Read(obj, count, pcbRead);
                // 444 XOR 0x1C6 is 122, so the count is read.
                num = ReadPointerInt(pcbRead, 444, '\u01C6');

                if (offset != 0)
                {
                    DeviceFactory.CopyArray<Array, Array>(obj, 0, buffer, offset, num, '\u0368', 838);
                }
            }
            finally
            {
                // Freed in finally, so it is not leaked when the COM read throws.
                Marshal.FreeCoTaskMem(pcbRead);
            }

            return num;
        }



        /// <summary>
        /// Sets the position within the current stream.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            IntPtr ptr = Marshal.AllocCoTaskMem(8);
            try
            {
                comStream.Seek(offset, ToStreamSeek(origin), ptr);
                // 88 XOR 57 is 97, so the new 64-bit position is returned.
                return DeviceStreamFactory.ReadInt64Value(ptr, 88, 57);
            }
            finally
            {
                Marshal.FreeCoTaskMem(ptr);
            }
        }



        /// <summary>
        /// Sets the length of the current stream.
        /// </summary>
        public override void SetLength(long value)
        {
            comStream.SetSize(value);
        }



        /// <summary>
        /// Writes a sequence of bytes to the current stream and advances the current position within this
        /// stream by the number of bytes written.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] obj;
            if (offset == 0)
            {
                obj = buffer;
            }
            else
            {
                obj = new byte[count];
                DeviceFactory.CopyArray<Array, Array>(buffer, offset, obj, 0, count, '\u00EB', 197);
            }

            // A null pointer tells COM not to report the number of bytes written.
            comStream.Write(obj, count, IntPtr.Zero);
        }



        /// <summary>
        /// True if the io supports reading.
        /// </summary>
        public override bool CanRead
        {
            get
            {
                return true;
            }
        }



        /// <summary>
        /// True if the io supports seeking.
        /// </summary>
        public override bool CanSeek
        {
            get
            {
                return true;
            }
        }



        /// <summary>
        /// True if the io supports writing.
        /// </summary>
        public override bool CanWrite
        {
            get
            {
                return true;
            }
        }



        /// <summary>
        /// gets the length of the stream.
        /// </summary>
        public override long Length
        {
            get
            {
                System.Runtime.InteropServices.ComTypes.STATSTG statstg1;
                // Flag 1 makes Stat skip the name, so no name string is allocated for a size
                // query.
                comStream.Stat(out statstg1, 1);
                return statstg1.cbSize;
            }
        }



        /// <summary>
        /// Position within the stream.
        /// </summary>
        public override long Position
        {
            get
            {
                // Seeking zero bytes from the current position reports it without moving.
                return this.Seek(0L, SeekOrigin.Current);
            }

            set
            {
                this.Seek(value, SeekOrigin.Begin);
            }
        }



        /// <summary>
        /// <see cref="SeekOrigin"/>を <see cref="Device"/>の<see cref="PortableDeviceApiLib._tagSTREAM_SEEK"/>に変換します
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        static int ToStreamSeek(System.IO.SeekOrigin s)
        {
            // Values follow the COM seek origins: 0 start, 1 current, 2 end; Begin and undefined
            // values map to 0.
            switch (s)
            {
                case SeekOrigin.Current:
                    return 1;
                case SeekOrigin.End:
                    return 2;
                default:
                    return 0;
            }

        }



        /// <summary>
        /// <see cref="string"/> 文字列の比較を行います。
        /// </summary>
        internal static int CompareText<T0, T1>(T1 first, T0 second, bool ignoreCase, int key1, int key2)
        where T0 : class
        where T1 : class
        {
            // Compares only when the keys XOR to 114; otherwise returns 15, which is not a
            // comparison result.
            if (((key1 ^ key2) - 114) == 0)
            {
                return string.Compare((string)(object)first, (string)(object)second, ignoreCase);
            }

            return 15;
        }



        /// <summary>
        /// <see cref="nint"/>の指す <see cref="int"/>の値を読み取ります
        /// </summary>
        internal static int ReadPointerInt(nint pointer, int key1, char key2)
        {
            // Reads only when the keys XOR to 122; otherwise returns 5.
            if (((key1 ^ key2) - 122) == 0)
            {
                return Marshal.ReadInt32(pointer);
            }

            return 5;
        }



        internal sealed class DeviceContext
        {
            internal PortableDeviceApiLib.IPortableDeviceManager Manager;
            internal IPortableDeviceFactory Factory;
            internal IPortableDeviceHelper Helper;
            internal PortableDeviceApiLib.IPortableDevice Device;
            internal string DeviceId;
            internal string ClientName;
        }
    }
}
