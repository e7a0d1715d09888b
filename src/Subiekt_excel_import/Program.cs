/*
 * Shows Form1 as a modal dialog and, only when it returns OK, passes its demo flag and nip to a
 * new Wizard. The Wizard is run as the main form unless its construction set bladSubiekta.
 */
using System;
using System.Windows.Forms;

namespace Subiekt_excel_import
{
    static class Program
    {

        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool ktoraBaza = false;
            string nip = null;
            using (Form1 f = new Form1())
            {
                if (f.ShowDialog() != DialogResult.OK)
                {
                    nip = "demo";
                    return;
                }

                ktoraBaza = f.demo;
                nip = f.nip;
            }

            Wizard mainForm = new Wizard(ktoraBaza, nip);

            // When bladSubiekta is set, Main returns without starting a message loop, so the
            // process ends there.
            if (!mainForm.bladSubiekta)
            {
                Application.Run(mainForm);
            }
        }
    }
}
