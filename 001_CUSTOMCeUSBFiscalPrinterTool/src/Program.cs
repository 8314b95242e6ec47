/*
 * Sets process-wide rendering defaults, which must come before any window is created, then runs
 * MainForm on the message loop until it closes.
 */
using System;
using System.Windows.Forms;


namespace CUSTOM.CeUSBFiscalPrinterTool
{
    static class Program
    {
        /// <summary>
        /// Main entry point of the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

    }

}
