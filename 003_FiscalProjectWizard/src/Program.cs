/*
 * Starts the Windows Forms application with visual styles and TextRenderer-based text drawing,
 * then runs MainForm's message loop until that form closes.
 */
using System;
using System.Windows.Forms;


namespace FiscalProjectWizard
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

    }

}
