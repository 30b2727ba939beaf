using System;
using System.Windows.Forms;
using log4net;
using log4net.Config;

namespace VWinMsg
{
    static class Program
    {
        public static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        // Whether the tray icon shows: true unless the VisibleIcon setting says otherwise.
        public static bool visibleIcon = Properties.Settings.Default.VisibleIcon;

        /// <summary>
        /// The tray program that receives messages from the Vista server over TCP and UDP.
        /// </summary>
        [STAThread]
        static void Main()
        {
            XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new VwinMsg());
        }
    }
}
