/*
 * Drives the wizard end to end against files the tests prepare. The constructor gives each test a
 * fresh working folder, a device list and a volume list, the two lists reached through environment
 * variables. OpenWizard then shows MainForm under a Windows Forms synchronization context and
 * pumps messages until the printer search's wait dialog has come and gone. Results are read back
 * through named controls and private fields. Other tests call the printer lookups, the name and
 * serial maps, the code-page tables, the project-file parser and ProjectView directly. The
 * environment, the working folder and GlobalConst.FactoryID are shared, which is why the tests run
 * one at a time.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FiscalProjectWizard;
using FiscalProjectWizard.Model;
using FiscalProjectWizard.Parser;
using FiscalProjectWizard.PrinterCodePages;
using FiscalProjectWizard.UC;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Fiscal Project Wizard (003), through its window and its parts.
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// Two PrinterSerial entries under FactoryID 0. The first has types 0 and 2 with preview
        /// texts, and the second has one type without text and icon 4. Tests edit copies with
        /// Replace to drop that icon or break a RegRelease.
        /// </summary>
        private const string ProjectFile =
            "<root><FactoryID value='0'>" +
            "<PrinterSerial value='0E01-0100' icon='0'>" +
            "<ProjectType value='0'><Folder>TouchDefault</Folder><RegRelease>1</RegRelease><PrevText>Touch default</PrevText></ProjectType>" +
            "<ProjectType value='2'><Folder>TouchRestaurant</Folder><RegRelease>2</RegRelease><PrevText>Touch restaurant</PrevText></ProjectType>" +
            "</PrinterSerial>" +
            "<PrinterSerial value='0F01-0100' icon='4'>" +
            "<ProjectType value='0'><Folder>Q3F</Folder><RegRelease>1</RegRelease></ProjectType>" +
            "</PrinterSerial></FactoryID></root>";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder for
        /// ProjectFile.xml and pictures.
        /// </summary>
        private readonly string folder;

        public WizardTests()
        {
            // This becomes the process working folder, so relative paths such as ProjectFile.xml
            // resolve inside it.
            folder = UI.NewWorkingFolder();
            // A USB device named MAX.COM and a phone. Of the two, only MAX.COM is expected among
            // the found printers.
            UI.Devices(UI.UsbId("0dd4", "0400", 1) + "\tMAX.COM", @"\\?\swd#wpdbusenum#{1}" + "\tPhone");
            // One volume at / whose label is a serial without its dash. The wizard lists it as BIG
            // II TOUCH on /.
            Volumes("/\t0E010100");
        }

        private void Volumes(params string[] lines)
        {
            // Kept in the test's own folder and pointed to by VOLUMES_FILE. Each call replaces the
            // previous list.
            string file = Path.Combine(folder, "volumes.txt");
            File.WriteAllLines(file, lines);
            Environment.SetEnvironmentVariable("VOLUMES_FILE", file);
        }

        private static void Picture(string file)
        {
            // Creates missing folders, so a picture can go into Projects/<folder>/View before the
            // wizard or parser looks there.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Bitmap bitmap = new Bitmap(8, 8))
                bitmap.Save(file, ImageFormat.Png);
        }

        /// <summary>
        /// Opens the wizard and waits until its search has ended; tells whether the wait dialog showed.
        /// </summary>
        private static MainForm OpenWizard(out bool waitShown)
        {
            // As under Application.Run, the search's continuation comes back to the window's thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MainForm form = new MainForm();
            bool shown = false;
            // The handler only records whether a WaitForm appeared and answers nothing, so the
            // dialog has to close on its own when the search ends.
            UI.WithDialogs(() =>
            {
                form.Show();
                // The wait needs both conditions. The dialog must have been seen and
                // WaitOperation's private wait field must be null again, so the pump cannot stop
                // before the dialog ever showed. The limit is 60 seconds.
                Assert.True(UI.Pump(() => shown && UI.Field<WaitForm>(UI.Field<WaitOperation>(form, "waitOperation"), "wait") == null, 60000));
            }, dialog => shown |= dialog is WaitForm);
            waitShown = shown;
            return form;
        }

        private static string[] Printers(MainForm form)
        {
            // Each row is its subitem texts joined by spaces. Trim drops the trailing space left
            // by an empty last column, such as a missing fiscal ID.
            return UI.Find<ListView>(form, "listViewPrinters").Items.Cast<ListViewItem>()
                .Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)).Trim()).ToArray();
        }

        private static Control Cell(Control view, int column, int row)
        {
            // Column first, then row, the order GetAnyControlAt takes them.
            return UI.Find<TableLayoutPanel>(view, "tableLayoutPanel").GetAnyControlAt(column, row);
        }

        [Fact]
        public void StartOpensTheWindowAndShowsTheWaitDialogWhileSearching()
        {
            bool waitShown;
            using (MainForm form = OpenWizard(out waitShown))
            {
                Assert.True(waitShown);
                Assert.Equal("Fiscal Project Wizard", form.Text);
            }

            // A wait dialog closed before its display came round on the window's thread never shows.
            using (Form owner = new Form())
            {
                owner.Show();
                // The dialog is shown and closed at once. Its display runs on showThread.
                WaitOperation operation = new WaitOperation();
                bool shown = false;
                UI.WithDialogs(() =>
                {
                    operation.Show(owner);
                    operation.CloseDialog();
                    // Join(0) only polls, so the pump keeps messages flowing until showThread has
                    // finished. By then the dialog has had every chance to appear.
                    Assert.True(UI.Pump(() => UI.Field<System.Threading.Thread>(operation, "showThread").Join(0)));
                }, dialog => { shown |= dialog is WaitForm; dialog.Close(); });
                // The dialog is disposed only after the pump, so the shown flag covers everything
                // the timer saw.
                operation.DisposeDialog();
                Assert.False(shown);
            }
        }

        [Fact]
        public void FindPrintersListsEachCertifiedPrinterOnceWithHowItIsConnected()
        {
            // A network printer program shipped next to the tests, started under mono with a
            // serial and a fiscal ID.
            string stand_in = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FiscalPrinterNet.exe");
            using (Process printer = Process.Start(new ProcessStartInfo("mono", "\"" + stand_in + "\" 0A010100 99MEY012345") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    // Blocks until the process writes its first line, so the wizard's search
                    // starts only once the process is running.
                    printer.StandardOutput.ReadLine();
                    bool waitShown;
                    using (MainForm form = OpenWizard(out waitShown))
                    {
                        // Each printer appears once with its connection: the volume's mount point,
                        // WPD, or address and port plus fiscal ID. The phone is not listed.
                        Assert.Equal(new[] { "BIG II TOUCH 0E01-0100 /", "MAX.COM 0401-0100 WPD", "BIG II 0A01-0100 127.0.0.1:15021 99MEY012345" }, Printers(form));
                    }
                }
                finally
                {
                    // The process is killed in finally, so a failed assertion does not leave it
                    // running.
                    printer.Kill();
                }
            }

            // Two printers; the first answers the fiscal-ID question only during the second's turn.
            using (UdpClient broadcast = new UdpClient(new IPEndPoint(IPAddress.Loopback, 15021)))
            using (UdpClient first = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 15021)))
            using (UdpClient second = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.3"), 15021)))
            {
                // Each on a thread of its own, so that none waits for the thread pool.
                Task.Factory.StartNew(() =>
                {
                    IPEndPoint wizard = null;
                    broadcast.Receive(ref wizard);
                    Send(first, "<CE><FETHA><SRNUM><08><0A010100>", wizard);
                    Send(second, "<CE><FETHA><SRNUM><08><0E010100>", wizard);
                }, TaskCreationOptions.LongRunning);
                Task.Factory.StartNew(() =>
                {
                    // Holds the first printer's fiscal-ID answer for one second longer than
                    // GlobalConst.EthReadingTimeout, so it arrives while the wizard is already on
                    // the second printer.
                    IPEndPoint wizard = null;
                    first.Receive(ref wizard);
                    Thread.Sleep(GlobalConst.EthReadingTimeout + 1000);
                    Send(first, "<CE><FETHA><MATRF><11><99MEY012345>", wizard);
                }, TaskCreationOptions.LongRunning);

                Assert.Equal(new[] { "127.0.0.2:15021 99MEY012345", "127.0.0.3:15021 " },
                    GenericTools.GetFiscalPrinterOnEthernet(IPAddress.Loopback).Select(p => p.ipAddress + " " + p.FiscalID));
            }
        }

        private static void Send(UdpClient printer, string answer, IPEndPoint wizard)
        {
            // The printers' answers are plain tagged text, so ASCII bytes are enough.
            byte[] bytes = Encoding.ASCII.GetBytes(answer);
            printer.Send(bytes, bytes.Length, wizard);
        }

        [Fact]
        public void ProjectsShowForTheFoundPrintersOnlyAndNothingWithoutProjectFile()
        {
            bool waitShown;
            using (MainForm form = OpenWizard(out waitShown))
            {
                ProjectView view = UI.Find<ProjectView>(form, "projectView");
                // Without ProjectFile.xml every cell of the project grid stays hidden.
                Assert.All(UI.Find<TableLayoutPanel>(view, "tableLayoutPanel").Controls.Cast<Control>(), c => Assert.False(c.Visible));
            }

            File.WriteAllText("ProjectFile.xml", ProjectFile);
            using (MainForm form = OpenWizard(out waitShown))
            {
                ProjectView view = UI.Find<ProjectView>(form, "projectView");
                // Only BIG II TOUCH was found, so only its printer shows in the grid.
                Assert.Equal("BIG II TOUCH", Cell(view, 0, 0).Text);
                Assert.True(Cell(view, 0, 1).Visible);
                // The headings name the project types 0 and 2. They do not use PrevText.
                Assert.Equal(new[] { "Factory default", "Restaurant" }, new[] { Cell(view, 1, 0).Text, Cell(view, 2, 0).Text });
                Assert.NotNull(((RadioButton)Cell(view, 2, 1)).Image);
                // The 0F01-0100 projects have no found printer, so the next row stays hidden.
                // Column 3 stays hidden because the file has only two types.
                Assert.False(Cell(view, 0, 2).Visible);
                Assert.False(Cell(view, 3, 0).Visible);
            }
        }

        [Fact]
        public void PickingAProjectShowsItsPreviewTextAndImages()
        {
            File.WriteAllText("ProjectFile.xml", ProjectFile);
            // Only the restaurant project has a picture, so exactly one preview box should get an
            // image.
            Picture(Path.Combine(folder, "Projects", "TouchRestaurant", "View", "view.png"));
            bool waitShown;
            using (MainForm form = OpenWizard(out waitShown))
            {
                ((RadioButton)Cell(UI.Find<ProjectView>(form, "projectView"), 2, 1)).Checked = true;

                // Checking the radio updates the preview right away, using the PrevText of type 2.
                Assert.Equal("Touch restaurant", UI.Find<TextBox>(form, "textBoxPreview").Text);
                Assert.Single(UI.Find<FlowLayoutPanel>(form, "flowLayoutPanelPreview").Controls.OfType<PictureBox>(), p => p.Image != null);
            }
        }

        [Fact]
        public void CustomEncodingEncodesAndDecodesThroughEitherTable()
        {
            CustomEncoding.InitializeCustomEncoding(EncodingTypeEnum.Standard);
            // In the Standard table, a stays 97, é becomes 130, € becomes 213, and a character
            // outside the table becomes 63 ('?').
            Assert.Equal(new byte[] { 97, 130, 213, 63 }, CustomEncoding.GetTranslatedBytesFromText("aé€\u4e00"));
            // Decoding returns code points: 130 gives 233 (é) and 213 gives 8364 (€).
            Assert.Equal(new short[] { 97, 233, 8364 }, new[] { 97, 130, 213 }.Select(CustomEncoding.GetIntFromByte));

            CustomEncoding.InitializeCustomEncoding(EncodingTypeEnum.EstEurope);
            // EstEurope places € at 170 instead of 213.
            Assert.Equal(new byte[] { 170, 213 }, CustomEncoding.GetTranslatedBytesFromText("€Ň"));
            // An out-of-range value such as 300 decodes to 63.
            Assert.Equal(new short[] { 8364, 327, 63 }, new[] { 170, 213, 300 }.Select(CustomEncoding.GetIntFromByte));
        }

        [Fact]
        public void OnlyCustomCertifiedSerialsAndLabelsAreFiscalPrinters()
        {
            // A label counts when it is a known name in any case or a known serial. BIG and Q3 F
            // ETHERNET are left out, while big ii touch is kept.
            UI.Devices("a\tBIG II", "b\tbig ii touch", "c\t0D01-0100", "d\tBIG", "e\tQ3 F ETHERNET");
            Assert.Equal(new[] { "BIG II", "big ii touch", "0D01-0100" }, GenericTools.GetFiscalPrinterWPDDisk().Select(p => p.ModelDescription));

            // Volume labels are serials without the dash. 12345678 matches none, and 0E000100 maps
            // to BIG II TOUCH.
            Volumes("/\t12345678");
            Assert.Empty(GenericTools.GetFiscalPrinterDiskDrives());
            Volumes("/\t0E000100");
            Assert.Equal("BIG II TOUCH", GenericTools.GetFiscalPrinterDiskDrives().Single().ModelDescription);

            // Under FactoryEnum.SYSTEM neither lookup returns anything. The finally restores
            // CUSTOM, which the other tests expect.
            GlobalConst.FactoryID = FactoryEnum.SYSTEM;
            try
            {
                Assert.Empty(GenericTools.GetFiscalPrinterWPDDisk());
                Assert.Empty(GenericTools.GetFiscalPrinterDiskDrives());
            }
            finally
            {
                GlobalConst.FactoryID = FactoryEnum.CUSTOM;
            }
        }

        [Fact]
        public void NameAndSerialMapsGoBothWaysAndMatchExactly()
        {
            Assert.Equal("0E01-0100", GenericTools.GetSerialFromName("BIG II TOUCH"));
            Assert.Equal("1001-0100", GenericTools.GetSerialFromName("Q3 F ETHERNET"));
            // Name lookup is case-sensitive, unlike the device-label match above.
            Assert.Equal("", GenericTools.GetSerialFromName("big ii"));
            // Both 0E00-0100 and 0E01-0100 map back to BIG II TOUCH.
            Assert.Equal("BIG II TOUCH", GenericTools.GetNameFromSerial("0E00-0100"));
            Assert.Equal("J ONE A", GenericTools.GetNameFromSerial("0D01-0100"));
            // A serial in lower case is not found.
            Assert.Equal("", GenericTools.GetNameFromSerial("0e01-0100"));
        }

        [Fact]
        public void ParserRejectsAMissingIconOrABadRegReleaseAndKeepsOnlyImageFiles()
        {
            File.WriteAllText("ProjectFile.xml", ProjectFile.Replace(" icon='4'", ""));
            // Without the icon attribute on the second PrinterSerial, the parser throws
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => XMLProjectFileParser.GetProjectsFromXML(0));

            File.WriteAllText("ProjectFile.xml", ProjectFile.Replace("<RegRelease>2</RegRelease>", "<RegRelease>two</RegRelease>"));
            // A RegRelease that is not a number throws FormatException.
            Assert.Throws<FormatException>(() => XMLProjectFileParser.GetProjectsFromXML(0));

            File.WriteAllText("ProjectFile.xml", ProjectFile);
            string view = Path.Combine(folder, "Projects", "TouchDefault", "View");
            // Extensions are matched in any case, so the four pictures count and e.txt does not.
            foreach (string name in new[] { "a.png", "b.jpg", "c.bmp", "d.PNG" })
                Picture(Path.Combine(view, name));
            File.WriteAllText(Path.Combine(view, "e.txt"), "not an image");

            DataProject[] projects = XMLProjectFileParser.GetProjectsFromXML(0);
            // The parser yields one DataProject per ProjectType in file order, each carrying the
            // serial of its PrinterSerial.
            Assert.Equal(new[] { "0E01-0100", "0E01-0100", "0F01-0100" }, projects.Select(p => p.Serial));
            Assert.Equal(4, projects[0].PreviewImages.Length);
            Assert.Equal(2, projects[1].RegisterVersion);
            // FactoryID 1 has no entry, so the result is empty.
            Assert.Empty(XMLProjectFileParser.GetProjectsFromXML(1));
        }

        [Fact]
        public void SelectedValueIsTheProjectOfTheCheckedRadiosRowAndColumn()
        {
            // One project for 0A01-0100 and three for 0E01-0100, with types 0 to 3. Grouped by
            // serial they form two groups.
            DataProject[] projects = Enumerable.Range(0, 4).Select(i => new DataProject { Serial = i == 0 ? "0A01-0100" : "0E01-0100", ProjectType = i }).ToArray();
            using (Form form = new Form())
            {
                ProjectView view = new ProjectView();
                form.Controls.Add(view);
                form.Show();
                view.ResetProjectTable();
                view.DataSource = projects.GroupBy(p => p.Serial).ToArray();
                // With no radio checked, SelectedValue is null.
                Assert.Null(view.SelectedValue);

                ((RadioButton)Cell(view, 3, 3)).Checked = true;
                // Cell (3, 3) selects the 0E01-0100 project of type 3.
                Assert.Same(projects[3], view.SelectedValue);
                ((RadioButton)Cell(view, 1, 1)).Checked = true;
                // Checking another radio moves the selection. Cell (1, 1) gives the 0A01-0100
                // project of type 0.
                Assert.Same(projects[0], view.SelectedValue);
            }
        }
    }
}
