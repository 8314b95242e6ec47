namespace Custom.WPortableDevices
{
    /// <summary>
    /// Helper for an opened portable device.
    /// </summary>
    internal interface IPortableDeviceHelper
    {
    }
}
