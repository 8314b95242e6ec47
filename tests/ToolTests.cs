/*
 * Tests the tool's MainForm and dialogs in process by clicking buttons, menu items and grid cells,
 * then reading the log box, the device grid, dialog texts and the files left on disk. Each test
 * gets a new MainForm built after the texts are reloaded under en-US, and Dispose closes it.
 * Re6Cache is static and shared by every test, so a test that writes a Re6Cache.re6.{culture}.xml
 * file deletes it in finally and reloads the texts. A device entry is an ID, a tab and a name, and
 * a third field "refuse" makes that device fail to open.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CUSTOM.CeUSBFiscalPrinterTool;
using CUSTOM.CeUSBFiscalPrinterTool.Multilang;
using CUSTOM.CeUSBFiscalPrinterTool.USB;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The CUSTOM WPD TOOL (001), through its own forms and controls.
    /// </summary>
    public class ToolTests : IDisposable
    {
        private readonly MainForm form;

        public ToolTests()
        {
            UI.NewWorkingFolder();
            // The texts are reloaded before the form is built, so its captions are the en-US ones
            // the tests compare against.
            ReloadTexts();
            form = new MainForm();
            form.Show();
            // Every test clicks the form, so it must be visible first.
            Assert.True(UI.Pump(() => form.Visible));
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private static string AppFile(string name)
        {
            // Translation files and the tool's log file sit beside the executable, while
            // VidList.txt is written by relative path into the working folder.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        /// <summary>
        /// Makes Re6Cache load its file again, under the culture given.
        /// </summary>
        private static void ReloadTexts(string culture = "en-US")
        {
            // Reading Current under the invariant culture first means the next read, under the
            // target culture, sees a different culture from the cached one, even when the target
            // is unchanged, so files written since then are loaded.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            Assert.NotNull(Re6Cache.Current);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
        }

        private RichTextBox Log
        {
            get { return UI.Find<RichTextBox>(form, "textBoxShell"); }
        }

        private DataGridView Grid
        {
            get { return UI.Find<DataGridView>(form, "dataGridViewDevicesList"); }
        }

        private void Scan()
        {
            UI.Find<Button>(form, "buttonScan").PerformClick();
        }

        private string[] GridRows()
        {
            // Each row becomes its first three cells joined by spaces: name, VID and PID. For
            // example, the ID 0dd4/0205 named CUSTOM KUBE II gives "CUSTOM KUBE II 0DD4 0205".
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value)).ToArray();
        }

        private void MenuClick(string item, Action<Form> dialog)
        {
            UI.WithDialogs(() => UI.Field<ToolStripMenuItem>(form, item).PerformClick(), dialog);
        }

        [Fact]
        public void StartOpensTheMainWindow()
        {
            Assert.Equal("CUSTOM WPD TOOL", form.Text);
            Assert.Equal("2. SCAN USB DEVICES", UI.Find<Button>(form, "buttonScan").Text);
        }

        [Fact]
        public void CheckPrerequisitesShowsTheOsCheckGreenAndTheMediaPlayerCheckRed()
        {
            Color os = Color.Empty, player = Color.Empty;
            // The colours are copied out before the dialog closes and are asserted once the call
            // returns.
            UI.WithDialogs(() => UI.Find<Button>(form, "buttonCheckPrerequisites").PerformClick(), dialog =>
            {
                os = UI.Find<Label>(dialog, "labelOS").BackColor;
                player = UI.Find<Label>(dialog, "labelWinMediaPlayer").BackColor;
                dialog.Close();
            });

            Assert.Equal(Color.LightGreen, os);
            Assert.Equal(Color.Red, player);
        }

        [Fact]
        public void ScanLogsEveryDeviceAndGridsTheCustomOnes()
        {
            // The three devices are one with VID 0DD4, one with another VID and one that is not
            // USB. All three are logged, the second in yellow, but only the 0DD4 one reaches the
            // grid.
            UI.Devices(UI.UsbId("0dd4", "0205", 1) + "\tCUSTOM KUBE II", UI.UsbId("1234", "0001", 2) + "\tOther printer", @"\\?\swd#wpdbusenum#{1}" + "\tPhone");

            Scan();

            string[] lines = Log.Lines;
            Assert.Equal(new[] { "USB devices scan", "", "3 devices found.", "", "CUSTOM KUBE II", UI.UsbId("0dd4", "0205", 1) }, lines.Take(6));
            Assert.Contains("Phone", lines);
            Log.Select(Log.Text.IndexOf("Other printer"), 5);
            Assert.Equal(Color.Yellow, Log.SelectionColor);
            Assert.Equal(new[] { "CUSTOM KUBE II 0DD4 0205" }, GridRows());
        }

        [Fact]
        public void ScanGridsTheVidsOfVidListTxtAndNoneOfAnEmptyOne()
        {
            UI.Devices(UI.UsbId("0dd4", "0205", 1) + "\tCUSTOM KUBE II", UI.UsbId("1234", "0001", 2) + "\tOther printer");

            // With a VidList.txt holding 1234, only the other printer is gridded and the 0DD4 one
            // is not; an empty file grids nothing.
            File.WriteAllLines("VidList.txt", new[] { "1234" });
            Scan();
            Assert.Equal(new[] { "Other printer 1234 0001" }, GridRows());

            File.WriteAllText("VidList.txt", "");
            Scan();
            Assert.Empty(GridRows());
        }

        [Fact]
        public void ScanAbortsWithTheErrorBlockOnAShortIdOrARefusingDevice()
        {
            // The ID stops after "pid_02", too short for a four-digit PID. The scan aborts with a
            // red error block, and the exception is written to the log file beside the executable.
            UI.Devices(@"\\?\usb#vid_0dd4&pid_02" + "\tBroken");
            Scan();
            Assert.Contains("Scan of the USB devices failed:", Log.Lines);
            Log.Select(Log.Text.IndexOf("Scan of"), 4);
            Assert.Equal(Color.Red, Log.SelectionColor);
            Assert.Contains("ArgumentOutOfRangeException", File.ReadAllText(AppFile("CUSTOMCeUSBFiscalPrinterTool.log")));

            // A device marked refuse fails to open, which also aborts the scan and leaves the grid
            // empty.
            UI.Devices(UI.UsbId("0dd4", "0205", 1) + "\tCUSTOM KUBE II\trefuse");
            Scan();
            Assert.Contains("Scan of the USB devices failed:", Log.Lines);
            Assert.Empty(GridRows());
        }

        [Fact]
        public void ScanLogKeepsAtMostTwoHundredLines()
        {
            // A hundred devices give more than two hundred log lines, so the oldest, the heading
            // among them, are dropped while the last device stays.
            UI.Devices(Enumerable.Range(1, 100).Select(i => UI.UsbId("0dd4", "0205", i) + "\tPrinter " + i).ToArray());

            Scan();

            // Under Mono, setting Lines drops the last line break, so the last two lines join.
            Assert.InRange(Log.Lines.Length, 199, 201);
            Assert.Contains("Printer 100", Log.Text);
            Assert.DoesNotContain("USB devices scan", Log.Lines);
        }

        [Fact]
        public void DeleteFromTheGridRemovesThePrinterOnlyWhenConfirmed()
        {
            string devices = UI.Devices(UI.UsbId("0dd4", "0205", 1) + "\tKUBE", UI.UsbId("0dd4", "0205", 2) + "\tKUBE again", UI.UsbId("0dd4", "0300", 3) + "\tQ3X");
            Scan();
            // No public call raises a cell double click, so the protected handler is invoked by
            // reflection on the delete column of row 0, the first KUBE.
            MethodInfo doubleClick = typeof(DataGridView).GetMethod("OnCellContentDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
            int deleteColumn = Grid.Columns["ColumnActionDelete"].Index;

            var asked = UI.WithDialogs(() => doubleClick.Invoke(Grid, new object[] { new DataGridViewCellEventArgs(deleteColumn, 0) }), UI.Answer(DialogResult.No));
            Assert.Single(asked);
            Assert.Equal(3, File.ReadAllLines(devices).Length);

            // Answering Yes shows the question with the row's VID and PID, then two notices, and
            // removes both 0DD4/0205 entries, not only the clicked one; Q3X, with PID 0300, stays.
            var shown = UI.WithDialogs(() => doubleClick.Invoke(Grid, new object[] { new DataGridViewCellEventArgs(deleteColumn, 0) }), UI.Answer(DialogResult.Yes));
            Assert.Equal("Delete the installation of the printer?" + Environment.NewLine + "VID: 0DD4" + Environment.NewLine + "PID: 0205", shown[0]);
            Assert.Equal(new[] { "Printer installation deleted.", "Unplug the printer and plug it in again." }, shown.Skip(1));
            Assert.Equal(new[] { UI.UsbId("0dd4", "0300", 3) + "\tQ3X" }, File.ReadAllLines(devices));
        }

        [Fact]
        public void ManualCommandsRemoveOneVidAndPidOrTheWholeVid()
        {
            string devices = UI.Devices(UI.UsbId("0dd4", "0205", 1) + "\tKUBE", UI.UsbId("0dd4", "0300", 2) + "\tQ3X", UI.UsbId("1234", "0205", 3) + "\tOther");
            form.PerformLayout();
            Assert.True(UI.Field<ToolStripMenuItem>(form, "cLEANToolStripMenuItem").Enabled);

            // CLEAN removes only the typed VID and PID pair, one entry here, which leaves two.
            MenuClick("cLEANToolStripMenuItem", UI.Answer(DialogResult.OK, dialog =>
            {
                UI.Find<TextBox>(dialog, "textBoxVID").Text = "0DD4";
                UI.Find<TextBox>(dialog, "textBoxPID").Text = "0205";
                UI.Find<Button>(dialog, "buttonDelete").PerformClick();
                dialog.Close();
            }));
            Assert.Equal(2, File.ReadAllLines(devices).Length);

            bool pidEnabled = true;
            string vid = null;
            // CLEAR ALL opens the dialog with the PID box disabled and the VID already filled with
            // 0DD4, and it removes every 0DD4 entry whatever its PID.
            MenuClick("cLEARALLToolStripMenuItem", UI.Answer(DialogResult.OK, dialog =>
            {
                pidEnabled = UI.Find<TextBox>(dialog, "textBoxPID").Enabled;
                vid = UI.Find<TextBox>(dialog, "textBoxVID").Text;
                UI.Find<Button>(dialog, "buttonDelete").PerformClick();
                dialog.Close();
            }));
            Assert.False(pidEnabled);
            Assert.Equal("0DD4", vid);
            Assert.Equal(new[] { UI.UsbId("1234", "0205", 3) + "\tOther" }, File.ReadAllLines(devices));
        }

        [Fact]
        public void AboutShowsTheProductAndExitCloses()
        {
            string product = null;
            MenuClick("aboutToolStripMenuItem", dialog =>
            {
                product = UI.Find<Label>(dialog, "labelProductName").Text;
                dialog.Close();
            });
            Assert.Equal("CUSTOM WPD TOOL", product);

            UI.Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void TranslationFileChangesTextsHeadersMenusAndStrings()
        {
            // Each Map holds one form's entries keyed by control name, with a grid column written
            // as grid.column and a menu item as menuStrip.item. String elements replace message
            // texts. Only an it-IT file exists, so the fr-FR culture falls back to it, and
            // controls missing from the map keep their English text.
            File.WriteAllText(AppFile("Re6Cache.re6.it-IT.xml"),
                "<Resources><Map Name='MainForm' Value='STRUMENTO'>" +
                "<BaseButton Name='buttonScan' Value='2. CERCA' />" +
                "<BaseGroupBox Name='groupBoxCstomDevices' Value='DISPOSITIVI' />" +
                "<BaseDataGridView Name='dataGridViewDevicesList.ColumnName' Value='Nome' />" +
                "<BaseMenuStrip Name='menuStrip.fileToolStripMenuItem' Value='&amp;Archivio' />" +
                "<BaseMenuStrip Name='menuStrip.exitToolStripMenuItem' Value='&amp;Esci' />" +
                "</Map><Map Name='BoxForm' Value=''>" +
                "<BaseGroupBox Name='groupBoxKept' Value='x' /><BaseButton Name='buttonKept' Value='x' />" +
                "</Map><String Name='InfoMsg9'>Ricerca dispositivi USB</String></Resources>");
            try
            {
                ReloadTexts("fr-FR");
                using (MainForm translated = new MainForm())
                {
                    translated.Show();
                    UI.Devices();
                    UI.Find<Button>(translated, "buttonScan").PerformClick();

                    Assert.Equal("STRUMENTO", translated.Text);
                    Assert.Equal("2. CERCA", UI.Find<Button>(translated, "buttonScan").Text);
                    Assert.Equal("DISPOSITIVI", UI.Find<GroupBox>(translated, "groupBoxCstomDevices").Text);
                    Assert.Equal("Nome", UI.Find<DataGridView>(translated, "dataGridViewDevicesList").Columns["ColumnName"].HeaderText);
                    Assert.Equal("&Archivio", UI.Field<ToolStripMenuItem>(translated, "fileToolStripMenuItem").Text);
                    Assert.Equal("&Esci", UI.Field<ToolStripMenuItem>(translated, "exitToolStripMenuItem").Text);
                    Assert.Equal("Ricerca dispositivi USB", UI.Find<RichTextBox>(translated, "textBoxShell").Lines[0]);
                    Assert.Equal("1. CHECK PREREQUISITES", UI.Find<Button>(translated, "buttonCheckPrerequisites").Text);
                }

                // A control whose Translatable flag is off keeps its text, and so do its children.
                using (BaseForm boxForm = new BaseForm { Name = "BoxForm" })
                {
                    // The map has entries for both the box and its button, yet neither text
                    // changes.
                    BaseGroupBox box = new BaseGroupBox { Name = "groupBoxKept", Text = "kept", Translatable = false };
                    box.Controls.Add(new BaseButton { Name = "buttonKept", Text = "kept" });
                    boxForm.Controls.Add(box);
                    boxForm.Show();
                    Assert.Equal(new[] { "kept", "kept" }, new[] { box.Text, box.Controls[0].Text });
                }
            }
            finally
            {
                // Removing the file and reloading restore the English texts for the tests that
                // follow.
                File.Delete(AppFile("Re6Cache.re6.it-IT.xml"));
                ReloadTexts();
            }
        }

        [Fact]
        public void Re6CacheTakesTheCultureThenItItThenXxXxThenTheBuiltInTexts()
        {
            // Each file gives InfoMsg9 its own culture name. Under fr-FR the reads find fr-FR,
            // then it-IT, then xx-XX as each file is deleted in turn, and at last the built-in
            // text. WarningMsg is in no file, so it always comes from the built-in texts.
            string[] cultures = { "fr-FR", "it-IT", "xx-XX" };
            try
            {
                foreach (string culture in cultures)
                    File.WriteAllText(AppFile("Re6Cache.re6." + culture + ".xml"), "<Resources><String Name='InfoMsg9'>" + culture + "</String></Resources>");

                foreach (string culture in cultures)
                {
                    ReloadTexts("fr-FR");
                    Assert.Equal(culture, Re6Cache.Current.GetTextElement("InfoMsg9"));
                    Assert.Equal("Warning", Re6Cache.Current.GetTextElement("WarningMsg"));
                    File.Delete(AppFile("Re6Cache.re6." + culture + ".xml"));
                }

                ReloadTexts("fr-FR");
                Assert.Equal("USB devices scan", Re6Cache.Current.GetTextElement("InfoMsg9"));
            }
            finally
            {
                foreach (string culture in cultures)
                    File.Delete(AppFile("Re6Cache.re6." + culture + ".xml"));
                ReloadTexts();
            }
        }

        /// <summary>
        /// A form with a combo, which the tool's own forms lack.
        /// </summary>
        private class ComboForm : BaseForm
        {
            public readonly BaseComboBox Combo = new BaseComboBox { Name = "cmbMode" };

            public ComboForm()
            {
                Name = "ComboForm";
                Combo.Items.AddRange(new object[] { "one", "two", "three" });
                Controls.Add(Combo);
            }
        }

        [Fact]
        public void BaseFormReplacesTheComboItemOfANumericInRangeIndexOnly()
        {
            // cmbMode.2 replaces "three" at index 2. Index 3 is past the three items and x is not
            // a number, so both of those entries are ignored.
            File.WriteAllText(AppFile("Re6Cache.re6.it-IT.xml"),
                "<Resources><Map Name='ComboForm' Value=''>" +
                "<BaseComboBox Name='cmbMode.2' Value='tre' /><BaseComboBox Name='cmbMode.3' Value='quattro' />" +
                "<BaseComboBox Name='cmbMode.x' Value='ics' /></Map></Resources>");
            try
            {
                ReloadTexts();
                using (ComboForm combo = new ComboForm())
                {
                    combo.Show();
                    Assert.Equal(new object[] { "one", "two", "tre" }, combo.Combo.Items.Cast<object>());
                }
            }
            finally
            {
                File.Delete(AppFile("Re6Cache.re6.it-IT.xml"));
                ReloadTexts();
            }
        }

        [Fact]
        public void ManagePrintersRemovesEveryInstanceOfEachRowUpperCasedAndAnEmptyPidMatchesAllPids()
        {
            // A and B differ only in the case of the VID. C shares that VID with another PID, D
            // and E have VID 1234, and F has PID 0205 under another VID.
            string devices = UI.Devices(UI.UsbId("0dd4", "0205", 1) + "\tA", UI.UsbId("0DD4", "0205", 2) + "\tB", UI.UsbId("0dd4", "0300", 3) + "\tC",
                UI.UsbId("1234", "0001", 4) + "\tD", UI.UsbId("1234", "0002", 5) + "\tE", UI.UsbId("5678", "0205", 6) + "\tF");

            // The pair 0dd4/0205 removes A and B whatever their case, and 1234 with an empty PID
            // removes D and E. That makes four removals and leaves C and F.
            int removed = ManagePrinters.DeleteAllDeviceWithVidPidList(new string[,] { { "0dd4", "0205" }, { "1234", "" } });

            Assert.Equal(4, removed);
            Assert.Equal(new[] { "C", "F" }, File.ReadAllLines(devices).Select(l => l.Split('\t')[1]));
        }
    }
}
