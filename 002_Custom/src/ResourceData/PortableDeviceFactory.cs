/*
 * Opens a portable device for a given ID. It fills a client-information value set with a client
 * name from LookUpString and version 1.0.1, passes that set to Open through a guarded helper, and
 * returns the device object.
 */
using PortableDeviceTypesLib;
using Custom.WPortableDevices;

namespace ResourceData
{
    internal sealed class PortableDeviceFactory : Custom.WPortableDevices.IPortableDeviceFactory
    {
        internal static byte[] ConstantBytes;

        /// <summary>
        /// IPortableDeviceＩｎｔｅｒｆａｃｅ
        /// </summary>
        public PortableDeviceApiLib.IPortableDevice Create(string deviceId)
        {
            PortableDeviceApiLib.IPortableDeviceValues clientInfo = (PortableDeviceApiLib.IPortableDeviceValues)new PortableDeviceValuesClass();
            clientInfo.SetStringValue(ref PropertyKeys.ClientName, DeviceFactory.LookUpString(2075284862, deviceId, 7));
            clientInfo.SetUnsignedIntegerValue(ref PropertyKeys.ClientMajorVersion, 1u);
            clientInfo.SetUnsignedIntegerValue(ref PropertyKeys.ClientMinorVersion, 0u);
            clientInfo.SetUnsignedIntegerValue(ref PropertyKeys.ClientRevision, 1u);

            PortableDeviceApiLib.PortableDeviceClass device = new PortableDeviceApiLib.PortableDeviceClass();
            // 52 XOR 3 gives 55, which meets the helper's guard, so Open actually runs with
            // deviceId and clientInfo.
            DeviceStreamFactory.OpenDevice<PortableDeviceApiLib.PortableDeviceClass, string, PortableDeviceApiLib.IPortableDeviceValues>(
                device, deviceId, clientInfo, 52, '\u0003');

            return device;
        }
    }
}
