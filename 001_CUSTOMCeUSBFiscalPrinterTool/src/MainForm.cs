/*
 * Scans portable devices through DeviceManager, writes what it finds to a console-style rich text
 * box, and lists in the grid each device whose vendor ID is in VidList.txt or, without that file,
 * the built-in default. Double-clicking a row's delete cell asks for confirmation and then passes
 * that row's VID and PID to ManagePrinters for removal. Menu items open modal dialogs for
 * prerequisites, cleaning printer installations and the about box. The mail report repeats the
 * scan into a list of strings through GetWPDSearchTxt and sends it by SMTP. User-visible text is
 * looked up by key in Re6Cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;

using Custom.WPortableDevices;
using CUSTOM.CeUSBFiscalPrinterTool.Log;
using CUSTOM.CeUSBFiscalPrinterTool.Multilang;
using CUSTOM.CeUSBFiscalPrinterTool.USB;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Device IDs are uppercased before searching, so these markers match whatever case the ID
        /// uses.
        /// </summary>
        private const string VID_SYMBOLIC_DESCRIPTOR = "VID";
        private const string PID_SYMBOLIC_DESCRIPTOR = "PID";
        /// <summary>
        /// A relative name, so File.Exists and ReadAllLines resolve it against the process's
        /// current directory, not the executable's folder.
        /// </summary>
        private const string VID_LIST_FILE_NAME = "VidList.txt";
        /// <summary>
        /// Used as the only accepted vendor ID when VidList.txt is absent; written in uppercase to
        /// match the uppercased VID taken from device IDs.
        /// </summary>
        private const string CUSTOM_VID = "0DD4";


        public MainForm()
        {
            InitializeComponent();

            // Configuration is deferred to Load so that it runs after InitializeComponent has
            // created the menu items it changes.
            this.Load += (snd, ea) =>
            {
                this.ConfigureApplication();
            };
        }

        /// <summary>
        /// The clean-installation item starts disabled in the designer and is enabled only when
        /// EnableManualClear exists and parses as true; bool.Parse accepts only "true" or "false"
        /// in any case and throws FormatException on other text such as "yes".
        /// </summary>
        private void ConfigureApplication()
        {
            // Configure component depending by App.config
            this.cLEANToolStripMenuItem.Enabled = !string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["EnableManualClear"]) && bool.Parse(System.Configuration.ConfigurationManager.AppSettings["EnableManualClear"]);
        }

        /// <summary>
        /// Builds the same listing as buttonScan_Click, but as plain strings for the mail body, for
        /// every device without vendor-ID filtering, and with no colors.
        /// </summary>
        private string[] GetWPDSearchTxt()
        {

            List<string> fulllog = new List<string>();
            if (File.Exists(VID_LIST_FILE_NAME))
            {
                File.ReadAllLines(VID_LIST_FILE_NAME);
            }
            fulllog.Add(Re6Cache.Current.GetTextElement("InfoMsg9"));
            fulllog.Add(string.Empty);
 

            try
            {
                DeviceManager devman = new DeviceManager();
                IEnumerable<IDevice> devices = devman.GetAllDevices();

                fulllog.Add(string.Format(Re6Cache.Current.GetTextElement("InfoMsg1"), devices.Count()));

                foreach (var device in devices)
                {
                    fulllog.Add(string.Empty);

                    fulllog.Add(device.Name);
                    fulllog.Add(device.Id);

                    // Detect USB communication Identity
                    string upperDeviceId = device.Id.ToUpper();

                    if (upperDeviceId.Contains(VID_SYMBOLIC_DESCRIPTOR) && upperDeviceId.Contains(PID_SYMBOLIC_DESCRIPTOR))
                    {
                        // "VID" is three characters, so the offset of 4 also skips one separator;
                        // for an ID containing "VID_0DD4&PID_0205" this yields "0DD4" and "0205".
                        // Fewer than four characters after the separator makes Substring throw,
                        // which the catch below turns into error lines.
                        string VID = upperDeviceId.Substring(upperDeviceId.IndexOf(VID_SYMBOLIC_DESCRIPTOR) + 4, 4);
                        string PID = upperDeviceId.Substring(upperDeviceId.IndexOf(PID_SYMBOLIC_DESCRIPTOR) + 4, 4);

                        fulllog.Add("CUSTOM WDP -> vID: " + VID + "; pID: " + PID);
                    }
                }
 

            }
            catch (Exception ex)
            {
                // The error is added to the returned lines instead of being thrown, so a report
                // can still be built and sent when enumeration fails.
                fulllog.Add("***********************************************************");
                fulllog.Add(Re6Cache.Current.GetTextElement("ErrorMsg1"));
                fulllog.Add(ex.Message);
                fulllog.Add("***********************************************************");
            }

            return fulllog.ToArray();
        }

        private void buttonScan_Click(object sender, EventArgs e)
        {
            // Clears earlier results so that scanning again does not add duplicate rows.
            this.dataGridViewDevicesList.Rows.Clear();

            string[] vidList;
            if(File.Exists(VID_LIST_FILE_NAME))
            {
                // Each line is compared whole with the uppercased VID, so entries must be four
                // uppercase hex digits with no surrounding spaces to match.
                vidList = File.ReadAllLines(VID_LIST_FILE_NAME);
            }
            else
            {
                vidList = new string[] { CUSTOM_VID};
            }

            this.ClearMessage();
            this.DisplayMessage(Re6Cache.Current.GetTextElement("InfoMsg9"));
            this.DisplayMessage(string.Empty);

            try
            {
                DeviceManager devman = new DeviceManager();
                IEnumerable<IDevice> devices = devman.GetAllDevices();

                this.DisplayMessage(string.Format(Re6Cache.Current.GetTextElement("InfoMsg1"), devices.Count()));

                foreach (var device in devices)
                {
                    this.DisplayMessage(string.Empty);

                    this.DisplayMessage(device.Name, Color.Yellow);
                    this.DisplayMessage(device.Id);

                    // Detect USB communication Identity
                    string upperDeviceId = device.Id.ToUpper();

                    if (upperDeviceId.Contains(VID_SYMBOLIC_DESCRIPTOR) && upperDeviceId.Contains(PID_SYMBOLIC_DESCRIPTOR))
                    {
                        string VID = upperDeviceId.Substring(upperDeviceId.IndexOf(VID_SYMBOLIC_DESCRIPTOR) + 4, 4);
                        string PID = upperDeviceId.Substring(upperDeviceId.IndexOf(PID_SYMBOLIC_DESCRIPTOR) + 4, 4);

                        // Only devices whose ID has both markers and whose vendor ID is listed
                        // reach the grid; every other device is still printed in the shell.
                        if (vidList.Contains(VID))
                        {
                            this.dataGridViewDevicesList.Rows.Add(device.Name, VID, PID);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception goes to the log file as well as to the shell, where it is printed
                // in red between separator lines.
                AppLog.LogMessageOnFile(ex);

                this.DisplayMessage("***********************************************************", Color.Red);
                this.DisplayMessage(Re6Cache.Current.GetTextElement("ErrorMsg1"), Color.Red);
                this.DisplayMessage(ex.Message, Color.Red);
                this.DisplayMessage("***********************************************************", Color.Red);
            }
        }

        private void dataGridViewDevicesList_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the name, VID or PID cells are ignored; only the image column
            // starts a removal.
            if (e.ColumnIndex == this.ColumnActionDelete.Index)
            {
                int currentRow = e.RowIndex;

                // An empty cell becomes an empty string, so the confirmation and the removal list
                // never hold null.
                string VID = this.dataGridViewDevicesList.Rows[currentRow].Cells[this.ColumnVID.Index].Value == null ? string.Empty : this.dataGridViewDevicesList.Rows[currentRow].Cells[this.ColumnVID.Index].Value.ToString();
                string PID = this.dataGridViewDevicesList.Rows[currentRow].Cells[this.ColumnPID.Index].Value == null ? string.Empty : this.dataGridViewDevicesList.Rows[currentRow].Cells[this.ColumnPID.Index].Value.ToString();

                if (
                    MessageBox.Show(this, string.Format(Re6Cache.Current.GetTextElement("InfoMsg2"), Environment.NewLine, VID, PID),
                    Re6Cache.Current.GetTextElement("WarningMsg"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                    == DialogResult.Yes)
                {
                    // A one-row table with VID in column 0 and PID in column 1, the shape
                    // DeleteAllDeviceWithVidPidList takes for its list of devices.
                    string[,] vidPidPrinterToBeDeleted = new string[1, 2];
                    vidPidPrinterToBeDeleted[0, 0] = VID;
                    vidPidPrinterToBeDeleted[0, 1] = PID;

                    ManagePrinters.DeleteAllDeviceWithVidPidList(vidPidPrinterToBeDeleted);

                    // The two messages appear one after the other and only after the removal call
                    // has returned.
                    MessageBox.Show(Re6Cache.Current.GetTextElement("InfoMsg3"), Re6Cache.Current.GetTextElement("InfoMsg"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                    MessageBox.Show(Re6Cache.Current.GetTextElement("InfoMsg4"), Re6Cache.Current.GetTextElement("InfoMsg"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void ClearMessage()
        {
            // Invoke runs the clear on the thread that owns the text box, so the message helpers
            // can be called from other threads.
            this.textBoxShell.Invoke((EventHandler)(delegate { this.textBoxShell.Clear(); }));
        }

        private void DisplayMessage(string msg)
        {
            // White is the default because the shell's background is the system window-text color,
            // set in the designer.
            DisplayMessage(msg, Color.White);
        }

        private void DisplayMessage(string msg, Color color)
        {
            string fullLogLine = string.Format("{0}{1}", msg, Environment.NewLine);

            // The selection color is set before AppendText so that the appended line takes this
            // color.
            this.textBoxShell.Invoke((EventHandler)(delegate
            {
                this.textBoxShell.SelectionColor = color;
            }));

            // Max 200 character for 200 line
            this.textBoxShell.Invoke((EventHandler)(delegate
            {
                if (this.textBoxShell.Lines.Length > 200)
                {
                    string[] lineToSave = new string[200];
                    Array.Copy(this.textBoxShell.Lines, 1, lineToSave, 0, 200);

                    this.textBoxShell.Lines = lineToSave;
                }

                this.textBoxShell.AppendText(fullLogLine);
                this.textBoxShell.ScrollToCaret();
            }));
        }

        private void sendEMailThroughCUSTOM()
        {
            StringBuilder logBuilder = new StringBuilder();

            // The report header holds the local time, the executing assembly's version and the OS
            // major and minor version numbers, one per line, before the scan lines.
            logBuilder.Append(string.Format("{0} CeFiscalPrinter Tool Report - {1}{2}", DateTime.Now,
                Assembly.GetExecutingAssembly().GetName().Version.ToString(), Environment.NewLine));
            logBuilder.Append(string.Format("OSVersion Major = {0}{1}", Environment.OSVersion.Version.Major, Environment.NewLine));
            logBuilder.Append(string.Format("OSVersion Minor = {0}{1}", Environment.OSVersion.Version.Minor, Environment.NewLine));

            string[] WPDSearchTxt = GetWPDSearchTxt();

            for (int i = 0; i < WPDSearchTxt.Length; i++)
            {
                logBuilder.Append(WPDSearchTxt[i] + Environment.NewLine);
            }


            // A failure to build or send the mail is shown to the user.
            try
            {
                using (MailMessage mail = new MailMessage())
                using (SmtpClient sclient = new SmtpClient("smtp.mailhost.example"))
                {
                    mail.From = new System.Net.Mail.MailAddress("report-sender@mailhost.example");
                    mail.To.Add("support@devteam.example");
                    mail.Subject = "USB Fiscal Printer Tool Report";
                    mail.Body = logBuilder.ToString();
                    mail.IsBodyHtml = false;

                    // Port 25 is combined with EnableSsl, so the server must accept STARTTLS on
                    // that port or Send throws and the message box below shows the error.
                    sclient.Port = 25;
                    // The account's password is a setting of App.config, not part of the program.
                    sclient.Credentials = new System.Net.NetworkCredential("report-sender@mailhost.example", System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]);
                    sclient.EnableSsl = true;

                    sclient.Send(mail);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Re6Cache.Current.GetTextElement("WarningMsg"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cLEANToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CleanPrinterInstallationForm cleanPrinterInstallationForm = new CleanPrinterInstallationForm();
            // False starts the dialog in single-installation mode; the CLEAR ALL item opens the
            // same form with true.
            cleanPrinterInstallationForm.ClearALLPrinter = false; // default

            cleanPrinterInstallationForm.ShowDialog();
        }

        private void cLEARALLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CleanPrinterInstallationForm cleanPrinterInstallationForm = new CleanPrinterInstallationForm();
            cleanPrinterInstallationForm.ClearALLPrinter = true;

            cleanPrinterInstallationForm.ShowDialog();
        }

  

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog();
        }

        private void buttonCheckPrerequisites_Click(object sender, EventArgs e)
        {
            PrerequisitesForm prerequisitesForm = new PrerequisitesForm();
            prerequisitesForm.ShowDialog();
        }

        /// <summary>
        /// The Report menu that holds this item is created hidden in InitializeComponent, so the
        /// item only shows once that menu is made visible.
        /// </summary>
        private void sendMailReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.sendEMailThroughCUSTOM();
        }
    }
}
