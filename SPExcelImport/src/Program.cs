using System;
using System.Windows.Forms;

namespace SPExcelImport
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Main here is a form type, not this method; Run returns when that form closes.
            Application.Run(new Main());
        }
    }
}
