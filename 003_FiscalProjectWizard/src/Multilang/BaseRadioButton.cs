/*
 * A Windows Forms radio button that implements ITranslatable, so code working through that
 * interface can ask whether its text may be replaced.
 */
using System.Windows.Forms;

namespace FiscalProjectWizard.Multilang
{
    public class BaseRadioButton : RadioButton, ITranslatable
    {
        #region Data

        /// <summary>
        /// Starts true: every radio button is translatable until Translatable is set to false.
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
