/*
 * Drives the start window and the account-deleting window against the demo database, calling their
 * private handlers by reflection instead of through clicks. The tests share the static host in
 * RewizorHelper, and the deleting case removes rows, so they expect a freshly started database.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ObriRix;
using Rewizor_importer;
using Xunit;

public class EkranyTests : TestyPl
{
    [Fact]
    public void StarterLaczyZPodmiotemDemoIRozlaczaPrzyZamknieciu()
    {
        using (var form = Polacz())
        {
            // The name and NIP come from the company's address row of type 8, as the stub host
            // reads it.
            Assert.Equal("Demo Biuro Rachunkowe Sp. z o.o.", Kontrolka<Label>(form, "labelPodmiot").Text);
            Assert.True(Kontrolka<Button>(form, "buttonPlanKont").Enabled);
            Assert.Equal("111-222-33-44", RewizorHelper.PobierzNipPodmiotu());

            // Running the private FormClosing handler must release the host and leave
            // RewizorHelper.rewizor null.
            Wywolaj(form, "FormStarter_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Null(RewizorHelper.rewizor);
        }
    }

    [Fact]
    public void StarterOdmawiaNipowiBezLicencji()
    {
        using (var form = Polacz(nip: "5550001111"))
        {
            // The licence service stub answers every NIP with a blocked licence that has no key,
            // so this NIP is refused and no host is kept.
            Assert.StartsWith("Brak ważnej licencji dla NIP 5550001111", Kontrolka<Label>(form, "labelStatus").Text);
            Assert.Null(RewizorHelper.rewizor);
            Assert.False(Kontrolka<Button>(form, "buttonPlanKont").Enabled);
        }
    }

    [Fact]
    public void StarterPokazujeBladRewizoraPrzyZlymHasle()
    {
        using (var form = Polacz(haslo: "zle"))
        {
            // A password unchecks the authentication box. GT.Uruchom turns any failure to open the
            // connection into 0x80040301, which the program shows as this text.
            Assert.StartsWith("Rewizor zwrócił błąd: Nie udało się połączyć", Kontrolka<Label>(form, "labelStatus").Text);
            Assert.Null(RewizorHelper.rewizor);
        }
    }

    [Fact]
    public void UsuwaczUsuwaKontaJednegoRokuIZapisujeBledyRewizora()
    {
        using (Polacz())
        using (var form = new FormUsuwaczPK())
        {
            var roki = (List<PreRokObrotowy>)Kontrolka<ComboBox>(form, "comboBoxRokObrotowy").DataSource;
            int rok2025 = roki.Single(r => r.Symbol == "2025").Id, rok2026 = roki.Single(r => r.Symbol == "2026").Id;
            // The year goes straight into the private field, so the combo box selection plays no
            // part.
            typeof(FormUsuwaczPK).GetField("IdRokuObrotowego", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, rok2025);

            // DoWork runs on the test thread here, so the log and the progress bar are final once
            // it returns.
            Wywolaj(form, "UsuwaczWorker_DoWork", null, new DoWorkEventArgs(null));

            var log = Kontrolka<ListBox>(form, "listBox1").Items.Cast<string>().ToList();
            // 201-1 is a card account. KontoGT.Usun refuses it with 0x80040304, and the loop logs
            // the translated error and goes on to 401.
            Assert.Equal(new[] { "Rozpoczęto operację", "Ilość konto do usunięcia: 4", "Usunięto Konto 100", "Usunięto Konto 130",
                "Błąd podczas usuwania 201-1: Rewizor zwrócił błąd: Konto kartotekowe można usunąć tylko razem z jego kartoteką.",
                "Usunięto Konto 401", "Zakończono operację" }, log);
            Assert.Equal(100, Kontrolka<ProgressBar>(form, "progressBar1").Value);
            // Only the refused account is left in 2025, and 2026 keeps its three, so deletion
            // stays within the chosen year.
            Assert.Equal("201-1", RewizorHelper.PobierzListeKont_PelnyObj(rok2025).Single().Numer);
            Assert.Equal(3, RewizorHelper.PobierzListeKont(rok2026).Count);
        }
    }

    [Fact]
    public void UsuwaczBezListyLatZamykaSieZamiastPadac()
    {
        RewizorHelper.ZamknijPolaczenia();
        // The timer closes the box titled Błąd. It is stopped once the constructor returns, so the
        // box must come up while the window is built, or ShowDialog would wait on it.
        var zamykacz = new Timer { Interval = 200 };
        zamykacz.Tick += (s, a) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Błąd")?.Close();
        zamykacz.Start();
        using (var form = new FormUsuwaczPK())
        {
            zamykacz.Stop();
            Assert.Equal(DialogResult.Cancel, form.ShowDialog());
        }
    }
}
