using System;
using System.Windows.Forms;

namespace Elsanex.Vista4gl {
    static class Program {
        /// <summary>
        /// The Vista Registry Settings editor. RegEditForm's constructor has already told the user
        /// why it cannot run when IsRunnable is false.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RegEditForm form = new RegEditForm();
            if(form.IsRunnable) {
                Application.Run(form);
            }
        }
    }
}
