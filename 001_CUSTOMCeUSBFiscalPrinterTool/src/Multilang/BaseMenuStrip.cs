using System.Windows.Forms;

namespace CUSTOM.CeUSBFiscalPrinterTool.Multilang
{
    /// <summary>
    /// MenuStrip subclass whose only addition is the ITranslatable flag; its class name equals
    /// Re6Cache.CTRL_NAME_MENUSTRIP, the child element name Re6Cache.CreateTypeDictionary can
    /// select under a resource Map.
    /// </summary>
    public class BaseMenuStrip : MenuStrip, ITranslatable
    {
        #region Data

        /// <summary>
        /// Starts true, so a new menu strip counts as translatable until the flag is cleared.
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

    }
}
