/*
 * Takes a USB vendor ID and, unless every product is to be cleared, a product ID, and passes them
 * as a one-row list to ManagePrinters.DeleteAllDeviceWithVidPidList, then shows two translated
 * messages. ClearALLPrinter must be set before the form loads, because the Load handler is what
 * fills in the fixed VID and disables the PID box.
 */
using System;
using System.Windows.Forms;
using CUSTOM.CeUSBFiscalPrinterTool.Multilang;
using CUSTOM.CeUSBFiscalPrinterTool.USB;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
    public partial class CleanPrinterInstallationForm : BaseForm
    {
        private const string CUSTOM_VID = "0DD4";

        /// <summary>
        /// False removes the installation of one VID and PID; true removes every installation of
        /// the VID, which starts at CUSTOM's.
        /// </summary>
        public bool ClearALLPrinter { get; set; }

        public CleanPrinterInstallationForm()
        {
            InitializeComponent();

            // In the constructor the property still has its default false, so the check has to
            // wait for Load.
            this.Load += (snd, ea) =>
            {
                if (this.ClearALLPrinter)
                {
                    this.textBoxPID.Enabled = false;
                    this.textBoxVID.Text = CUSTOM_VID;
                }
            };
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // An empty PID matches every PID of the VID.
            string[,] vidPidPrinterToBeDeleted = new string[1, 2];
            vidPidPrinterToBeDeleted[0, 0] = this.textBoxVID.Text.Trim();
            // With VID ABCD and an empty PID the pattern becomes VID_ABCD&PID_, which is found in
            // every instance ID of that VID.
            vidPidPrinterToBeDeleted[0, 1] = this.ClearALLPrinter ? string.Empty : this.textBoxPID.Text.Trim();

            ManagePrinters.DeleteAllDeviceWithVidPidList(vidPidPrinterToBeDeleted);

            MessageBox.Show(Re6Cache.Current.GetTextElement("InfoMsg3"), Re6Cache.Current.GetTextElement("InfoMsg"),
            MessageBoxButtons.OK, MessageBoxIcon.Information);

            MessageBox.Show(Re6Cache.Current.GetTextElement("InfoMsg4"), Re6Cache.Current.GetTextElement("InfoMsg"),
            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
