using System;
using System.Reflection;
using CUSTOM.CeUSBFiscalPrinterTool.Multilang;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
    public partial class AboutBox : BaseForm
    {
        public AboutBox()
        {
            InitializeComponent();

            // The texts come from the assembly attributes set in the project file.
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Each attribute must be present. GetCustomAttribute returns null when one is missing,
            // and reading its property then throws inside the constructor.
            this.labelProductName.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            this.labelVersion.Text = String.Format("Version {0}", assembly.GetName().Version);
            this.labelCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            this.textBoxDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
        }
    }
}
