/*
 * Maps free-text GTU and procedure labels to JPK VAT marking enum values, and defines plain data
 * holders for users, countries, chart-of-accounts entries, VAT rates and VAT register entries.
 * Both lookup methods normalize their input the same way and then test patterns in a fixed order,
 * where the first match wins. PozycjaEwidencjiVat derives missing net, tax or gross amounts from
 * the ones given, falling back on the StawkaVAT percentage when only one amount is known.
 * PreEwidencjaVat collects a register entry's header data and per-rate amounts, and WalidujDane
 * checks its required fields and truncates its text fields.
 */
using InsERT;
using System;
using System.Linq;

namespace ObriRix
{
    public static class SzukaczOznaczeniaJpkVat
    {
        /// <summary>
        /// Returns null in three cases: for null or empty input, for the explicit "no marking"
        /// values, and for anything unmatched. Callers therefore cannot tell these cases apart.
        /// Example: "GTU_12" normalizes to "gtu_12", matches no earlier branch, contains "12", and
        /// yields UslNiemat.
        /// </summary>
        public static OznaczenieJpkVatEnum? ZnajdzGTU(string wartosc)
        {
            if (string.IsNullOrEmpty(wartosc))
            {
                return null;
            }

            // Lowercasing happens before the diacritic replacements, so only lowercase Polish
            // letters need mapping. As a result, "PALIWA" and "Paliwa" both become "paliwa". Trim
            // removes surrounding whitespace so that exact comparisons such as == "1" still match
            // padded input.
            wartosc = wartosc.ToLower()
                .Trim()
                .Replace("ą", "a")
                .Replace("ć", "c")
                .Replace("ę", "e")
                .Replace("ś", "s")
                .Replace("ń", "n")
                .Replace("ó", "o")
                .Replace("ż", "z")
                .Replace("ź", "z")
                .Replace("ł", "l");

            // Single digits must match the whole string, while two-digit codes and descriptive
            // phrases match anywhere in the text. Branches are tried top to bottom, so reordering
            // them changes which marking wins when the text contains several patterns.
            if (wartosc == "1" || wartosc.Contains("01") || wartosc.Contains("napoje alkoholowe"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat01_NapojeAlk;
            }
            else if (wartosc == "2" || wartosc.Contains("02") || wartosc.Contains("paliwa"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat02_Paliwa;
            }
            else if (wartosc == "3" || wartosc.Contains("03") || wartosc.Contains("oleje opalowe") || wartosc.Contains("olejeopal"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat03_OlejeOpal;
            }
            else if (wartosc == "4" || wartosc.Contains("04") || wartosc.Contains("wyroby tytoniowe") || wartosc.Contains("tyton"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat04_Tyton;
            }
            else if (wartosc == "5" || wartosc.Contains("05") || wartosc.Contains("odpady") || wartosc.Contains("odpady"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat05_Odpady;
            }
            else if (wartosc == "6" || wartosc.Contains("06") || wartosc.Contains("urzadzenia elektroniczne") || wartosc.Contains("urzelektr"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat06_UrzElektr;
            }
            else if (wartosc == "7" || wartosc.Contains("07") || wartosc.Contains("pojazy oraz czesci samochodowe") || wartosc.Contains("pojazdy"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat07_Pojazdy;
            }
            else if (wartosc == "8" || wartosc.Contains("08") || wartosc.Contains("metale szlachetne oraz nieszlachetne") || wartosc.Contains("metszla"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat08_MetSzla;
            }
            else if (wartosc == "9" || wartosc.Contains("09") || wartosc.Contains("leki i wyroby medyczne") || wartosc.Contains("leki"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat09_Leki;
            }
            else if (wartosc == "10" || wartosc.Contains("10") || wartosc.Contains("budynki, budowlne i grunty") || wartosc.Contains("budynki"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat10_Budynki;
            }
            else if (wartosc == "11" || wartosc.Contains("11") || wartosc.Contains("uslugi przenoszenia uprawnien do emisji gazow cieplarnianych") || wartosc.Contains("uslprzenouprgaz"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat11_UslPrzenoUprGaz;
            }
            else if (wartosc == "12" || wartosc.Contains("12") || wartosc.Contains("uslugi niematerialne") || wartosc.Contains("uslniemat"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat12_UslNiemat;
            }
            else if (wartosc == "13" || wartosc.Contains("13") || wartosc.Contains("uslugi transportowe i magazynowe") || wartosc.Contains("usltransimag"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVat13_UslTransIMag;
            }
            else if (wartosc == "0" || wartosc.Contains("nie wymaga") || wartosc.Contains("nie oznaczaj") || wartosc.Contains("brak"))
            {
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same null/empty handling and normalization as ZnajdzGTU. Short codes such as
        /// "sw" or "mpp" must equal the whole string, while phrases may appear anywhere. The first
        /// matching branch decides the result, and null means no procedure was recognized.
        /// </summary>
        public static OznaczenieJpkVatEnum? ZnajdzProcedure(string wartosc)
        {
            if (string.IsNullOrEmpty(wartosc))
            {
                return null;
            }
            wartosc = wartosc.ToLower()
                .Trim()
                .Replace("ą", "a")
                .Replace("ć", "c")
                .Replace("ę", "e")
                .Replace("ś", "s")
                .Replace("ń", "n")
                .Replace("ó", "o")
                .Replace("ż", "z")
                .Replace("ź", "z")
                .Replace("ł", "l");

            if (wartosc == "sw" || wartosc.Contains("sprzedaz wysylkowa poza terytorium kraju"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatSW;
            }
            else if (wartosc == "ee" || wartosc.Contains("uslugi telekomunikacyjne") || wartosc.Contains("uslugi telekomunikacyjne, nadawcze i elektroniczne"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatEE;
            }
            else if (wartosc == "tp" || wartosc.Contains("transakcje miedzy podmiotami powiazanymi"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatTP;
            }
            else if (wartosc == "tt_wnt" || wartosc.Contains("wnt"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatTT_WNT;
            }
            else if (wartosc == "tt_d" || wartosc.Contains("transakcja trojstronna w procedurze uproszczonej"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatTT_D;
            }
            else if (wartosc == "mr_t" || wartosc.Contains("uslugi turystyki"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatMR_T;
            }
            else if (wartosc == "mr_uz" || wartosc.Contains("towary uzywane") || wartosc.Contains("towary uzywane, dziela sztuki, przedmioty kolekcjonerskie i antyki") || wartosc.Contains("dziela sztuki"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatMR_UZ;
            }
            else if (wartosc == "i_42" || wartosc.Contains("42") || wartosc.Contains("import towarow w procedurze celnej 42"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatI_42;
            }
            else if (wartosc == "i_63" || wartosc.Contains("63") || wartosc.Contains("import towarow w procedurze celnej 63"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatI_63;
            }
            else if (wartosc.Contains("spv_dostawa") || wartosc.Contains("b_spv_dostawa") || wartosc.Contains("b spv dostawa") || wartosc.Contains("b-spv-dostawa") || wartosc.Contains("spv dostawa"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatB_SPV_DOSTAWA;
            }
            else if (wartosc.Contains("spv_prowizja") || wartosc.Contains("b_spv_prowizja") || wartosc.Contains("b spv prowizja") || wartosc.Contains("b-spv-prowizja") || wartosc.Contains("spv prowizja") || wartosc.Contains("mpv prowizja") || wartosc.Contains("mpv_prowizja") || wartosc.Contains("mpv-prowizja") || wartosc.Contains("b_mpv_prowizja") || wartosc.Contains("b mpv prowizja"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatB_MPV_PROWIZJA;
            }
            else if (wartosc == "spv" || wartosc.Contains("b_spv") || wartosc.Contains("b spv") || wartosc.Contains("b-spv") || wartosc.Contains("transakcje zwiazane ze stosowaniem bonow"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatB_SPV;
            }
            else if (wartosc == "mpp" || wartosc.Contains("obowiazkowy mechanizm podzielonej platnosci") || wartosc.Contains("podzielona platnosc") || wartosc.Contains("metoda podzielonej platnosci"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatMPP;
            }
            else if (wartosc == "imp" || wartosc.Contains("import towarow") || wartosc.Contains("import towarow rozliczany zg. z art. 33a ustawy") || wartosc.Contains("import towarow rozliczany"))
            {
                return OznaczenieJpkVatEnum.gtaOznaczJpkVatIMP;
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Pairs a code with its description text.
    /// </summary>
    public class HResult
    {
        public HResult(string kod, string opis)
        {
            Kod = kod;
            Opis = opis;
        }

        public string Kod { get; set; }
        public string Opis { get; set; }
    }
    public class InsUzytkownik
    {
        public InsUzytkownik() { }
        public int Id { get; set; }
        public string Login { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        /// <summary>
        /// Builds the display name as surname, a space, then first name. A null part concatenates
        /// as empty, which leaves a stray leading or trailing space.
        /// </summary>
        public string Nazwa
        {
            get { return Nazwisko + " " + Imie; }
        }
        public string Haslo { get; set; }

    }
    public class Panstwo
    {
        /// <summary>
        /// Starts the name and EU code as empty strings rather than null.
        /// </summary>
        public Panstwo() { this.Nazwa = ""; this.KodUE = ""; }
        public int ID { get; set; }
        public string Nazwa { get; set; }
        public string KodUE { get; set; }
        public bool CzlonekEU { get; set; }
    }
    public class PlanKontPozycja
    {
        public PlanKontPozycja()
        {

        }
        public int Id { get; set; }
        public int IdRokuObrotowego { get; set; }
        public string Numer { get; set; }
        public string Nazwa { get; set; }
        public bool Bilansowe { get; set; }
        public bool Wynikowe { get; set; }
        public bool Pozabilansowe { get; set; }
        public bool Rozrachunkowe { get; set; }
        public bool Kartotekowe { get; set; }
        public int? IdKartoteki { get; set; }
    }
    public class PozycjaEwidencjiVat
    {
        public decimal Netto { get; set; }
        public decimal Vat { get; set; }
        public decimal Brutto { get; set; }

        public PozycjaEwidencjiVat() { }
        /// <summary>
        /// Fills the three amounts from whichever of them are supplied, applying the steps below in
        /// order, with each step seeing values set by the earlier ones. A missing stawkaVAT throws
        /// even when the rate is not needed for the calculation.
        /// </summary>
        public PozycjaEwidencjiVat(StawkaVAT stawkaVAT, decimal? netto, decimal? vat, decimal? brutto)
        {
            if (stawkaVAT == null)
            {
                throw new Exception("Należy podać stawkę VAT");
            }

            // A lifted comparison on a null nullable is false, so null and non-positive inputs
            // both skip these assignments and every later test that uses > 0.
            if (netto > 0) this.Netto = netto.Value;
            if (vat > 0) this.Vat = vat.Value;
            if (brutto > 0) this.Brutto = brutto.Value;

            // When gross and net are given without tax, the tax is their difference. For example,
            // 123 gross and 100 net give 23 tax, and the next step then recomputes gross as 100 +
            // 23.
            if (brutto > 0 && vat == null)
            {
                if (netto > 0)
                {
                    vat = brutto.Value - netto.Value;
                }
            }

            if (netto > 0 && vat > 0)
            {
                brutto = netto.Value + vat.Value;
            }

            // A zero-rate line gives net and zero tax, and its gross equals the net. Gross and tax
            // with no net derive the net as their difference.
            if (netto > 0 && vat == 0 && brutto == null)
            {
                brutto = netto.Value;
            }
            if (brutto > 0 && vat >= 0 && netto == null)
            {
                netto = brutto.Value - vat.Value;
            }

            // When only gross is known, the rate is applied backwards. For example, 123 gross at a
            // Stawka of 23 gives 123 / 1.23 = 100 net and 23 tax. With a rate of 0, net equals
            // gross.
            if (brutto > 0 && netto == null && vat == null)
            {
                netto = brutto.Value / (1m + stawkaVAT.Stawka / 100m);
                vat = brutto.Value - netto.Value;
            }

            // When only net is known, the rate is applied forwards. For example, 100 net at a
            // Stawka of 8 gives 108 gross and 8 tax.
            if (netto > 0 && brutto == null && vat == null)
            {
                brutto = netto.Value * (1m + stawkaVAT.Stawka / 100m);
                vat = brutto.Value - netto.Value;
            }

            // If any amount is still null at this point, .Value throws InvalidOperationException.
            // This happens, for example, when only a zero or negative net is passed, or when all
            // three amounts are null.
            this.Netto = netto.Value;
            this.Brutto = brutto.Value;
            this.Vat = vat.Value;
        }
    }
    public class PreEwidencjaVat
    {
        public int EwidencjaId { get; set; }

        public string Numer_Dokumentu { get; set; }

        public string Opis { get; set; }

        public int? KategoriaId { get; set; }

        public DateTime? DataWystawienia { get; set; }

        public DateTime? DataMagazynowa { get; set; }

        public DateTime? DataDostawy { get; set; }

        public bool NaliczajVATPoZaplacie { get; set; }

        public DateTime? MiesiacNaliczenia { get; set; }

        public DateTime? DataZaplaty { get; set; }

        public string TransakcjaVAT { get; set; }

        public ERodzajTransakcjiVAT? RodzajTransakcjiVAT { get; set; }

        public DateTime? TerminPlatnosci { get; set; }

        public string NIP { get; set; }

        public string Nazwa { get; set; }

        public string Ulica { get; set; }

        public string NrDomu { get; set; }

        public string KodPocztowy { get; set; }

        public string Miejscowosc { get; set; }

        public string Panstwo { get; set; }

        public string Rodzaj { get; set; }

        /// <summary>
        /// Defaults to KOSZTOWE unless set explicitly.
        /// </summary>
        public ERodzajEwidVatZakupu RodzajEwidVatZakupu { get; set; } = ERodzajEwidVatZakupu.KOSZTOWE;

        public string Odliczenie { get; set; }

        public EOdliczenieEwidVatZakupu OdliczenieEwidVatZakupu { get; set; }

        public string PrzypadekSzczegolnyVAT { get; set; }

        public EPrzypadekVAT PrzypadekSzczegolnyVatZakupu { get; set; }

        public string PrzypadekSzczegolnyPIT { get; set; }

        public EPrzypadekPIT PrzypadekSzczegolnyPITVatZakupu { get; set; }

        /// <summary>
        /// Each rate or category key (23, 8, 5, 0, zw, ue, npo, ex, 7, 22, 6, 3, oo, tzm) has its
        /// own nullable net, gross and tax triple. A null member means that value was not supplied.
        /// </summary>
        public decimal? _23_Netto { get; set; }

        public decimal? _23_Brutto { get; set; }

        public decimal? _23_Vat { get; set; }

        public decimal? _8_Netto { get; set; }

        public decimal? _8_Brutto { get; set; }

        public decimal? _8_Vat { get; set; }

        public decimal? _5_Netto { get; set; }

        public decimal? _5_Brutto { get; set; }

        public decimal? _5_Vat { get; set; }

        public decimal? _0_Netto { get; set; }

        public decimal? _0_Brutto { get; set; }

        public decimal? _0_Vat { get; set; }

        public decimal? _zw_Netto { get; set; }

        public decimal? _zw_Brutto { get; set; }

        public decimal? _zw_Vat { get; set; }

        public decimal? _ue_Netto { get; set; }

        public decimal? _ue_Brutto { get; set; }

        public decimal? _ue_Vat { get; set; }

        public decimal? _npo_Netto { get; set; }

        public decimal? _npo_Brutto { get; set; }

        public decimal? _npo_Vat { get; set; }

        public decimal? _ex_Netto { get; set; }

        public decimal? _ex_Brutto { get; set; }

        public decimal? _ex_Vat { get; set; }

        public decimal? _7_Netto { get; set; }

        public decimal? _7_Brutto { get; set; }

        public decimal? _7_Vat { get; set; }

        public decimal? _22_Netto { get; set; }

        public decimal? _22_Brutto { get; set; }

        public decimal? _22_Vat { get; set; }

        public decimal? _6_Netto { get; set; }

        public decimal? _6_Brutto { get; set; }

        public decimal? _6_Vat { get; set; }

        public decimal? _3_Netto { get; set; }

        public decimal? _3_Brutto { get; set; }

        public decimal? _3_Vat { get; set; }

        public decimal? _oo_Netto { get; set; }

        public decimal? _oo_Brutto { get; set; }

        public decimal? _oo_Vat { get; set; }

        public decimal? _tzm_Netto { get; set; }

        public decimal? _tzm_Brutto { get; set; }

        public decimal? _tzm_Vat { get; set; }

        public string JPK_Dowod { get; set; }

        public EJPK_Dowod JPK_DowodEnum { get; set; }

        public string JPK_Procedura { get; set; }

        public string JPK_GTU { get; set; }

        public string Uwagi { get; set; }

        public bool? VatRozliczanyPrzezUslugobiorce { get; set; }

        /// <summary>
        /// Returns true whenever it does not throw. A missing register id or a blank document
        /// number throws an Exception whose message names the form field. All other fields are then
        /// shortened in place rather than rejected.
        /// </summary>
        public bool WalidujDane()
        {
            if (EwidencjaId < 1)
            {
                throw new Exception("Należy wybrać ewidencję VAT przy użyciu pola \"Ewidencja\"");
            }

            if (string.IsNullOrWhiteSpace(Numer_Dokumentu))
            {
                throw new Exception("Należy podać numer dokumentu przy użyciu pola \"Numer dokumentu\"");
            }

            // Caps the description at 255 characters, the remarks at 500, the document number and
            // name at 50, the street at 60, the town at 40, the postal code at 8 and the NIP at
            // 20. Null values pass through unchanged because of the ?. checks.
            this.Opis = this.Opis?.Length > 255 ? this.Opis.Substring(0, 255) : this.Opis;
            this.Uwagi = this.Uwagi?.Length > 500 ? this.Uwagi.Substring(0, 500) : this.Uwagi;
            this.Numer_Dokumentu = this.Numer_Dokumentu?.Length > 50 ? this.Numer_Dokumentu.Substring(0, 50) : this.Numer_Dokumentu;
            this.Nazwa = this.Nazwa?.Length > 50 ? this.Nazwa.Substring(0, 50) : this.Nazwa;
            this.Ulica = this.Ulica?.Length > 60 ? this.Ulica.Substring(0, 60) : this.Ulica;
            this.Miejscowosc = this.Miejscowosc?.Length > 40 ? this.Miejscowosc.Substring(0, 40) : this.Miejscowosc;
            this.KodPocztowy = this.KodPocztowy?.Length > 8 ? this.KodPocztowy.Substring(0, 8) : this.KodPocztowy;
            this.NIP = this.NIP?.Length > 20 ? this.NIP.Substring(0, 20) : this.NIP;

            return true;
        }
    }
    public class PreRokObrotowy
    {
        public PreRokObrotowy() { }
        public PreRokObrotowy(string symbol, int id)
        {
            Symbol = symbol; Id = id;
        }
        public int Id { get; set; }
        public string Symbol { get; set; }
    }

    public class StawkaVAT
    {
        public int Id { get; set; }

        public string Nazwa { get; set; }

        public string Symbol { get; set; }

        /// <summary>
        /// Holds a percentage: PozycjaEwidencjiVat divides it by 100, so 23 means a 23% rate.
        /// </summary>
        public decimal Stawka { get; set; }
    }
    public class TypEwidencjiVAT
    {
        public int Id { get; set; }

        public string Nazwa { get; set; }

        public string Opis { get; set; }

        public int Rodzaj { get; set; }
    }
}
