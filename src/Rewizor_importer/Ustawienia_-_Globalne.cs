/*
 * Holds program-wide settings and the license check. CzyWaznaLicencja stores a normalized NIP,
 * skips the remote check for "demo", fetches the license up to five times and grants access only
 * when its key equals PodanyKlucz, it has not expired and it is not blocked. PodanyKlucz must
 * therefore be set before the check. Any exception inside the check leaves the result false.
 * Uzytkownik is a plain data holder.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Rewizor_importer
{
    public static class UstawieniaGlobalne
    {
        public static readonly string LinkPobierz = @"https://www.vendor.example/moduly/gt/import_ewidencji_vat.html#pobieranie";
        public static readonly string LinkKup = @"https://www.vendor.example/moduly/gt/import_ewidencji_vat.html#kup";
        public static readonly string LinkKontakt = @"https://www.vendor.example/kontakt.html";
        public static string Wersja = "1.0.4";
        public static string[] InfoOWersji;
        public static string PodanyKlucz = "";
        public static string NipLicencji { get; private set; } = "demo";
        /// <summary>
        /// A single shared instance; Pobierz_DaneDodatku refills and returns this same object on
        /// every call.
        /// </summary>
        private static ApiNexoDodatki.DaneProgramu DaneDodatku = new ApiNexoDodatki.DaneProgramu();


        public static ApiNexoDodatki.DaneProgramu Pobierz_DaneDodatku()
        {
            DaneDodatku.Symbol = "impRewEwidVat_GT";
            DaneDodatku.Wersja = Wersja;
            DaneDodatku.Nazwa = "Rewizor GT - Importer Ewidencji VAT";

            return DaneDodatku;
        }
        public static bool CzyWaznaLicencja(string nip)
        {
            bool ret = false;
            try
            {
                // Stored before the demo test, so NipLicencji changes even for "demo"; the raw
                // argument, not the normalized one, is compared and sent below.
                ZapiszNip(nip);
                if (nip != "demo")
                {
                    var daneDodatku = Pobierz_DaneDodatku();
                    if (daneDodatku != null)
                    {
                        ApiNexoDodatki.Licencja lic = null;
                        // A thrown attempt waits 5 seconds before the next, a null result retries
                        // at once; five failures block the caller for about 25 seconds.
                        for (int j = 0; j < 5; j++)
                        {
                            try
                            {
                                lic = ApiZenrilor.PobierzLicencje(nip, daneDodatku.Symbol);
                                if (lic != null) break;
                            }
                            catch (Exception)
                            {
                                Thread.Sleep(5000);
                            }
                        }
                        // A blank license key never passes, whatever PodanyKlucz holds.
                        if (lic.Klucz != null && lic.Klucz != "" && lic.Klucz == PodanyKlucz)
                        {
                            // Both dates come from the license, and the license stays valid
                            // through its expiry day.
                            if (lic.WaznaDo >= lic.DataDzis)
                            {
                                if (!lic.Zablokowana)
                                {
                                    // dodatni jest odblokowany dla danego dostawcy i klucz użytkownika jest ok
                                    ret = true;
                                }
                                else
                                {
                                    ret = false;
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception)
            {
            }
            return ret;
        }

        private static void ZapiszNip(string nip)
        {
            // For example "123-45 6" becomes "123456".
            nip = nip.Replace(" ", "").Replace("-", "").Trim();
            NipLicencji = nip;
        }
    }

    public class Uzytkownik
    {
        public int Id { get; set; }
        public string Identyfikator { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
    }
}
