/*
 * Checks the cell parsers of Funkcje, the VAT transaction mapping and the percentage helper under
 * the pl-PL culture set by TestyPl. Each Get method returns a (value, message) pair. A value that
 * is read comes with an empty message. A bad cell gets a message quoting it. A blank date or
 * yes/no cell gives a null message.
 */
using System;
using InsERT;
using ObriRix;
using Rewizor_importer;
using Xunit;

public class FunkcjeTests : TestyPl
{
    [Fact]
    public void GetDateCzytaDatePolskaIZglaszaBlad()
    {
        Assert.Equal(Tuple.Create<DateTime?, string>(new DateTime(2026, 3, 15), ""), Funkcje.GetDate(" 15.03.2026 "));
        Assert.Equal(Tuple.Create<DateTime?, string>(null, null), Funkcje.GetDate("  "));
        // Month 13 fails, and the message quotes the text as it was written.
        Assert.Equal("Nie udało się odczytać daty z wartości \"15.13.2026\"", Funkcje.GetDate("15.13.2026").Item2);
    }

    [Fact]
    public void GetDecimalUjednolicaZapisKwoty()
    {
        // Spaces between digits and the currency word are dropped, and the dot is the decimal
        // mark, so " 1 234.50 PLN" reads as 1234.50. The Polish comma with "zł" works as well.
        Assert.Equal(Tuple.Create<decimal?, string>(1234.50m, ""), Funkcje.GetDecimal(" 1 234.50 PLN"));
        Assert.Equal(12.5m, Funkcje.GetDecimal("12,50 zł").Item1);
        // The message quotes "12a", so the text is lowercased before the check.
        Assert.Equal(Tuple.Create<decimal?, string>(null, "Wartość \"12a\" nie jest liczbą"), Funkcje.GetDecimal("12A"));
    }

    [Fact]
    public void GetBoolPrzyjmujeTakNieIOdrzucaInne()
    {
        // Inner spaces are removed and case is ignored, so " T AK" reads as true.
        Assert.True(Funkcje.GetBool(" T AK").Item1);
        Assert.False(Funkcje.GetBool("Nie").Item1);
        Assert.Null(Funkcje.GetBool("").Item2);
        Assert.Equal("Wartość \"moze\" nie jest poprawna. Pole przyjmuje: 1/0/TAK/NIE/TRUE/FALSE", Funkcje.GetBool("Moze").Item2);
    }

    [Fact]
    public void ZnajdzRodzajTransakcjiCzytaNazweIOdrzucaInnyTekst()
    {
        Assert.Equal(ERodzajTransakcjiVAT.TowaryUE, Funkcje.ZnajdzRodzajTransakcji("TowaryUE"));
        Assert.Null(Funkcje.ZnajdzRodzajTransakcji(" "));
        // Names must match the enum member's case, while a blank cell gives null instead of an
        // error.
        var ex = Assert.Throws<Exception>(() => Funkcje.ZnajdzRodzajTransakcji("towaryue"));
        Assert.Equal("Nieprawidłowa wartość dla rodzaju transakcji VAT (towaryue) - sprawdź dokumentacje", ex.Message);
    }

    [Theory]
    [InlineData(ERodzajTransakcjiVAT.Zakup, DokVatTransakcjaVATEnum.gtaDokVatTransZakupKrajowy)]
    [InlineData(ERodzajTransakcjiVAT.TowaryEksportowane, DokVatTransakcjaVATEnum.gtaDokVatTransSprzedazPozaTerytoriumKraju)]
    [InlineData(ERodzajTransakcjiVAT.MechanizmOdwroconegoObciazeniaTowarySrodkiTrwale, DokVatTransakcjaVATEnum.gtaDokVatTransOdwrotneObciazenie)]
    [InlineData(ERodzajTransakcjiVAT.MechanizmOdwroconegoObciazeniaTowarySkup, (DokVatTransakcjaVATEnum)21)]
    [InlineData(ERodzajTransakcjiVAT.TowaryImportowaneUE, (DokVatTransakcjaVATEnum)7)]
    [InlineData(ERodzajTransakcjiVAT.TowaryImportowaneUESrodkiTrwale, (DokVatTransakcjaVATEnum)8)]
    [InlineData(ERodzajTransakcjiVAT.TowaryImportowaneKosztyWNT, (DokVatTransakcjaVATEnum)20)]
    [InlineData(ERodzajTransakcjiVAT.TowaryImportowaneKosztyWNTSrodkiTrwale, (DokVatTransakcjaVATEnum)19)]
    public void UstawRodzajTransakcjiVATUstawiaTransakcjeDokumentu(ERodzajTransakcjiVAT rodzaj, DokVatTransakcjaVATEnum oczekiwana)
    {
        // The stub DokumentVat keeps only TransakcjaVAT, so only the chosen transaction type is
        // compared.
        var dok = new RewizorGT.DokumentVat();
        Funkcje.UstawRodzajTransakcjiVAT(dok, rodzaj);
        Assert.Equal(oczekiwana, dok.TransakcjaVAT);
    }

    [Fact]
    public void UstawRodzajTransakcjiVATOdrzucaNieznanyRodzaj()
    {
        var ex = Assert.Throws<Exception>(() => Funkcje.UstawRodzajTransakcjiVAT(new RewizorGT.DokumentVat(), (ERodzajTransakcjiVAT)99));
        Assert.Equal("Nieznany rodzaj transakcji VAT", ex.Message);
    }

    [Fact]
    public void LiczProcentObcinaIOgraniczaDoStu()
    {
        // 2 of 3 is 66.67 per cent and is cut to 66. 5 of 4 would be 125 and is held at 100. A
        // zero total throws rather than giving 0.
        Assert.Equal(66, Funkcje.LiczProcent(2, 3));
        Assert.Equal(100, Funkcje.LiczProcent(5, 4));
        Assert.Throws<DivideByZeroException>(() => Funkcje.LiczProcent(0, 0));
    }
}
