/*
 * Checks that the licence checks of both programs refuse every NIP while the licence stub answers
 * with a blocked licence. Also checks that Rozrachunek reads both text dates and Excel day
 * numbers.
 */
using System;
using Subiekt_excel_import;
using Xunit;

public class LicencjaIRozrachunekTests : TestyPl
{
    [Fact]
    public void CzyWaznaLicencjaNieDajeLicencjiDemoAniOdrzuconemuNip()
    {
        Assert.False(Rewizor_importer.UstawieniaGlobalne.CzyWaznaLicencja("demo"));
        // The checked NIP is kept in NipLicencji with dashes and spaces stripped, so "555-000
        // 11-11" becomes 5550001111.
        Assert.Equal("demo", Rewizor_importer.UstawieniaGlobalne.NipLicencji);
        Rewizor_importer.UstawieniaGlobalne.PodanyKlucz = "KLUCZ";
        Assert.False(Rewizor_importer.UstawieniaGlobalne.CzyWaznaLicencja("555-000 11-11"));
        Assert.Equal("5550001111", Rewizor_importer.UstawieniaGlobalne.NipLicencji);
        Assert.False(Rewizor_importer.UstawieniaGlobalne.CzyWaznaLicencja(null));
    }

    [Fact]
    public void CzyWaznaLicencjaWersjiRozrachunkowNieDajeLicencji()
    {
        // Unqualified, UstawieniaGlobalne here is the class from Subiekt_excel_import, brought in
        // by the using directive.
        Assert.False(UstawieniaGlobalne.CzyWaznaLicencja("demo"));
        UstawieniaGlobalne.PodanyKlucz = "KLUCZ";
        Assert.False(UstawieniaGlobalne.CzyWaznaLicencja("5550001111"));
    }

    [Fact]
    public void RozrachunekCzytaDatyTekstowILiczboweExcela()
    {
        var r = new Rozrachunek();
        r.DodajDatePowstania("15.03.2026");
        // 46096 is read as an Excel day number: 46023 is 1 January 2026, and 73 days later is 15
        // March 2026.
        r.DodajTerminPlatnosci("46096");
        Assert.Equal(new DateTime(2026, 3, 15), r.DataPowstania);
        Assert.Equal(new DateTime(2026, 3, 15), r.TerminPlatnosci);
        Assert.Equal("Błędny format daty: jutro", Assert.Throws<Exception>(() => r.DodajDatePowstania("jutro")).Message);
        Assert.Equal("Błędny format terminu: jutro", Assert.Throws<Exception>(() => r.DodajTerminPlatnosci("jutro")).Message);
    }
}
