using System;
using System.Net;
using Custom.WPortableDevices;

namespace FiscalProjectWizard.Model
{
    /// <summary>
    /// A certified fiscal printer found on a drive, on the network or as a portable device.
    /// </summary>
    public class Printer
    {
        public Boolean ConnectionEthernet { get; set; }
        public Boolean ConnectionUSB { get; set; }
        public Boolean ConnectionWPD { get; set; }
        public EndPoint ipAddress { get; set; }
        public String Serial { get; set; }
        public String ModelDescription { get; set; }
        public String FiscalID { get; set; }
        public String DriveLetter { get; set; }
        public IDevice WPDDevice { get; set; }
    }
}
