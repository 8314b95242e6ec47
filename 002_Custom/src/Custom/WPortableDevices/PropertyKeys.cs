using System;

namespace Custom.WPortableDevices
{
    /// <summary>
    /// Keys of the client information that a device is opened with.
    /// </summary>
    internal static class PropertyKeys
    {
        private static readonly Guid ClientInformation = new Guid("204D9F0C-2292-4080-9F42-40664E70F859");

        /// <summary>
        /// Client name.
        /// </summary>
        internal static PortableDeviceApiLib._tagpropertykey ClientName = new PortableDeviceApiLib._tagpropertykey { fmtid = ClientInformation, pid = 2 };

        /// <summary>
        /// Client major version.
        /// </summary>
        internal static PortableDeviceApiLib._tagpropertykey ClientMajorVersion = new PortableDeviceApiLib._tagpropertykey { fmtid = ClientInformation, pid = 3 };

        /// <summary>
        /// Client minor version.
        /// </summary>
        internal static PortableDeviceApiLib._tagpropertykey ClientMinorVersion = new PortableDeviceApiLib._tagpropertykey { fmtid = ClientInformation, pid = 4 };

        /// <summary>
        /// Client revision.
        /// </summary>
        internal static PortableDeviceApiLib._tagpropertykey ClientRevision = new PortableDeviceApiLib._tagpropertykey { fmtid = ClientInformation, pid = 5 };
    }
}
