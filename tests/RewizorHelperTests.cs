/*
 * Exercises RewizorHelper's static partner lookups, inserts, updates and list reads against fixed
 * demo data, so each expected ID, symbol and message comes from that data. xUnit builds a new
 * instance for each test, so the constructor connects through Polacz before every test and Dispose
 * closes that connection afterwards. In most ID lookups a miss gives -1, while in the object
 * lookups it gives null. Several lookups raise SystemException on a blank key or on more than one
 * match, and add or update failures raise plain Exception. Every message is compared word for
 * word.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using InsERT;
using ObriRix;
using PreObjects;
using Xunit;

/// <summary>
/// RewizorHelper on the demo company, connected as the start window connects it. Partners that a
/// test changes are its own.
/// </summary>
public class RewizorHelperTests : TestyPl, IDisposable
{
    /// <summary>
    /// Form returned by Polacz, kept for the whole test so Dispose can run its closing handler and
    /// then release it.
    /// </summary>
    private readonly Form starter;

    public RewizorHelperTests()
    {
        starter = Polacz();
    }

    public void Dispose()
    {
        // Passes a user-initiated FormClosingEventArgs to the handler named
        // FormStarter_FormClosing through Wywolaj, so the form's own shutdown steps run while the
        // form still exists, before Dispose.
        Wywolaj(starter, "FormStarter_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
        starter.Dispose();
    }

    /// <summary>
    /// Reads the identifier straight from the result, so a lookup that returns null fails here with
    /// NullReferenceException instead of an assertion message.
    /// </summary>
    private static int Id(Kontrahent kh)
    {
        return kh.Identyfikator;
    }

    /// <summary>
    /// Builds a company with every address field filled and the name "Firma " plus the symbol, so
    /// Firma("GAMMA", ...) is named "Firma GAMMA". Ulica can be overridden to make several partners
    /// share a street.
    /// </summary>
    private static PreKontrahent Firma(string symbol, string nip, string ulica = "Nowa")
    {
        return new PreKontrahent { Symbol = symbol, NIP = nip, Nazwa = "Firma " + symbol, Ulica = ulica, NrDomu = "1", KodPocztowy = "00-950", Miejscowosc = "Warszawa" };
    }

    [Fact]
    public void ZnajdzKontrahentaKazdymKluczem()
    {
        // In the demo data partner 1 is ALFA with tax number 5550001111, partner 2 is Beta, and
        // partner 3 lives on Polna and is named Jan Kowalski.
        Assert.Equal(1, Id(RewizorHelper.ZnajdzKontrahenta("ALFA", EGTRozpoznajKhWg.Symbol)));
        Assert.Equal(1, Id(RewizorHelper.ZnajdzKontrahenta("5550001111", EGTRozpoznajKhWg.NIP)));
        Assert.Equal(2, Id(RewizorHelper.ZnajdzKontrahenta(new PreKontrahent { Nazwa = "Beta" }, EGTRozpoznajKhWg.Nazwa)));
        Assert.Equal(3, Id(RewizorHelper.ZnajdzKontrahenta(new PreKontrahent { Ulica = "Polna" }, EGTRozpoznajKhWg.Ulica)));
        // A lookup by a tax number no partner has returns null rather than throwing.
        Assert.Null(RewizorHelper.ZnajdzKontrahenta("5550009999", EGTRozpoznajKhWg.NIP));

        Assert.Equal(2, RewizorHelper.ZnajdzKontrahentaID(new PreKontrahent { NIP = "5550002222" }, EGTRozpoznajKhWg.NIP));
        Assert.Equal(1, RewizorHelper.ZnajdzKontrahentaID(new PreKontrahent { Symbol = "ALFA" }, EGTRozpoznajKhWg.Symbol));
        Assert.Equal(1, RewizorHelper.ZnajdzKontrahentaID("5550001111", EGTRozpoznajKhWg.NIP));
        Assert.Equal(2, RewizorHelper.ZnajdzKontrahentaID("BETA", EGTRozpoznajKhWg.Symbol));
        Assert.Equal(3, RewizorHelper.ZnajdzKontrahentaID("Jan Kowalski", EGTRozpoznajKhWg.Nazwa));
        Assert.Equal(-1, RewizorHelper.ZnajdzKontrahentaID("Nieznana", EGTRozpoznajKhWg.Ulica));
        // The single-argument overload takes no key. The ONEIL case below shows it matching on the
        // end of the symbol.
        Assert.Equal(3, RewizorHelper.ZnajdzKontrahentaID("00001234"));
    }

    [Fact]
    public void ZnajdzKontrahentaOdrzucaPustaWartoscIKilkaTrafien()
    {
        // A blank key raises SystemException, and its message names the field that was searched.
        Assert.Equal("Puste pole Kh Symbol", Assert.Throws<SystemException>(() => RewizorHelper.ZnajdzKontrahenta("", EGTRozpoznajKhWg.Symbol)).Message);
        Assert.Equal("Puste pole Kh NIP", Assert.Throws<SystemException>(() => RewizorHelper.ZnajdzKontrahentaID(new PreKontrahent(), EGTRozpoznajKhWg.NIP)).Message);
        // With zwracajBlad false a null input gives -1 instead of the exception thrown above.
        Assert.Equal(-1, RewizorHelper.ZnajdzKontrahentaID(null, EGTRozpoznajKhWg.Nazwa, zwracajBlad: false));
        // The single-argument overload returns -1 for an empty value instead of throwing.
        Assert.Equal(-1, RewizorHelper.ZnajdzKontrahentaID(""));

        // Two partners that share the street O'Neila and the symbol ending ONEIL. The apostrophe
        // is matched as ordinary text, so both of them are found.
        RewizorHelper.DodajKontrahenta(Firma("1ONEIL", "5550004441", "O'Neila"));
        RewizorHelper.DodajKontrahenta(Firma("2ONEIL", "5550004442", "O'Neila"));
        Assert.Equal("Istnieje kilka kontrahentów (2) z taką samą ulicą",
            Assert.Throws<SystemException>(() => RewizorHelper.ZnajdzKontrahenta("O'Neila", EGTRozpoznajKhWg.Ulica)).Message);
        Assert.Equal("Istnieje kilka kontrahentów (2) z taką samą ulicą",
            Assert.Throws<SystemException>(() => RewizorHelper.ZnajdzKontrahentaID("O'Neila", EGTRozpoznajKhWg.Ulica)).Message);
        // The one-argument lookup hits both 1ONEIL and 2ONEIL, because both symbols end in ONEIL.
        Assert.Equal("Istnieje kilka kontrahentów (2) z taką samą końcowką numeru symbolu",
            Assert.Throws<SystemException>(() => RewizorHelper.ZnajdzKontrahentaID("ONEIL")).Message);
    }

    [Fact]
    public void ZnajdzKontrahentaWgNrRachunku()
    {
        // A number with a space inside still finds partner 1.
        Assert.Equal(1, RewizorHelper.ZnajdzKontrahentaWgNrRachunku("1234 5678"));
        Assert.Equal(-1, RewizorHelper.ZnajdzKontrahentaWgNrRachunku("11112222"));
        // "5678" is part of more than one stored account number, so the single-result lookup
        // throws with the count. The message ends in a trailing space, and the assert expects it.
        Assert.Equal("Istnieje kilka kontrahentów (2) z takim nr Rachunku ",
            Assert.Throws<SystemException>(() => RewizorHelper.ZnajdzKontrahentaWgNrRachunku("5678")).Message);

        // The list form returns the symbols of all matches, and OrderBy makes the comparison
        // independent of their order. A miss gives an empty list, not an exception.
        Assert.Equal(new[] { "ALFA", "BETA" }, RewizorHelper.ZnajdzKontrahentowWgNrRachunku("000 0000").OrderBy(s => s));
        Assert.Empty(RewizorHelper.ZnajdzKontrahentowWgNrRachunku("11112222"));
    }

    [Fact]
    public void IdKontrahentaNaFsZUwagaSzukaWOknieDniIPoKwocie()
    {
        // Finds the partner on the sales invoice whose remark matches, searched in a window of
        // days around the given date and then narrowed by payment amount.
        Assert.Equal(1, RewizorHelper.IdKontrahentaNaFsZUwaga("77/2026", new DateTime(2026, 3, 11), 1230m));
        Assert.Equal(2, RewizorHelper.IdKontrahentaNaFsZUwaga("Zamówienie", new DateTime(2026, 3, 9), 615m));
        // With the default width, the window runs from one day before to one day after the date.
        // The invoice lies two days before this date, so it is missed.
        Assert.Equal("Nie znaleziono faktury z uwagą \"77/2026\" w przedziale czasowym 11.03.2026-13.03.2026",
            Assert.Throws<SystemException>(() => RewizorHelper.IdKontrahentaNaFsZUwaga("77/2026", new DateTime(2026, 3, 12), 1230m)).Message);
        // A width of 2 widens the window to two days each side, which reaches that invoice.
        Assert.Equal(1, RewizorHelper.IdKontrahentaNaFsZUwaga("77/2026", new DateTime(2026, 3, 12), 1230m, 2));
        // The invoice is found by its remark but its amount differs by 1, so the count of
        // documents found is reported instead of a partner.
        Assert.Equal("Znaleziono dokumenty(1), ale na żadnym nie zgadza się wartość płatności.",
            Assert.Throws<SystemException>(() => RewizorHelper.IdKontrahentaNaFsZUwaga("77/2026", new DateTime(2026, 3, 10), 1231m)).Message);
        // A remark containing an apostrophe, and an empty remark, are both expected to raise
        // SystemException.
        Assert.Throws<SystemException>(() => RewizorHelper.IdKontrahentaNaFsZUwaga("O'Brien", new DateTime(2026, 3, 10), 1m));
        Assert.Throws<SystemException>(() => RewizorHelper.IdKontrahentaNaFsZUwaga("", new DateTime(2026, 3, 10), 1m));
    }

    [Fact]
    public void DodajKontrahentaFirmeOsobeIZagranicznego()
    {
        int idFirmy = RewizorHelper.DodajKontrahenta(Firma("GAMMA", "5550003333"));
        // After a clean add, no warning is stored.
        Assert.Null(RewizorHelper.GetWarningiDodawaniaKh());
        Assert.Equal(idFirmy, RewizorHelper.ZnajdzKontrahentaID("5550003333", EGTRozpoznajKhWg.NIP));

        // An empty tax number plus first and last name produces a private person, checked through
        // Osoba below.
        int idOsoby = RewizorHelper.DodajKontrahenta(new PreKontrahent { Symbol = "NOWAK", NIP = "", OsobaImie = "Anna", OsobaNazwisko = "Nowak", Kraj = "Polska" });
        Kontrahent osoba = RewizorHelper.khManager.Wczytaj(idOsoby);
        Assert.True(osoba.Osoba);
        Assert.Equal("Nowak", osoba.OsobaNazwisko);

        var niemiec = Firma("DE1", "DE123456789");
        // The surrounding spaces are trimmed and the country is matched by name to the entry with
        // EU code DE, which marks the partner as an EU VAT payer.
        niemiec.Kraj = " Niemcy ";
        Kontrahent kh = RewizorHelper.khManager.Wczytaj(RewizorHelper.DodajKontrahenta(niemiec));
        Assert.Equal(RewizorHelper.PobierzPanstwa().Single(p => p.KodUE == "DE").ID, kh.Panstwo);
        Assert.True(kh.PodatnikVatUE);

        var norweg = Firma("NO1", "NO999");
        // A lower-case code is accepted, but this country does not set PodatnikVatUE.
        norweg.Kraj = "no";
        kh = RewizorHelper.khManager.Wczytaj(RewizorHelper.DodajKontrahenta(norweg));
        Assert.False(kh.PodatnikVatUE);
    }

    [Fact]
    public void DodajKontrahentaOdrzucaBrakNazwyINieznanyKrajIZbieraOstrzezenia()
    {
        // Assert.Throws requires exactly Exception here, not a subclass.
        Assert.Equal("Nazwa kontrahenta nie może być pusta",
            Assert.Throws<Exception>(() => RewizorHelper.DodajKontrahenta(new PreKontrahent { Symbol = "BEZNAZWY", NIP = "5550005555" })).Message);
        var obcy = Firma("XX1", "XX1");
        obcy.Kraj = "Atlantyda";
        Assert.Equal("Nie znaleziono Państwa o nazwie lub kodzie: Atlantyda", Assert.Throws<Exception>(() => RewizorHelper.DodajKontrahenta(obcy)).Message);
        // The unknown country stops the add before anything is saved, so XX1 cannot be found
        // afterwards.
        Assert.Equal(-1, RewizorHelper.ZnajdzKontrahentaID("XX1", EGTRozpoznajKhWg.Symbol));

        var dlugi = Firma("DLUGI", "5550006666");
        // An 11-character house number does not stop the add. The partner is saved, and the
        // failure text is kept for GetWarningiDodawaniaKh instead of being thrown.
        dlugi.NrDomu = "12345678901";
        int id = RewizorHelper.DodajKontrahenta(dlugi);
        Assert.True(id > 0);
        Assert.Equal("Wyjątek od HRESULT: 0x80040306", RewizorHelper.GetWarningiDodawaniaKh());
    }

    [Fact]
    public void AktualizujKontrahentaIDodajAdresDostawy()
    {
        int id = RewizorHelper.DodajKontrahenta(Firma("DELTA", "5550007777"));
        var zmiana = Firma("DELTA2", "5550007777", "Zmieniona");
        zmiana.Telefon = "600 100 200";
        // The update replaces the symbol and the street on the existing ID, and both new values
        // then find the same partner.
        Assert.True(RewizorHelper.AktualizujKontrahenta(zmiana, id));
        Assert.Equal(id, RewizorHelper.ZnajdzKontrahentaID("Zmieniona", EGTRozpoznajKhWg.Ulica));
        Assert.Equal(id, RewizorHelper.ZnajdzKontrahentaID("DELTA2", EGTRozpoznajKhWg.Symbol));

        // The symbol ALFA already belongs to partner 1, so the update reports false instead of
        // throwing.
        Assert.False(RewizorHelper.AktualizujKontrahenta(Firma("ALFA", "5550007777"), id));
        Assert.Equal("Błąd aktualizacji kontrahenta - Nie ma kontrahenta o takim ID",
            Assert.Throws<Exception>(() => RewizorHelper.AktualizujKontrahenta(Firma("X", "1"), 99999)).Message);

        // The empty Nazwa makes the delivery name come from first and last name, "Jan Kurier", and
        // the partner's AdresDostawy flag is set.
        Assert.True(RewizorHelper.DodajAdresDoKlienta(id, new PreKontrahent { Nazwa = "", OsobaImie = "Jan", OsobaNazwisko = "Kurier", Ulica = "Magazynowa" }));
        Kontrahent kh = RewizorHelper.khManager.Wczytaj(id);
        Assert.True(kh.AdresDostawy);
        Assert.Equal("Jan Kurier", kh.AdrDostNazwa);
        Assert.Equal("Magazynowa", kh.AdrDostUlica);
        // Unlike AktualizujKontrahenta, the message for an unknown ID carries no prefix.
        Assert.Equal("Nie ma kontrahenta o takim ID", Assert.Throws<Exception>(() => RewizorHelper.DodajAdresDoKlienta(99999, new PreKontrahent())).Message);
    }

    [Fact]
    public void PodajKontrahentaDodajeRazIPotemZnajduje()
    {
        var wpis = new PreEwidencjaVat { NIP = "5550008888", Nazwa = "Epsilon", Ulica = "Krótka", Miejscowosc = "Łódź" };
        // The first call adds the partner, and the second call finds it by tax number and returns
        // the same ID. The new partner's symbol is its tax number.
        int id = RewizorHelper.PodajKontrahenta(wpis, true);
        Assert.True(id > 0);
        Assert.Equal(id, RewizorHelper.PodajKontrahenta(wpis, true));
        Assert.Equal(id, RewizorHelper.ZnajdzKontrahentaID("5550008888", EGTRozpoznajKhWg.Symbol));
        Assert.Equal(1, RewizorHelper.PodajKontrahenta(new PreEwidencjaVat { NIP = "5550001111" }, true));

        // The boolean chooses between throwing and returning -1 for a missing tax number. A tax
        // number of only a space counts as missing.
        Assert.Equal("Puste pole NIP", Assert.Throws<Exception>(() => RewizorHelper.PodajKontrahenta(new PreEwidencjaVat(), true)).Message);
        Assert.Equal(-1, RewizorHelper.PodajKontrahenta(new PreEwidencjaVat { NIP = " " }, false));
        // A failed add is wrapped in an error carrying the prefix shown and the inner message.
        Assert.Equal("Błąd podczas dodawania kontrahenta: Nazwa kontrahenta nie może być pusta",
            Assert.Throws<Exception>(() => RewizorHelper.PodajKontrahenta(new PreEwidencjaVat { NIP = "5550009990" }, true)).Message);
    }

    [Fact]
    public void PobierzSlownikiPodmiotu()
    {
        // Each list keeps the order and contents of the demo data, so adding demo entries changes
        // these expectations.
        Assert.Equal(new[] { "gotówka:0", "przelew:14" }, RewizorHelper.PobierzFormyPlatnosci().Select(f => f.Nazwa + ":" + f.Termin));
        Assert.Equal(new[] { "Sprzedaż", "Zakup" }, RewizorHelper.PobierzKategorieDokumentow().Select(k => k.Nazwa));
        Assert.Equal(new[] { "2025", "2026" }, RewizorHelper.PobierzRokiObrotowe().Select(r => r.Symbol));
        Assert.Equal("MAG", RewizorHelper.PobierzMagazyny().Single().Symbol);
        Assert.Equal(8m, RewizorHelper.PobierzStawkiVAT().Single(s => s.Symbol == "8").Stawka);
        Assert.Equal(new[] { "Sprzedaż:0", "Zakup:1" }, RewizorHelper.PobierzTypyEwidencjiVAT().Select(t => t.Nazwa + ":" + t.Rodzaj));
        Assert.Equal(new[] { "PL", "DE", "NO" }, RewizorHelper.PobierzPanstwa().Select(p => p.KodUE));
        Assert.Equal(new[] { "Rachunek główny:True:PLN", "Rachunek walutowy:False:EUR" }, RewizorHelper.PobierzRachunkiPodmiotu().Select(r => r.Nazwa + ":" + r.Podstawowy + ":" + r.Waluta));
        Assert.Equal("111-222-33-44", RewizorHelper.PobierzNipPodmiotu());
        Assert.Equal("Demo Biuro Rachunkowe Sp. z o.o.", RewizorHelper.PobierzNazwaPodmiotu());
    }

    [Fact]
    public void PobierzListeKontRoku()
    {
        int rok = RewizorHelper.PobierzRokiObrotowe().Single(r => r.Symbol == "2026").Id;
        var konta = RewizorHelper.PobierzListeKont_PelnyObj(rok);
        Assert.Equal(new[] { "100", "130", "401" }, konta.Select(k => k.Numer));
        // PobierzListeKont returns the same IDs in the same order as the full objects.
        Assert.Equal(konta.Select(k => k.Id), RewizorHelper.PobierzListeKont(rok));
        Assert.True(konta[2].Wynikowe && !konta[2].Bilansowe);
        // Account 401 is a result account only and has no linked record, unlike 201-1 from the
        // earlier year.
        Assert.Null(konta[2].IdKartoteki);
        int rok2025 = RewizorHelper.PobierzRokiObrotowe().Single(r => r.Symbol == "2025").Id;
        Assert.Equal(1, RewizorHelper.PobierzListeKont_PelnyObj(rok2025).Single(k => k.Numer == "201-1").IdKartoteki);
        // A year ID with no accounts gives an empty list, not an error.
        Assert.Empty(RewizorHelper.PobierzListeKont(999));
    }

    [Fact]
    public void PobierzIdentyfikatoryWgNazwySymboluINumeru()
    {
        Assert.True(RewizorHelper.PobierzIdRejestruKsiegowego("dz") > 0);
        Assert.True(RewizorHelper.PobierzIdDekretu("FS 12/2026") > 0);
        Assert.True(RewizorHelper.PobierzIdCechy("Promocja") > 0);
        Assert.True(RewizorHelper.PobierzIdGrupy("Podstawowa") > 0);
        Assert.True(RewizorHelper.PobierzIdTowaru("Usługa księgowa") > 0);
        Assert.True(RewizorHelper.PobierzIdStawkiVAT("zw") > 0);
        Assert.True(RewizorHelper.Dokumenty_ZnajdzWgNrOryg("FS 13/2026") > 0);

        // An apostrophe in the name, a null VAT symbol and an unknown document number all give -1
        // instead of throwing.
        Assert.Equal(-1, RewizorHelper.PobierzIdTowaru("Towar O'Reilly"));
        Assert.Equal(-1, RewizorHelper.PobierzIdStawkiVAT(null));
        Assert.Equal(-1, RewizorHelper.Dokumenty_ZnajdzWgNrOryg("FS 99/2026"));
    }

    [Fact]
    public void PobierzIdRozrachunkuNierozliczonych()
    {
        var wszystkie = RewizorHelper.PobierzIdRozrachunku(1);
        // Partner 1 has two unsettled settlements. Passing an amount keeps only those with that
        // amount, so 200.00 keeps the second and 50 keeps none.
        Assert.Equal(2, wszystkie.Count);
        Assert.Equal(new[] { wszystkie[1] }, RewizorHelper.PobierzIdRozrachunku(1, 200.00m));
        Assert.Empty(RewizorHelper.PobierzIdRozrachunku(1, 50m));
    }

    [Fact]
    public void SzukajWpisEwidencjiVatWMiesiacu()
    {
        // The document number is trimmed and the hyphens and spaces in the tax number are ignored.
        // The entry is matched within the month of the given day, so a day in the next month does
        // not match.
        Assert.True(RewizorHelper.SzukajWpisEwidencjiVat(" FZ 5/2026 ", new DateTime(2026, 3, 1), "555-000-11 11", 1));
        Assert.False(RewizorHelper.SzukajWpisEwidencjiVat("FZ 5/2026", new DateTime(2026, 4, 15), "5550001111", 1));
        // With the last argument set to 0, an otherwise matching entry gives false.
        Assert.False(RewizorHelper.SzukajWpisEwidencjiVat("FZ 5/2026", new DateTime(2026, 3, 15), "5550001111", 0));
        Assert.False(RewizorHelper.SzukajWpisEwidencjiVat("FZ 'x'", new DateTime(2026, 3, 15), "5550001111", 1));
    }

    [Fact]
    public void PobierzKursSredniZDnia()
    {
        Assert.Equal(4.2815m, RewizorHelper.PobierzKursSredniZDnia(new DateTime(2026, 3, 16), "EUR"));
        // A day with no stored rate returns 0 instead of throwing.
        Assert.Equal(0m, RewizorHelper.PobierzKursSredniZDnia(new DateTime(2026, 3, 17), "EUR"));
    }

    [Fact]
    public void CzyPoprawnyNIPPorownujeZNipemPodmiotu()
    {
        // The value is compared with the company's own tax number, with or without hyphens. The
        // string "demo" also passes, and null fails.
        Assert.True(RewizorHelper.CzyPoprawnyNIP("1112223344"));
        Assert.True(RewizorHelper.CzyPoprawnyNIP("111-222-33-44"));
        Assert.True(RewizorHelper.CzyPoprawnyNIP("demo"));
        Assert.False(RewizorHelper.CzyPoprawnyNIP("5550001111"));
        Assert.False(RewizorHelper.CzyPoprawnyNIP(null));
    }

    [Fact]
    public void CzyscNrKontaPKZostawiaCyfryIMyslniki()
    {
        // Everything after the account number is dropped along with the spaces. Runs of hyphens
        // and a trailing hyphen are removed, while a single hyphen between digits stays.
        Assert.Equal("401-01", RewizorHelper.CzyscNrKontaPK(" 401-01 (koszty)"));
        Assert.Equal("12", RewizorHelper.CzyscNrKontaPK("1---2"));
        Assert.Equal("401", RewizorHelper.CzyscNrKontaPK("401-"));
    }
}
