/*
 * Starts the Windows Forms application with visual styles and runs Form1 as the main window until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace Friesgruppen {
    static class Program {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
