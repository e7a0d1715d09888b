/*
 * Starts the application by showing the starter form modally with visual styles enabled.
 */
using System;
using System.Windows.Forms;

namespace Rewizor_importer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var start = new FormStarter();
            start.ShowDialog();
        }
    }
}
