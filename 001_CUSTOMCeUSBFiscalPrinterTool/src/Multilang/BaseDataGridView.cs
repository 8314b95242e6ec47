using System;
using System.Drawing;
using System.Windows.Forms;

namespace CUSTOM.CeUSBFiscalPrinterTool.Multilang
{
    /// <summary>
    /// A DataGridView that is marked as translatable. Translatable defaults to true, so the grid is
    /// translated unless this is turned off.
    /// </summary>
    public class BaseDataGridView : DataGridView, ITranslatable
    {
        #region Data

        private bool translatable = true;

        #endregion Data

        #region Interface Implementing

        #region ITranslatable Implementing
        /// <summary>
        /// Gets/Sets whether the control text is translated
        /// </summary>
        public bool Translatable
        {
            get
            {
                return this.translatable;
            }
            set
            {
                this.translatable = value;
            }
        }

        #endregion ITranslatable Implementing

        #endregion Interface Implementing

        /// <summary>
        /// Mono's grid never raises CellContentDoubleClick: there a double click on a cell's content
        /// raises it here, as Windows does.
        /// </summary>
        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);
            if (Type.GetType("Mono.Runtime") == null || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Mono's event location is not relative to the cell, so the cell's own is taken.
            Rectangle cell = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Point mouse = PointToClient(MousePosition);
            if (this[e.ColumnIndex, e.RowIndex].ContentBounds.Contains(mouse.X - cell.X, mouse.Y - cell.Y))
                OnCellContentDoubleClick(new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
        }
    }
}
