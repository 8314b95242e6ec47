/*
 * Shows projects grouped by printer in a two-rows-per-group table and reports which project the
 * user picks. The DataSource setter fills the table: each group's top row holds the printer name
 * and the project captions, and its bottom row holds the printer picture and one radio button per
 * project. ResetProjectTable hides and clears every cell. SelectedValue turns the checked radio's
 * cell position back into a DataProject by the same layout. Checking a radio raises
 * SelectedProjectChangedEvent, and the cell painter shades alternate groups.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FiscalProjectWizard.Model;
using FiscalProjectWizard.Multilang;
using System.Drawing;

namespace FiscalProjectWizard.UC
{
    public partial class ProjectView : UserControl
    {
        #region Constants
        /// <summary>
        /// Height in pixels given to each group when computing the vertical scroll extent.
        /// </summary>
        private const Int32 ROW_HEIGTH = 126;
        /// <summary>
        /// Fixed width in pixels of the printer column, used as the base of MaxWidth.
        /// </summary>
        private const Int32 COLUMN_LENGTH_CONST = 160;
        /// <summary>
        /// Width in pixels added to MaxWidth for each project column.
        /// </summary>
        private const Int32 COLUMN_LENGTH_VAR = 115;
        #endregion

        #region Private members
        /// <summary>
        /// Set only when a non-empty source is assigned, so a null or empty source leaves the
        /// previous width in place.
        /// </summary>
        private Int32 maxWidth;
        /// <summary>
        /// Kept so SelectedValue can map a radio's cell back to its project; row pairs in the table
        /// match the order of this array.
        /// </summary>
        private IGrouping<String, DataProject>[] dataSource;
        #endregion

        #region Public members
        /// <summary>
        /// Pixel width needed to show the widest group, as computed by the DataSource setter.
        /// </summary>
        public Int32 MaxWidth
        {
            get
            {
                return maxWidth;
            }
        }
        #endregion
        #region Property
        /// <summary>
        /// Hidden from the designer property grid and from editor completion.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal DataProject SelectedValue
        {
            get 
            {
                // The first checked radio found wins; if none is checked the property returns
                // null.
                foreach (var control in tableLayoutPanel.Controls)
                {
                    RadioButton radio = control as RadioButton;
                    if (radio != null && radio.Checked)
                    {
                        TableLayoutPanelCellPosition pos = tableLayoutPanel.GetPositionFromControl(radio);
                        // Each group uses two table rows and radios sit in the second one, so
                        // halving gives the group index; a radio at row 3, column 2 maps to group
                        // 1.
                        Int32 row = pos.Row / 2;
                        // Column 0 holds the printer, so project j sits in column j + 1; column 2
                        // maps to the group's second project.
                        Int32 column = pos.Column - 1;
                        var dataProjectArray = dataSource[row].ToArray();
                        return dataProjectArray[column];
                    }
                }
                return null;
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal IGrouping<String, DataProject>[] DataSource
        {
            set
            {
                // Tracks the largest project count of any group, which sets the scrollable width.
                Int32 totalPrinters = 0;
                // Stored before the null check, so assigning null clears the source that
                // SelectedValue reads.
                this.dataSource = value;
                if (value != null)
                {
                    IGrouping<String, DataProject>[] data = value.ToArray();
                    if (data.Length > 0)
                    {
                        Int32 row = 0;
                        for (Int32 i = 0; i < data.Length; i++)
                        {
                            var dataProj = data[i].ToArray();
                            totalPrinters = Math.Max(totalPrinters, dataProj.Length);
                            // The as cast gives null when the cell is empty or holds another
                            // control type, and that cell is then skipped.
                            Label lblPrinterName = tableLayoutPanel.GetAnyControlAt(0, row) as Label;
                            if (lblPrinterName != null)
                            {
                                lblPrinterName.Visible = true;
                                // Group name and icon are both taken from the group's first
                                // project.
                                lblPrinterName.Text = GenericTools.GetNameFromSerial(dataProj[0].Serial);
                            }
                            PictureBox printer = tableLayoutPanel.GetAnyControlAt(0, row + 1) as PictureBox;
                            if (printer != null)
                            {
                                printer.Visible = true;
                                // An IconType outside 0 to 5 leaves the picture as it was.
                                switch (dataProj[0].IconType)
                                {
                                    case 0:
                                        printer.Image = FiscalProjectWizard.Properties.Resources.BIGIITOUCH;
                                        break;
                                    case 1:
                                        printer.Image = FiscalProjectWizard.Properties.Resources.BIGII;
                                        break;
                                    case 2:
                                        printer.Image = FiscalProjectWizard.Properties.Resources.MAX_COM;
                                        break;
                                    case 3:
                                        printer.Image = FiscalProjectWizard.Properties.Resources.KUBEIIF;
                                        break;
                                    case 4:
                                        printer.Image = FiscalProjectWizard.Properties.Resources.Q3F;
                                        break;
                                    case 5:
                                        printer.Image = FiscalProjectWizard.Properties.Resources.JONE;
                                        break;
                                }
                            }
                            // Only cells for existing projects are made visible; cells left from
                            // an earlier, larger source stay visible unless ResetProjectTable runs
                            // first.
                            for (Int32 j = 0; j < dataProj.Length; j++)
                            {
                                Label lblProjectName = tableLayoutPanel.GetAnyControlAt(1 + j, row) as Label;
                                if (lblProjectName != null)
                                {
                                    lblProjectName.Visible = true;
                                    lblProjectName.Text = GetProjectDescription(dataProj[j].ProjectType);
                                }
                                BaseRadioButton radioProject = tableLayoutPanel.GetAnyControlAt(1 + j, row + 1) as BaseRadioButton;
                                if(radioProject != null)
                                {
                                    radioProject.Visible = true;
                                    radioProject.Image = GetProjectImage(dataProj[j].ProjectType);
                                }
                            }
                            // Moves to the next group's pair of rows.
                            row += 2;
                        }
                        // With at most three projects in any group, the width is 160 + 115 × 3 =
                        // 505 pixels.
                        maxWidth = COLUMN_LENGTH_CONST + COLUMN_LENGTH_VAR * totalPrinters;
                        // Height grows by 126 pixels per group, so four groups need 504 pixels
                        // before scrolling starts.
                        panelMain.AutoScrollMinSize = new Size(maxWidth, ROW_HEIGTH * data.Length);
                    }
                }
            }
        }
        #endregion

        #region Publics methods
        /// <summary>
        /// Hides every cell and clears its text; radios also lose their image and checked state, so
        /// SelectedValue returns null afterwards.
        /// </summary>
        public void ResetProjectTable()
        {
            foreach (var o in tableLayoutPanel.Controls)
            {
                if(o is Control)
                {
                    ((Control)o).Visible = false;
                    ((Control)o).Text = string.Empty;
                }
                // Unchecking does not raise SelectedProjectChangedEvent, because the
                // CheckedChanged handler only reacts to a radio becoming checked.
                if (o is RadioButton)
                {
                    ((RadioButton)o).Image = null;
                    ((RadioButton)o).Checked = false;
                }
            }
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Casts the stored integer to ProjectType and looks up the localized caption; unknown
        /// values give an empty caption.
        /// </summary>
        private String GetProjectDescription(Int32 prjValue)
        {
            ProjectType pt = (ProjectType)prjValue;
            switch (pt)
            {
                case ProjectType.FactoryDefault:
                    return Multilang.Re6Cache.Current.GetTextElement("ProjectNameFactoryDefault");
                case ProjectType.Phone:
                    return Multilang.Re6Cache.Current.GetTextElement("ProjectNamePhone");
                case ProjectType.Restaurant:
                    return Multilang.Re6Cache.Current.GetTextElement("ProjectNameRestaurant");
                case ProjectType.SendMail:
                    return Multilang.Re6Cache.Current.GetTextElement("ProjectNameSendMail");
                case ProjectType.SendAssurance:
                    return Multilang.Re6Cache.Current.GetTextElement("ProjectNameSendAssurance");
                case ProjectType.DockingStation:
                    return Multilang.Re6Cache.Current.GetTextElement("ProjectNameDockingStation");
                case ProjectType.Fidelity:
                    return Multilang.Re6Cache.Current.GetTextElement("ProjectNameFidelity");
                case ProjectType.SecureTicket:
                    return Multilang.Re6Cache.Current.GetTextElement("ProjectNameSecureTicket");
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Uses the same mapping as GetProjectDescription, but unknown values fall back to the
        /// FactoryDefault icon instead of nothing.
        /// </summary>
        private Image GetProjectImage(Int32 prjValue)
        {
            ProjectType pt = (ProjectType)prjValue;
            switch (pt)
            {
                case ProjectType.FactoryDefault:
                    return FiscalProjectWizard.Properties.Resources.ICO_ECR;
                case ProjectType.Phone:
                    return FiscalProjectWizard.Properties.Resources.ICO_Ricariche;
                case ProjectType.Restaurant:
                    return FiscalProjectWizard.Properties.Resources.ICO_Ristorazione;
                case ProjectType.SendMail:
                    return FiscalProjectWizard.Properties.Resources.ICO_InvioEmail;
                case ProjectType.SendAssurance:
                    return FiscalProjectWizard.Properties.Resources.ICO_InvioGaranzia;
                case ProjectType.DockingStation:
                    return FiscalProjectWizard.Properties.Resources.ICO_Tablet;
                case ProjectType.Fidelity:
                    return FiscalProjectWizard.Properties.Resources.ICO_Fidelity;
                case ProjectType.SecureTicket:
                    return FiscalProjectWizard.Properties.Resources.ICO_ScontinoSicuro;
                default:
                    return FiscalProjectWizard.Properties.Resources.ICO_ECR;
            }
        }

        #endregion

        #region Constructors
        public ProjectView()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// Guards the delegate field so that adding, removing and reading handlers do not
        /// interleave across threads.
        /// </summary>
        private readonly Object selectedProjectChangedEventLock = new Object();
        private EventHandler selectedProjectChangedEvent;
        public event EventHandler SelectedProjectChangedEvent
        {
            add
            {
                lock (selectedProjectChangedEventLock)
                {
                    this.selectedProjectChangedEvent += value;
                }
            }
            remove
            {
                lock (selectedProjectChangedEventLock)
                {
                    this.selectedProjectChangedEvent -= value;
                }
            }
        }
        /// <summary>
        /// Copies the delegate under the lock and invokes it outside it, so handlers run without
        /// holding the lock and a removal during the call cannot null the copy.
        /// </summary>
        protected virtual void OnSelectedProjectChangedEvent(EventArgs e)
        {
            EventHandler handler;
            lock (selectedProjectChangedEventLock)
            {
                handler = this.selectedProjectChangedEvent;
            }
            if (handler != null) handler(this, e);
        }
        private void tableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Rows 0 and 1 are white and rows 2 and 3 are WhiteSmoke, so each group's two rows
            // share one shade and the shades alternate between groups.
            if ((e.Row % 4) < 2)
                e.Graphics.FillRectangle(Brushes.White, e.CellBounds);
            else
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, e.CellBounds);
        }

        private void radioButtonProject_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = sender as RadioButton;
            // When the selection moves, the radio losing its check also fires CheckedChanged, so
            // testing Checked raises the event once per selection.
            if (radio != null && radio.Checked)
                OnSelectedProjectChangedEvent(new EventArgs());
        }
        #endregion
        /// <summary>
        /// Walks the control tree depth first and gives every radio found a transparent background,
        /// changing only those that are not already transparent.
        /// </summary>
        private void ResetRadioColor(Control control)
        {
            RadioButton radio = control as RadioButton;
            if (radio != null && radio.BackColor != Color.Transparent)
            {
                radio.BackColor = Color.Transparent;
            }
            if(control.HasChildren)
            {
                foreach (Control child in control.Controls)
                {
                    ResetRadioColor(child);
                }
            }

        }
    }
}
