using System;
using System.Windows.Forms;

namespace Elsanex.Vista4gl
{
    static class Program
    {
        /// <summary>
        /// With no arguments the form starts standalone; with a pipe name and a country it serves
        /// the pipe inside InitializeAsync before the form shows (see MainForm.ProcessArgs).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var mainForm = new MainForm();
            mainForm.InitializeAsync().GetAwaiter().GetResult();
            Application.Run(mainForm);
        }
    }
}
