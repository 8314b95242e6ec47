// Stand-in for Windows Portable Devices (the COM API behind the interop assemblies PortableDeviceApiLib
// and PortableDeviceTypesLib), which this machine lacks. Only the types and members that
// Custom.WPortableDevices calls are here. The devices come from the text file named by the environment
// variable WPD_DEVICES_FILE: one device a line, its ID, a tab, its friendly name, and optionally a tab and
// the mark "refuse", which makes that device's Open throw a COMException as a device that refuses MTP does.
// No variable or no file: no devices.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace PortableDeviceApiLib
{
    public struct _tagpropertykey
    {
        public Guid fmtid;
        public uint pid;
    }

    public interface IPortableDeviceValues
    {
        void SetStringValue(ref _tagpropertykey key, string Value);
        void SetUnsignedIntegerValue(ref _tagpropertykey key, uint Value);
    }

    public interface IPortableDeviceManager
    {
        void RefreshDeviceList();
        void GetDevices(string[] pPnPDeviceIDs, ref uint pcPnPDeviceIDs);
        void GetDeviceFriendlyName(string pszPnPDeviceID, ushort[] pDeviceFriendlyName, ref uint pcchDeviceFriendlyName);
    }

    public interface IPortableDevice
    {
        void Open(string pszPnPDeviceID, IPortableDeviceValues pClientInfo);
    }

    public interface IStream
    {
    }

    /// <summary>
    /// The device file, read anew at each call.
    /// </summary>
    internal static class DeviceFile
    {
        internal static List<string[]> Read()
        {
            List<string[]> devices = new List<string[]>();
            string path = Environment.GetEnvironmentVariable("WPD_DEVICES_FILE");
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    if (line.Trim().Length > 0)
                        devices.Add(line.Split('\t'));
                }
            }
            return devices;
        }

        /// <summary>
        /// The device of the ID; an unknown ID throws, as the COM calls do.
        /// </summary>
        internal static string[] Find(List<string[]> devices, string id)
        {
            string[] device = devices.Find(d => d[0] == id);
            if (device == null)
                throw new COMException("Device not found", unchecked((int)0x80070490));
            return device;
        }
    }

    public class PortableDeviceManagerClass : IPortableDeviceManager
    {
        private List<string[]> devices = new List<string[]>();

        public void RefreshDeviceList()
        {
            devices = DeviceFile.Read();
        }

        public void GetDevices(string[] pPnPDeviceIDs, ref uint pcPnPDeviceIDs)
        {
            if (pPnPDeviceIDs != null)
            {
                for (int i = 0; i < devices.Count && i < pcPnPDeviceIDs; i++)
                    pPnPDeviceIDs[i] = devices[i][0];
            }
            pcPnPDeviceIDs = (uint)devices.Count;
        }

        public void GetDeviceFriendlyName(string pszPnPDeviceID, ushort[] pDeviceFriendlyName, ref uint pcchDeviceFriendlyName)
        {
            string[] device = DeviceFile.Find(devices, pszPnPDeviceID);
            // The length counts the terminating zero, as the COM call does.
            string name = device.Length > 1 ? device[1] : string.Empty;
            if (pDeviceFriendlyName != null)
            {
                for (int i = 0; i < name.Length && i < pcchDeviceFriendlyName; i++)
                    pDeviceFriendlyName[i] = name[i];
            }
            pcchDeviceFriendlyName = (uint)name.Length + 1;
        }
    }

    public class PortableDeviceClass : IPortableDevice
    {
        public void Open(string pszPnPDeviceID, IPortableDeviceValues pClientInfo)
        {
            string[] device = DeviceFile.Find(DeviceFile.Read(), pszPnPDeviceID);
            if (device.Length > 2 && device[2] == "refuse")
                throw new COMException("The device does not answer MTP", unchecked((int)0x8007001F));
        }
    }

    /// <summary>
    /// A device stream kept in memory; it is also the framework's COM IStream, as the COM object is.
    /// </summary>
    public class MemoryDeviceStream : IStream, ComTypes.IStream
    {
        private readonly MemoryStream data = new MemoryStream();

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int read = data.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero)
                Marshal.WriteInt32(pcbRead, read);
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            data.Write(pv, 0, cb);
            if (pcbWritten != IntPtr.Zero)
                Marshal.WriteInt32(pcbWritten, cb);
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            long position = data.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
                Marshal.WriteInt64(plibNewPosition, position);
        }

        public void SetSize(long libNewSize)
        {
            data.SetLength(libNewSize);
        }

        public void Stat(out ComTypes.STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new ComTypes.STATSTG { cbSize = data.Length, type = 2 };
        }

        public void Commit(int grfCommitFlags)
        {
        }

        public void CopyTo(ComTypes.IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            throw new NotImplementedException();
        }

        public void Revert()
        {
            throw new NotImplementedException();
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotImplementedException();
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotImplementedException();
        }

        public void Clone(out ComTypes.IStream ppstm)
        {
            throw new NotImplementedException();
        }
    }
}

namespace PortableDeviceTypesLib
{
    using PortableDeviceApiLib;

    public class PortableDeviceValuesClass : IPortableDeviceValues
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void SetStringValue(ref _tagpropertykey key, string Value)
        {
            values[key.fmtid + "/" + key.pid] = Value;
        }

        public void SetUnsignedIntegerValue(ref _tagpropertykey key, uint Value)
        {
            values[key.fmtid + "/" + key.pid] = Value;
        }
    }
}
