using System.Text.RegularExpressions;

namespace Custom.WPortableDevices
{
    /// <summary>
    /// A portable device, opened when it is made.
    /// </summary>
    internal class Device : IDevice
    {
        private readonly PortableDeviceApiLib.IPortableDevice portableDevice;

        internal Device(string id, string name, PortableDeviceApiLib.IPortableDevice portableDevice)
        {
            Id = id;
            Name = name;
            this.portableDevice = portableDevice;
        }

        public string Name { get; private set; }

        public string Id { get; private set; }



        /// <summary>
        /// Escapes the regular expression characters of <c>text</c>.
        /// </summary>
        internal static string EscapeRegex<T0>(T0 text, int key1, char key2)
        where T0 : class
        {
            // Escapes only when the keys XOR to 18; otherwise returns null.
            if (((key1 ^ key2) - 18) == 0)
            {
                return Regex.Escape((string)(object)text);
            }

            return null;
        }
    }
}
