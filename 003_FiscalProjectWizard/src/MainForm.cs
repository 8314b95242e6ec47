/*
 * Finds fiscal printers and lists them with their projects. When the form is first shown, a wait
 * dialog covers a background search of disk drives, portable devices and each local IPv4 network.
 * The result fills the printer list and the project view. Selecting a project fills the text and
 * image previews.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using FiscalProjectWizard.Model;
using FiscalProjectWizard.Parser;

namespace FiscalProjectWizard
{
    public partial class MainForm : Form
    {
        private readonly WaitOperation waitOperation = new WaitOperation();

        public MainForm()
        {
            InitializeComponent();

            // Once the window is up, the search runs off the UI thread while the wait dialog shows.
            this.Shown += async (snd, ea) =>
            {
                this.waitOperation.Show(this);
                // The search runs on a pool thread and must not touch controls; the await resumes
                // on the UI thread, where the lists are filled.
                List<Printer> printers = await Task.Run(() => SearchPrinters());
                this.waitOperation.CloseDialog();
                // The dialog is disposed once its closing has been handled.
                await Task.Yield();
                this.waitOperation.DisposeDialog();

                ShowPrinters(printers);
                ShowProjects(printers);
            };
            this.projectView.SelectedProjectChangedEvent += projectView_SelectedProjectChangedEvent;
        }

        /// <summary>
        /// Printers mounted as drives, portable devices, and on the network of each IPv4 address of
        /// this PC.
        /// </summary>
        private static List<Printer> SearchPrinters()
        {
            List<Printer> printers = new List<Printer>();
            printers.AddRange(GenericTools.GetFiscalPrinterDiskDrives());
            printers.AddRange(GenericTools.GetFiscalPrinterWPDDisk());
            // Every IPv4 address of this host is searched in turn, so a PC with two IPv4 adapters
            // searches two networks.
            foreach (IPAddress localAddress in Dns.GetHostAddresses(Dns.GetHostName()).Where(a => a.AddressFamily == AddressFamily.InterNetwork))
            {
                printers.AddRange(GenericTools.GetFiscalPrinterOnEthernet(localAddress));
            }
            return printers;
        }

        private void ShowPrinters(List<Printer> printers)
        {
            foreach (Printer printer in printers)
            {
                // USB wins when both flags are set; a printer with neither flag is shown as WPD.
                string connection = printer.ConnectionUSB ? printer.DriveLetter
                    : printer.ConnectionEthernet ? printer.ipAddress.ToString()
                    : "WPD";
                this.listViewPrinters.Items.Add(new ListViewItem(new string[] { printer.ModelDescription, printer.Serial, connection, printer.FiscalID }));
            }
        }

        private void ShowProjects(List<Printer> printers)
        {
            // Only the projects of the printers found, one group per printer serial.
            DataProject[] projects = XMLProjectFileParser.GetProjectsFromXML((int)GlobalConst.FactoryID);
            this.projectView.ResetProjectTable();
            // Projects whose serial no found printer has are dropped; for example, projects for
            // serials A, A and B with only A found give one group A of two projects.
            this.projectView.DataSource = projects.Where(project => printers.Any(printer => printer.Serial == project.Serial))
                .GroupBy(project => project.Serial).ToArray();
        }

        private void projectView_SelectedProjectChangedEvent(object sender, EventArgs e)
        {
            DataProject project = this.projectView.SelectedValue;
            this.textBoxPreview.Text = project.PreviewText;
            // Old previews are cleared first so images of the previous project do not pile up;
            // each image gets its own 160 by 120 zoomed box.
            this.flowLayoutPanelPreview.Controls.Clear();
            foreach (var image in project.PreviewImages)
            {
                this.flowLayoutPanelPreview.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Size = new System.Drawing.Size(160, 120) });
            }
        }
    }
}
