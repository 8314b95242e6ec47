using System;
using System.Drawing;

namespace FiscalProjectWizard.Model
{
    /// <summary>
    /// A project of ProjectFile.xml for one printer serial.
    /// </summary>
    public class DataProject
    {
        public String Path { get; set; }
        public Int32 RegisterVersion { get; set; }
        public String Serial { get; set; }
        public Int32 ProjectType { get; set; }
        public Int32 IconType { get; set; }
        public String PreviewText { get; set; }
        public Image[] PreviewImages { get; set; }
    }
}
