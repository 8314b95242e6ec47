using System.Collections.Generic;
using System.Linq;

namespace Custom.WPortableDevices
{
    /// <summary>
    /// Lists the devices that Windows Portable Devices reports.
    /// </summary>
    public class DeviceManager
    {
        private readonly PortableDeviceApiLib.IPortableDeviceManager manager = new PortableDeviceApiLib.PortableDeviceManagerClass();
        private readonly IPortableDeviceFactory factory = new ResourceData.PortableDeviceFactory();

        /// <summary>
        /// Refreshes the device list and opens each device; a device that refuses to open throws.
        /// </summary>
        public IEnumerable<IDevice> GetAllDevices()
        {
            manager.RefreshDeviceList();

            // The first call asks only for the count.
            uint count = 0;
            manager.GetDevices(null, ref count);
            string[] deviceIds = new string[count];
            manager.GetDevices(deviceIds, ref count);

            List<IDevice> devices = new List<IDevice>();
            foreach (string deviceId in deviceIds)
            {
                devices.Add(new Device(deviceId, GetFriendlyName(deviceId), factory.Create(deviceId)));
            }

            return devices;
        }



        private string GetFriendlyName(string deviceId)
        {
            // The first call asks only for the length, which counts the terminating zero.
            uint length = 0;
            manager.GetDeviceFriendlyName(deviceId, null, ref length);
            ushort[] name = new ushort[length];
            manager.GetDeviceFriendlyName(deviceId, name, ref length);

            return new string(name.TakeWhile(c => c != 0).Select(c => (char)c).ToArray());
        }



        /// <summary>
        /// Replaces <c>oldValue</c> with <c>newValue</c> in <c>text</c>.
        /// </summary>
        internal static string ReplaceText<T0, T1, T2>(T0 text, T1 oldValue, T2 newValue, int key1, int key2)
        where T0 : class
        where T1 : class
        where T2 : class
        {
            // Replaces only when the keys XOR to 51; otherwise returns null.
            if (((key1 ^ key2) - 51) == 0)
            {
                return ((string)(object)text).Replace((string)(object)oldValue, (string)(object)newValue);
            }

            return null;
        }
    }
}
