using System;

namespace Custom.WPortableDevices
{
    internal static class DeviceFactory
    {
        /// <summary>
        /// Look-up of the library's hidden strings. Their table is not in these sources, and the
        /// project decodes none of them, so every look-up gives an empty string.
        /// </summary>
        internal static string LookUpString(int id, string value, int key)
        {
            return string.Empty;
        }



        /// <summary>
        /// Copies <c>length</c> items of <c>source</c> into <c>destination</c>.
        /// </summary>
        internal static void CopyArray<T0, T1>(T0 source, int sourceIndex, T1 destination, int destinationIndex, int length, char key1, int key2)
        where T0 : class
        where T1 : class
        {
            // Copies only when the keys XOR to 46.
            if (((key1 ^ key2) - 46) == 0)
            {
                Array.Copy((Array)(object)source, sourceIndex, (Array)(object)destination, destinationIndex, length);
            }
        }
    }
}
