/*
 * Parses cell text into dates, decimals and booleans, maps transaction kinds onto a VAT document
 * and computes percentages. Each Get method returns a pair: null and null for blank input, the
 * value and "" on success, null and a message on failure. Callers can thus tell an empty cell,
 * which a null message marks, from an invalid one. ZnajdzRodzajTransakcji and
 * UstawRodzajTransakcjiVAT throw instead of returning messages.
 */
using InsERT;
using ObriRix;
using System;
using System.Windows.Forms;

namespace Rewizor_importer
{
    /// <summary>
    /// operacje które można wykonać na danych liniach, czy to z csv czy xlsx
    /// </summary>
    public static class Funkcje
    {
        public static Tuple<DateTime?, string> GetDate(string wartosc)
        {
            if (string.IsNullOrWhiteSpace(wartosc))
            {
                return new Tuple<DateTime?, string>(null, null);
            }
            // DateTime.TryParse reads the text with the current culture.
            if (DateTime.TryParse(wartosc.Trim(), out var ret))
            {
                return new Tuple<DateTime?, string>(ret, "");
            }
            else
            {
                return new Tuple<DateTime?, string>(null, "Nie udało się odczytać daty z wartości \"" + wartosc + "\"");
            }
        }
        public static Tuple<decimal?, string> GetDecimal(string wartosc)
        {
            if (string.IsNullOrWhiteSpace(wartosc))
            {
                return new Tuple<decimal?, string>(null, null);
            }
            // jakaś próba zachowania ujednolicenia formatu
            wartosc = wartosc.Trim().ToLower().Replace(" ", "").Replace(".", ",").Replace("pln", "").Replace("zl", "").Replace("zł", "");

            // After normalizing, "1 234.50 zł" becomes "1234,50"; parsing uses the current
            // culture, so the comma is read as the decimal separator only where the culture uses
            // one. The error message shows the normalized text, not the input.
            if (decimal.TryParse(wartosc.Trim(), out var ret))
            {
                return new Tuple<decimal?, string>(ret, "");
            }
            else
            {
                return new Tuple<decimal?, string>(null, "Wartość \"" + wartosc + "\" nie jest liczbą");
            }
        }
        public static Tuple<bool?, string> GetBool(string wartosc)
        {
            if (string.IsNullOrWhiteSpace(wartosc))
            {
                return new Tuple<bool?, string>(null, null);
            }
            // jakiś próba zachowania ujednolicenia formatu
            wartosc = wartosc.Trim().ToLower().Replace(" ", "");
            // Only these exact lowercase tokens count; "ja" or "2" fall through to the error pair.
            if (wartosc == "1" || wartosc == "t" || wartosc == "tak" || wartosc == "true" || wartosc == "y" || wartosc == "yes")
            {
                return new Tuple<bool?, string>(true, "");
            }
            else if (wartosc == "0" || wartosc == "n" || wartosc == "nie" || wartosc == "false" || wartosc == "no")
            {
                return new Tuple<bool?, string>(false, "");
            }
            else
            {
                return new Tuple<bool?, string>(null, "Wartość \"" + wartosc + "\" nie jest poprawna. Pole przyjmuje: 1/0/TAK/NIE/TRUE/FALSE");
            }
        }

        public static ERodzajTransakcjiVAT? ZnajdzRodzajTransakcji(string wartosc)
        {
            if (string.IsNullOrWhiteSpace(wartosc))
            {
                return null;
            }
            // Enum.TryParse here is case-sensitive and also accepts numeric text, including
            // numbers that match no declared member; names that do not match throw.
            if (Enum.TryParse(wartosc, out ERodzajTransakcjiVAT ret))
            {
                return ret;
            }
            throw new Exception("Nieprawidłowa wartość dla rodzaju transakcji VAT (" + wartosc + ") - sprawdź dokumentacje");
        }

        public static void UstawRodzajTransakcjiVAT(VatDokument dok, ERodzajTransakcjiVAT rodzajTransVat)
        {
            // Several kinds share one target, for example Zakup and ZakupSrodkiTrwale both set the
            // domestic purchase value. Some branches assign a numeric value cast to the enum. Any
            // kind with no branch throws, so each new ERodzajTransakcjiVAT member needs a branch
            // here.
            if (rodzajTransVat == ERodzajTransakcjiVAT.Zakup)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransZakupKrajowy;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TowaryImportowane)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransImportTowarowSpozaUE;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.UslugiImportowane)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransImportUslug;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.MechanizmOdwroconegoObciazeniaTowary)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransOdwrotneObciazenie;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.MechanizmOdwroconegoObciazeniaTowarySkup)
                dok.TransakcjaVAT = (DokVatTransakcjaVATEnum)21;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TowaryEksportowane)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransSprzedazPozaTerytoriumKraju;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TowaryUE)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransWewnatrzwspolNabycieTowarow;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TransakcjeTrojstronne)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransTransakcjaTrojstronnaNabycie;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TowaryImportowaneKoszty)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransImportTowarowSpozaUE;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.UslugiImportowaneKoszty)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransImportUslug;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TowaryImportowaneUE)
                dok.TransakcjaVAT = (DokVatTransakcjaVATEnum)7;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.ZakupSrodkiTrwale)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransZakupKrajowy;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TowaryImportowaneUESrodkiTrwale)
                dok.TransakcjaVAT = (DokVatTransakcjaVATEnum)8;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.MechanizmOdwroconegoObciazeniaTowarySrodkiTrwale)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransOdwrotneObciazenie;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TowaryUESrodkiTrwale)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransWewnatrzwspolNabycieTowarow;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TowaryImportowaneKosztyWNT)
                dok.TransakcjaVAT = (DokVatTransakcjaVATEnum)20;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TowaryImportowaneKosztyWNTSrodkiTrwale)
                dok.TransakcjaVAT = (DokVatTransakcjaVATEnum)19;
            else if (rodzajTransVat == ERodzajTransakcjiVAT.TransakcjeTrojstronneSrodkiTrwale)
                dok.TransakcjaVAT = DokVatTransakcjaVATEnum.gtaDokVatTransTransakcjaTrojstronnaNabycie;
            else
                throw new Exception("Nieznany rodzaj transakcji VAT");

        }

        /// <summary>
        /// Truncates toward zero: idx 3 of suma 8 gives 0.375 × 100 = 37.5, returned as 37. idx
        /// above suma gives 100. With suma 0 and idx 0 or below, Decimal.Divide throws
        /// DivideByZeroException.
        /// </summary>
        public static int LiczProcent(int idx, int suma)
        {
            if (idx > suma)
                return 100;
            return (int)(Decimal.Divide(idx, suma) * 100);
        }
    }

}
