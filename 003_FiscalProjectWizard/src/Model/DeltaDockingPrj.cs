/*
 * Holds one network configuration (address, mask, gateway and two DNS servers) as plain strings,
 * without parsing or validation.
 */
using System;

namespace FiscalProjectWizard.Model
{
    public class DeltaDockingPrj
    {
        public String LocalIP { get; set; }
        public String SubnetMask { get; set; }
        public String Gateway { get; set; }
        public String DNS1 { get; set; }
        public String DNS2 { get; set; }
    }
}
