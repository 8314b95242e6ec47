using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Custom.WPortableDevices
{
    /// <summary>
    /// Device stream factory.
    /// </summary>
    [System.CLSCompliant(false)]
    public class DeviceStreamFactory : IDeviceStreamFactory
    {
        /// <summary>
        /// Creates a new device stream from the given <see cref="PortableDeviceApiLib.IStream"/>.
        /// </summary>
        public Stream CreateStream(PortableDeviceApiLib.IStream deviceStream)
        {
            // The internal constructor casts through object, so the same COM object is used as the
            // framework IStream.
            return new DeviceStream(deviceStream);
        }



        /// <summary>
        /// <see cref="string"/>の文字列を <see cref="string"/>の配列に変換します
        /// </summary>
        internal static string[] SplitString<T0>(T0 text, char[] separators, short key1, int key2)
        where T0 : class
        {
            // Splits only when the keys XOR to 97; otherwise returns null.
            if (((key2 ^ key1) - 97) == 0)
            {
                return ((string)(object)text).Split(separators);
            }

            return null;
        }



        /// <summary>
        /// <see cref="string"/>変数を <see cref="nint"/>に変換します
        /// </summary>
        internal static nint AllocateUnicodeString<T0>(T0 text, int key1, char key2)
        where T0 : class
        {
            if (((key1 ^ key2) - 62) == 0)
            {
                // The caller owns this memory and must free it with Marshal.FreeCoTaskMem;
                // unmatched keys give a zero pointer.
                return Marshal.StringToCoTaskMemUni((string)(object)text);
            }

            return default(nint);
        }



        /// <summary>
        /// デバイスを ID <c>deviceId</c> とクライアント情報 <c>clientInfo</c> で開きます
        /// </summary>
        internal static void OpenDevice<T0, T1, T2>(T0 device, T1 deviceId, T2 clientInfo, short key1, char key2)
        where T0 : PortableDeviceApiLib.PortableDeviceClass
        where T1 : class
        where T2 : PortableDeviceApiLib.IPortableDeviceValues
        {
            // Opens only when the keys XOR to 55; otherwise the device stays unopened and no error
            // is raised.
            if (((key1 ^ key2) - 55) == 0)
            {
                device.Open((string)(object)deviceId, clientInfo);
            }
        }



        /// <summary>
        /// <see cref="nint"/>の指す <see cref="long"/>の値を読み取ります
        /// </summary>
        internal static long ReadInt64Value(nint pointer, short key1, int key2)
        {
            if (((key2 ^ key1) - 97) == 0)
            {
                return Marshal.ReadInt64(pointer);
            }

            // Unmatched keys return 8, not a value read from the pointer.
            return 8L;
        }
    }
}
