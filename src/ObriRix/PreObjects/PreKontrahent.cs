namespace PreObjects
{
    /// <summary>
    /// A partner read from an import, before it is written to Rewizor.
    /// </summary>
    public class PreKontrahent
    {
        public string Symbol { get; set; }
        public string NIP { get; set; }
        public string Nazwa { get; set; }
        public string NazwaPelna { get; set; }
        public string OsobaImie { get; set; }
        public string OsobaNazwisko { get; set; }
        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Kraj { get; set; }
        public string Telefon { get; set; }
        public string Email { get; set; }

        /// <summary>
        /// Null text becomes "", every field is trimmed, and the fields that Rewizor holds in
        /// shorter columns are cut to the lengths that PreEwidencjaVat.WalidujDane uses.
        /// </summary>
        public void PrzygotujDoZapisuDlaSGT()
        {
            Symbol = Przytnij(Symbol, int.MaxValue);
            NIP = Przytnij(NIP, 20);
            Nazwa = Przytnij(Nazwa, 50);
            NazwaPelna = Przytnij(NazwaPelna, int.MaxValue);
            OsobaImie = Przytnij(OsobaImie, int.MaxValue);
            OsobaNazwisko = Przytnij(OsobaNazwisko, int.MaxValue);
            Ulica = Przytnij(Ulica, 60);
            NrDomu = Przytnij(NrDomu, int.MaxValue);
            NrLokalu = Przytnij(NrLokalu, int.MaxValue);
            KodPocztowy = Przytnij(KodPocztowy, 8);
            Miejscowosc = Przytnij(Miejscowosc, 40);
            Kraj = Przytnij(Kraj, int.MaxValue);
            Telefon = Przytnij(Telefon, int.MaxValue);
            Email = Przytnij(Email, int.MaxValue);
        }

        private static string Przytnij(string wartosc, int dlugosc)
        {
            wartosc = (wartosc ?? "").Trim();
            return wartosc.Length > dlugosc ? wartosc.Substring(0, dlugosc) : wartosc;
        }
    }
}
