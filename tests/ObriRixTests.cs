/*
 * Checks the ObriRix lookups that turn free text into JPK VAT markings. It also checks how a VAT
 * register line fills in missing amounts, how PreEwidencjaVat validates and trims its fields, and
 * how host error codes are translated.
 */
using System;
using System.Linq;
using InsERT;
using ObriRix;
using Xunit;

public class ObriRixTests : TestyPl
{
    [Fact]
    public void ZnajdzGTUCzytaKodNazweIPolskieLitery()
    {
        // A bare number, a GTU_ code with spaces around it and the group name with Polish letters
        // all match.
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVat01_NapojeAlk, SzukaczOznaczeniaJpkVat.ZnajdzGTU("1"));
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVat12_UslNiemat, SzukaczOznaczeniaJpkVat.ZnajdzGTU(" GTU_12 "));
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVat06_UrzElektr, SzukaczOznaczeniaJpkVat.ZnajdzGTU("URZĄDZENIA ELEKTRONICZNE"));
        // With two codes in one cell the result is GTU_01, not the first code written, so the
        // order in the text does not decide.
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVat01_NapojeAlk, SzukaczOznaczeniaJpkVat.ZnajdzGTU("GTU_12, GTU_01"));
        Assert.Null(SzukaczOznaczeniaJpkVat.ZnajdzGTU("nie wymaga"));
        Assert.Null(SzukaczOznaczeniaJpkVat.ZnajdzGTU(""));
    }

    [Fact]
    public void ZnajdzProcedureSprawdzaDluzszeFrazyPrzedKrotszymi()
    {
        // Hyphens, spaces and underscores count alike and case is ignored. B_SPV_DOSTAWA must not
        // stop at the shorter B_SPV.
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVatB_SPV_DOSTAWA, SzukaczOznaczeniaJpkVat.ZnajdzProcedure("B_SPV_DOSTAWA"));
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVatB_MPV_PROWIZJA, SzukaczOznaczeniaJpkVat.ZnajdzProcedure("B-MPV-Prowizja"));
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVatB_SPV, SzukaczOznaczeniaJpkVat.ZnajdzProcedure("b spv"));
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVatMR_T, SzukaczOznaczeniaJpkVat.ZnajdzProcedure("Usługi turystyki"));
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVatTT_WNT, SzukaczOznaczeniaJpkVat.ZnajdzProcedure("WNT"));
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVatTT_D, SzukaczOznaczeniaJpkVat.ZnajdzProcedure("Transakcja trójstronna w procedurze uproszczonej"));
        Assert.Equal(OznaczenieJpkVatEnum.gtaOznaczJpkVatI_42, SzukaczOznaczeniaJpkVat.ZnajdzProcedure("import towarów w procedurze celnej 42"));
        Assert.Null(SzukaczOznaczeniaJpkVat.ZnajdzProcedure("zwykła sprzedaż"));
    }

    [Fact]
    public void PozycjaEwidencjiVatUzupelniaBrakujaceKwoty()
    {
        // The arguments are rate, net, VAT and gross, and a null amount is worked out from the
        // others.
        var s23 = new StawkaVAT { Stawka = 23 };
        // With net and VAT given, gross is recomputed as 100 + 23 = 123, and the 999 is dropped.
        var z = new PozycjaEwidencjiVat(s23, 100, 23, 999);
        Assert.Equal(new[] { 100m, 23m, 123m }, new[] { z.Netto, z.Vat, z.Brutto });
        // From net and gross, VAT is 123 − 100 = 23.
        z = new PozycjaEwidencjiVat(s23, 100, null, 123);
        Assert.Equal(new[] { 100m, 23m, 123m }, new[] { z.Netto, z.Vat, z.Brutto });
        // From gross alone at 23%, net is 100, since 100 × 1.23 = 123.
        z = new PozycjaEwidencjiVat(s23, null, null, 123);
        Assert.Equal(new[] { 100m, 23m, 123m }, new[] { z.Netto, z.Vat, z.Brutto });
        // From net alone, VAT is 8% of 100 = 8 and gross is 108.
        z = new PozycjaEwidencjiVat(new StawkaVAT { Stawka = 8 }, 100, null, null);
        Assert.Equal(new[] { 100m, 8m, 108m }, new[] { z.Netto, z.Vat, z.Brutto });
        z = new PozycjaEwidencjiVat(new StawkaVAT { Stawka = 0 }, 100, 0, null);
        Assert.Equal(new[] { 100m, 0m, 100m }, new[] { z.Netto, z.Vat, z.Brutto });
        // From VAT and gross, net is 123 − 23 = 100.
        z = new PozycjaEwidencjiVat(s23, null, 23, 123);
        Assert.Equal(new[] { 100m, 23m, 123m }, new[] { z.Netto, z.Vat, z.Brutto });
    }

    [Fact]
    public void PozycjaEwidencjiVatWymagaStawkiIKompletuKwot()
    {
        Assert.Equal("Należy podać stawkę VAT", Assert.Throws<Exception>(() => new PozycjaEwidencjiVat(null, 100, null, null)).Message);
        // VAT alone is not enough, and the result is an InvalidOperationException rather than a
        // message.
        Assert.Throws<InvalidOperationException>(() => new PozycjaEwidencjiVat(new StawkaVAT { Stawka = 23 }, null, 23, null));
    }

    [Fact]
    public void WalidujDaneWymagaEwidencjiINumeruIObcinaTeksty()
    {
        // EwidencjaId 0 counts as no register chosen.
        var e = new PreEwidencjaVat { EwidencjaId = 0, Numer_Dokumentu = "FZ 1" };
        Assert.Equal("Należy wybrać ewidencję VAT przy użyciu pola \"Ewidencja\"", Assert.Throws<Exception>(() => e.WalidujDane()).Message);
        e = new PreEwidencjaVat { EwidencjaId = 1, Numer_Dokumentu = " " };
        Assert.Equal("Należy podać numer dokumentu przy użyciu pola \"Numer dokumentu\"", Assert.Throws<Exception>(() => e.WalidujDane()).Message);

        e = new PreEwidencjaVat
        {
            EwidencjaId = 1, Numer_Dokumentu = new string('N', 51), Opis = new string('o', 256), Uwagi = new string('u', 501),
            Nazwa = new string('a', 51), Ulica = new string('b', 61), Miejscowosc = new string('c', 41), KodPocztowy = "00-001 Wwa",
            NIP = new string('1', 21)
        };
        Assert.True(e.WalidujDane());
        // Over-long texts are cut to their field sizes, so the 10-character postcode "00-001 Wwa"
        // keeps 8.
        Assert.Equal(new[] { 50, 255, 500, 50, 60, 40, 8, 20 },
            new[] { e.Numer_Dokumentu, e.Opis, e.Uwagi, e.Nazwa, e.Ulica, e.Miejscowosc, e.KodPocztowy, e.NIP }.Select(t => t.Length));
        Assert.Null(new PreEwidencjaVat { EwidencjaId = 1, Numer_Dokumentu = "FZ 1" }.Opis);
    }

    [Fact]
    public void ZnajdzBladTlumaczyZnanyKodIZwracaNieznany()
    {
        var tlumacz = new HResultTlumacz();
        // A known code gives its Polish message, while an unknown one comes back as the bare hex
        // code taken from the text.
        Assert.Equal("Rewizor zwrócił błąd: Nie ma takiego roku obrotowego.", tlumacz.ZnajdzBlad("Wyjątek od HRESULT: 0x80040302"));
        Assert.Equal("0x80049999", tlumacz.ZnajdzBlad("Wyjątek od HRESULT: 0x80049999"));
    }
}
