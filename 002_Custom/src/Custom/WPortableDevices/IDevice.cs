namespace Custom.WPortableDevices
{
    /// <summary>
    /// A portable device as Windows Portable Devices reports it.
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Friendly name of the device.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Plug and Play ID of the device.
        /// </summary>
        string Id { get; }
    }
}
