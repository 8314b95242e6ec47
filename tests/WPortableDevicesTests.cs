/*
 * Checks the portable-device layer. Each device test first writes a device list with UI.Devices,
 * which also sets the environment variable the list is found through, and only then builds a
 * DeviceManager and enumerates it. The stream test wraps an in-memory device stream through
 * DeviceStreamFactory and walks Write, Seek and Read, checking positions and lengths after each
 * step.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Custom.WPortableDevices;
using Xunit;

namespace Tests
{
    public class WPortableDevicesTests
    {
        [Fact]
        public void GetAllDevicesListsEveryDeviceWithItsNameAndId()
        {
            // Three lines, each an ID, a tab and a name: two IDs from UI.UsbId and one that is not
            // USB. The result keeps the order of the lines.
            UI.Devices(UI.UsbId("0dd4", "0205", 1) + "\tCUSTOM KUBE II", UI.UsbId("0dd4", "0300", 2) + "\tCUSTOM Q3X", @"\\?\swd#wpdbusenum#{1}" + "\tPhone");

            IDevice[] devices = new DeviceManager().GetAllDevices().ToArray();

            Assert.Equal(new[] { "CUSTOM KUBE II", "CUSTOM Q3X", "Phone" }, devices.Select(d => d.Name));
            // devices[1] comes from the second line, so its Id must equal that UsbId exactly as
            // written.
            Assert.Equal(UI.UsbId("0dd4", "0300", 2), devices[1].Id);
        }

        [Fact]
        public void GetAllDevicesThrowsWhenADeviceRefusesToOpenAndListsNoneOfAnEmptyFile()
        {
            // A third tab field, refuse, marks a device that fails to open. One such device makes
            // the whole enumeration throw COMException instead of being skipped.
            UI.Devices(UI.UsbId("0dd4", "0205", 1) + "\tCUSTOM KUBE II", @"\\?\swd#wpdbusenum#{1}" + "\tPhone\trefuse");
            Assert.Throws<COMException>(() => new DeviceManager().GetAllDevices());

            // With no lines the file is empty, and the result is an empty list rather than an
            // error.
            UI.Devices();
            Assert.Empty(new DeviceManager().GetAllDevices());
        }

        [Fact]
        public void DeviceStreamWritesSeeksAndReadsTheDeviceStream()
        {
            Stream stream = new DeviceStreamFactory().CreateStream(new PortableDeviceApiLib.MemoryDeviceStream());

            // Offset 1 skips the 9, so the bytes 1 to 5 are written. Length and position both end
            // at 5.
            stream.Write(new byte[] { 9, 1, 2, 3, 4, 5 }, 1, 5);
            Assert.Equal(5, stream.Length);
            Assert.Equal(5, stream.Position);

            Assert.Equal(1, stream.Seek(1, SeekOrigin.Begin));
            Assert.Equal(3, stream.Seek(2, SeekOrigin.Current));
            // Seek returns the new position. From 1, a seek of +2 gives 3, and -2 from the end of
            // a length of 5 also gives 3.
            Assert.Equal(3, stream.Seek(-2, SeekOrigin.End));

            byte[] buffer = new byte[4];
            // From position 3 only two bytes remain, 4 and 5. They land at buffer offsets 2 and 3,
            // and the first two slots stay zero.
            Assert.Equal(2, stream.Read(buffer, 2, 2));
            Assert.Equal(new byte[] { 0, 0, 4, 5 }, buffer);

            stream.Position = 0;
            // After rewinding, 1, 2 and 3 fill the first three slots, and the 5 from the previous
            // read stays in the last one.
            Assert.Equal(3, stream.Read(buffer, 0, 3));
            Assert.Equal(new byte[] { 1, 2, 3, 5 }, buffer);
        }
    }
}
