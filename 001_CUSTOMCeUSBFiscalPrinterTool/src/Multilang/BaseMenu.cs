/*
 * Menu subclass that adds the ITranslatable flag and must be built from an item array, since it
 * declares no parameterless constructor.
 */
using System.Windows.Forms;

namespace CUSTOM.CeUSBFiscalPrinterTool.Multilang
{
    public class BaseMenu : Menu, ITranslatable
    {
        #region Data

        /// <summary>
        /// Starts true, so a new menu counts as translatable until the flag is cleared.
        /// </summary>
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
        /// Passes the items straight to Menu's constructor, which makes them this menu's items;
        /// being the only constructor, it means a BaseMenu cannot be created without an array.
        /// </summary>
        public BaseMenu(MenuItem[] items)
            : base(items)
        {
        }
    }
}
