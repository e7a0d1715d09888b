/*
 * Deletes, one by one, the accounts listed for a fiscal year picked from a combo box, with the
 * work on a BackgroundWorker and its outcome shown in a progress bar and a log list. The
 * constructor binds the years and wires the worker. The button confirms, stores the chosen year id
 * and starts the worker, or while it runs asks it to stop. DoWork passes every outcome through
 * ReportProgress, which the UI thread turns into bar steps and list entries, and completion
 * restores the button caption.
 */
using InsERT;
using ObriRix;
using System;
using System.Windows.Forms;

namespace Rewizor_importer
{
    public partial class FormUsuwaczPK : Form
    {
        /// <summary>
        /// Set on the UI thread before the worker starts and only read by DoWork; -1 means no year
        /// chosen.
        /// </summary>
        private int IdRokuObrotowego;
        private System.ComponentModel.BackgroundWorker usuwaczWorker;


        public FormUsuwaczPK()
        {
            IdRokuObrotowego = -1;
            usuwaczWorker = new System.ComponentModel.BackgroundWorker();
            InitializeComponent();
            try
            {
                // Years bind with Id as value and Symbol as display text, which the click handler
                // relies on when reading SelectedValue and SelectedItem.
                var roki = RewizorHelper.PobierzRokiObrotowe();
                comboBoxRokObrotowy.DataSource = roki;
                comboBoxRokObrotowy.DisplayMember = "Symbol";
                comboBoxRokObrotowy.ValueMember = "Id";
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Błąd podczas wczytywania listy lat obrotowych:\n\n{0}", ex.Message), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Close before the window exists would dispose the form under the caller's
                // ShowDialog, so the window closes as it loads.
                Load += (s, a) => Close();
            }

            usuwaczWorker.WorkerReportsProgress = true;
            usuwaczWorker.WorkerSupportsCancellation = true;
            usuwaczWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(UsuwaczWorker_DoWork);
            usuwaczWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(UsuwaczWorker_ProgressChanged);
            usuwaczWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(UsuwaczWorker_RunWorkerCompleted);

        }

        private void buttonUsunPlanKont_Click(object sender, EventArgs e)
        {
            // A click during a run only requests a stop; the loop checks it before each account,
            // so the account being deleted still finishes.
            if (usuwaczWorker.IsBusy)
            {
                usuwaczWorker.CancelAsync();
                buttonUsunPlanKont.Text = "Zatrzymywanie...";
            }
            else
            {
                if (MessageBox.Show(string.Format("UWAGA!!!\n\nZa chwilę program usunie plan kont z Roku obrotowego {0}!" +
                    "\n\nTa operacja jest nieodwracalna! Dla pewności wykonaj kopię zapasową podmiotu." +
                    "\n\nCzy jesteś pewien, że chcesz kontynuować?", (comboBoxRokObrotowy.SelectedItem as PreRokObrotowy)?.Symbol),
                        "UWAGA - OPERACJA NIEODWRACALNA", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    buttonUsunPlanKont.Text = "Zatrzymaj";
                    // When nothing is selected or the value is not an int, -1 keeps the worker
                    // from starting.
                    IdRokuObrotowego = comboBoxRokObrotowy.SelectedValue as int? ?? -1;
                    if (IdRokuObrotowego > 0)
                    {
                        listBox1.Items.Clear();
                        usuwaczWorker.RunWorkerAsync();
                    }

                }
            }
        }
        private void UsuwaczWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The shared rewizor object is switched to the chosen year before the account
                // manager and the account ids are taken from it.
                RewizorHelper.rewizor.RokObrotowy.Zmien(IdRokuObrotowego);
                var pkManager = RewizorHelper.rewizor.PKManager;
                var idsKont = RewizorHelper.PobierzListeKont(IdRokuObrotowego);
                int cnt = 0;
                int all = idsKont.Count;
                usuwaczWorker.ReportProgress(0, "Rozpoczęto operację");
                usuwaczWorker.ReportProgress(0, "Ilość konto do usunięcia: " + idsKont.Count.ToString());
                // cnt is reported before it is incremented, so with 4 accounts the reports read 0,
                // 25, 50 and 75 percent, and the closing report sets 100.
                foreach (var idKonta in idsKont)
                {
                    if (usuwaczWorker.CancellationPending) break;
                    string numerKonta = null;
                    try
                    {
                        var konto = pkManager.WczytajKonto(idKonta);
                        numerKonta = konto.Numer;
                        konto.Usun(false);
                        usuwaczWorker.ReportProgress(Funkcje.LiczProcent(cnt, all), "Usunięto Konto " + numerKonta);
                    }
                    catch (Exception ex)
                    {
                        // numerKonta is still null when loading the account or reading its number
                        // failed, so the message names the account only when Usun itself failed.
                        if (numerKonta == null)
                        {
                            usuwaczWorker.ReportProgress(Funkcje.LiczProcent(cnt, all), "Błąd: " + RewizorHelper.HResultTlumacz.ZnajdzBlad(ex.Message));
                        }
                        else
                        {
                            usuwaczWorker.ReportProgress(Funkcje.LiczProcent(cnt, all), "Błąd podczas usuwania " + numerKonta + ": " + RewizorHelper.HResultTlumacz.ZnajdzBlad(ex.Message));
                        }
                    }

                    cnt++;
                }
                // Also reached after a cancel break, so a stopped run ends with this message too.
                usuwaczWorker.ReportProgress(100, "Zakończono operację");
            }
            catch (Exception ex)
            {
                // A failure outside the per-account step, such as switching the year or listing
                // the accounts, ends the run with this one message.
                usuwaczWorker.ReportProgress(100, "Błąd oepracji: " + RewizorHelper.HResultTlumacz.ZnajdzBlad(ex.Message));
            }


        }

        private void UsuwaczWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressBar.Value throws outside its 0–100 range, hence the check; an empty message
            // only moves the bar.
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= 100) progressBar1.Value = e.ProgressPercentage;
            var mess = e.UserState as string;
            if (mess != null && mess != "")
            {
                listBox1.Items.Add(mess);
            }
        }

        private void UsuwaczWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            buttonUsunPlanKont.Text = "Usuń Plan Kont";
        }



    }

}
