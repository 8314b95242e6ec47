using System.Windows.Forms;

namespace FiscalProjectWizard.UC
{
    internal static class TableLayoutPanelExtensions
    {
        /// <summary>
        /// The control placed at the cell, hidden or not; GetControlFromPosition finds only visible
        /// ones. Null when the cell is empty.
        /// </summary>
        internal static Control GetAnyControlAt(this TableLayoutPanel panel, int column, int row)
        {
            foreach (Control control in panel.Controls)
            {
                TableLayoutPanelCellPosition position = panel.GetCellPosition(control);
                if (position.Column == column && position.Row == row)
                    return control;
            }
            return null;
        }
    }
}
