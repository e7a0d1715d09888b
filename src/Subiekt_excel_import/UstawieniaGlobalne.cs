/*
 * Holds global add-on settings and performs the licence check. Pobierz_DaneDodatku fills the
 * shared DaneProgramu, and CzyWaznaLicencja uses its symbol with the given nip to fetch a Licencja
 * from ApiZenrilor. PodanyKlucz must be set before the check, because the fetched key has to equal
 * it.
 */
using ApiNexoDodatki;

namespace Subiekt_excel_import
{
    public static class UstawieniaGlobalne
    {
        public static readonly string Wersja = "1.0.1";
        public static string PodanyKlucz = "";

        public static readonly string LinkPobierz = "https://www.vendor.example/moduly/gt/import_rozrachunkow_rewizor.html#pobieranie";
        public static readonly string LinkKup = "https://www.vendor.example/moduly/gt/import_rozrachunkow_rewizor.html#kup";

        public static string[] InfoOWersji;

        /// <summary>
        /// A single instance is shared by every caller, and each Pobierz_DaneDodatku call rewrites
        /// its fields and returns that same object.
        /// </summary>
        private static DaneProgramu DaneDodatku = new DaneProgramu();

        // informacje o programie
        public static DaneProgramu Pobierz_DaneDodatku()
        {
            DaneDodatku.Symbol = "impRozrachRew_GT";
            DaneDodatku.Wersja = Wersja;
            DaneDodatku.Nazwa = "Rewizor GT - Importer Rozrachunków";

            return DaneDodatku;
        }

        public static bool CzyWaznaLicencja(string nip)
        {
            bool czyWazna = false;

            try
            {
                // The "demo" nip skips the lookup, so the result stays false.
                if (nip != "demo")
                {
                    DaneProgramu prog = Pobierz_DaneDodatku();

                    if (prog != null)
                    {
                        Licencja x = ApiZenrilor.PobierzLicencje(nip, prog.Symbol);

                        if (x.Klucz != null)
                        {
                            // The result is true only when the key is non-empty, equals
                            // PodanyKlucz, WaznaDo is not earlier than DataDzis and the licence is
                            // not blocked. Any exception from the lookup is swallowed and the
                            // result stays false.
                            if (x.Klucz != "" && x.Klucz == PodanyKlucz && x.WaznaDo >= x.DataDzis)
                            {
                                if (!x.Zablokowana)
                                {
                                    czyWazna = true;
                                }
                                else
                                {
                                    czyWazna = false;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return czyWazna;
        }
    }
}
