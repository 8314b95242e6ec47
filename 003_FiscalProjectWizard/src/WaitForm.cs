using System.Windows.Forms;

namespace FiscalProjectWizard
{
    /// <summary>
    /// Tells the user to wait while the printers are searched.
    /// </summary>
    public partial class WaitForm : Form
    {
        public WaitForm()
        {
            InitializeComponent();
        }
    }
}
