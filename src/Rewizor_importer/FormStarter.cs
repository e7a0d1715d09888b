/*
 * Runs the connection dialog: saved settings fill the fields, and Połącz saves them, checks the
 * licence, starts a Rewizor session, opens an ADO connection to the same database and hands both
 * to RewizorHelper. The rewizor and polaczenie fields hold that session, and Rozlacz is the single
 * teardown used before each attempt, on every failure and on closing. The chart-of-accounts button
 * is enabled only after a full success, so FormUsuwaczPK opens only with a live session.
 */
using System;
using System.Windows.Forms;

namespace Rewizor_importer
{
    public partial class FormStarter : Form
    {
        /// <summary>
        /// Null until a connection succeeds; Rozlacz sets it back to null.
        /// </summary>
        private InsERT.Rewizor rewizor;
        private ADODB.Connection polaczenie;

        public FormStarter()
        {
            InitializeComponent();
            // Passwords are loaded into their boxes as saved.
            var ustawienia = Properties.Settings.Default;
            textBoxSerwer.Text = ustawienia.server;
            textBoxBaza.Text = ustawienia.db;
            checkBoxAutentykacja.Checked = ustawienia.autentykacja;
            textBoxUzytkownik.Text = ustawienia.user;
            textBoxHaslo.Text = ustawienia.pass;
            textBoxOperator.Text = ustawienia.InsUser;
            textBoxOperatorHaslo.Text = ustawienia.InsHaslo;
            textBoxNip.Text = ustawienia.nip;
            textBoxKlucz.Text = ustawienia.klucz;
        }

        private void buttonPolacz_Click(object sender, EventArgs e)
        {
            var ustawienia = Properties.Settings.Default;
            // Settings are saved before connecting, so the entered values persist even if the
            // attempt fails.
            ustawienia.server = textBoxSerwer.Text;
            ustawienia.db = textBoxBaza.Text;
            ustawienia.autentykacja = checkBoxAutentykacja.Checked;
            ustawienia.user = textBoxUzytkownik.Text;
            ustawienia.pass = textBoxHaslo.Text;
            ustawienia.InsUser = textBoxOperator.Text;
            ustawienia.InsHaslo = textBoxOperatorHaslo.Text;
            ustawienia.nip = textBoxNip.Text;
            ustawienia.klucz = textBoxKlucz.Text;
            ustawienia.Save();

            var dane = new DanePolaczeniaErp
            {
                DbServer = ustawienia.server,
                ErpDbName = ustawienia.db,
                DbAutentykacjaWindows = ustawienia.autentykacja,
                DbUser = ustawienia.user,
                DbPass = ustawienia.pass,
                ErpUser = ustawienia.InsUser,
                ErpUserPass = ustawienia.InsHaslo
            };
            // The key is stored before the licence check; CzyWaznaLicencja itself receives only
            // the NIP.
            UstawieniaGlobalne.PodanyKlucz = ustawienia.klucz;
            // Ends any earlier session, so a repeated click never leaves two open and a failed
            // licence check leaves the button disabled.
            Rozlacz();

            // Poza trybem demo program działa tylko z ważną licencją dla podanego NIP.
            if (ustawienia.nip != "demo" && !UstawieniaGlobalne.CzyWaznaLicencja(ustawienia.nip))
            {
                // No session is open here, since Rozlacz already ran.
                labelStatus.Text = "Brak ważnej licencji dla NIP " + ustawienia.nip + ". Sprawdź NIP i klucz licencji.";
                return;
            }

            try
            {
                // The checkbox picks Windows or mixed authentication for both this session and the
                // ADO connection.
                var gt = new InsERT.GT
                {
                    Produkt = InsERT.ProduktEnum.gtaProduktRewizor,
                    Autentykacja = dane.DbAutentykacjaWindows ? InsERT.AutentykacjaEnum.gtaAutentykacjaWindows : InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana,
                    Serwer = dane.DbServer,
                    Baza = dane.ErpDbName,
                    Uzytkownik = dane.DbUser,
                    UzytkownikHaslo = dane.DbPass,
                    Operator = dane.ErpUser,
                    OperatorHaslo = dane.ErpUserPass
                };
                rewizor = gt.Uruchom();

                polaczenie = new ADODB.Connection();
                // Example: server srv, database firma, user sa, password x gives
                // "Provider=SQLOLEDB;Data Source=srv;Initial Catalog=firma;User ID=sa;Password=x".
                polaczenie.Open("Provider=SQLOLEDB;Data Source=" + dane.DbServer + ";Initial Catalog=" + dane.ErpDbName + ";"
                    + (dane.DbAutentykacjaWindows ? "Integrated Security=SSPI" : "User ID=" + dane.DbUser + ";Password=" + dane.DbPass));
                RewizorHelper.UstawHelper(rewizor, polaczenie);

                // The NIP is checked only after connecting, against the entity that was opened.
                if (!RewizorHelper.CzyPoprawnyNIP(ustawienia.nip))
                {
                    // A mismatch tears down the session that was just opened.
                    Rozlacz();
                    labelStatus.Text = "Licencja dla NIP " + ustawienia.nip + " nie dotyczy tego podmiotu.";
                    return;
                }

                labelPodmiot.Text = rewizor.DanePodmiotu.Nazwa;
                labelStatus.Text = "Połączono z podmiotem.";
                buttonPlanKont.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any failure at any step closes whatever was already opened, and the exception
                // text is turned into a message by HResultTlumacz.
                Rozlacz();
                labelStatus.Text = RewizorHelper.HResultTlumacz.ZnajdzBlad(ex.Message);
            }
        }

        private void buttonPlanKont_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed when it closes.
            using (var form = new FormUsuwaczPK())
            {
                form.ShowDialog(this);
            }
        }

        private void FormStarter_FormClosing(object sender, FormClosingEventArgs e)
        {
            Rozlacz();
        }

        private void Rozlacz()
        {
            // Null checks let Rozlacz run when nothing is open, such as on the first click or when
            // closing before connecting.
            rewizor?.Zakoncz();
            rewizor = null;
            polaczenie?.Close();
            polaczenie = null;
            // Called every time, whether or not a session existed.
            RewizorHelper.ZamknijPolaczenia();
            labelPodmiot.Text = "";
            buttonPlanKont.Enabled = false;
        }
    }
}
