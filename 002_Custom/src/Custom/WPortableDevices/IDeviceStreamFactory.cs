using System.IO;

namespace Custom.WPortableDevices
{
    /// <summary>
    /// Makes a <see cref="Stream"/> of a device stream.
    /// </summary>
    public interface IDeviceStreamFactory
    {
        Stream CreateStream(PortableDeviceApiLib.IStream deviceStream);
    }
}
