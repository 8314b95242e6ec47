namespace Custom.WPortableDevices
{
    /// <summary>
    /// Opens a portable device by its ID.
    /// </summary>
    internal interface IPortableDeviceFactory
    {
        PortableDeviceApiLib.IPortableDevice Create(string deviceId);
    }
}
