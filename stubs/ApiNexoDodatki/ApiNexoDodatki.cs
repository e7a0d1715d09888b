// Stand-in for the vendor's licence service client (assembly ApiNexoDodatki). There is no licence
// server here: every request is refused with a licence that has no key and is blocked.
using System;

namespace ApiNexoDodatki
{
    public class DaneProgramu
    {
        public string Symbol { get; set; }
        public string Wersja { get; set; }
        public string Nazwa { get; set; }
    }

    public class Licencja
    {
        public string Klucz { get; set; }
        public DateTime WaznaDo { get; set; }
        public DateTime DataDzis { get; set; }
        public bool Zablokowana { get; set; }
    }
}

public static class ApiZenrilor
{
    public static ApiNexoDodatki.Licencja PobierzLicencje(string nip, string symbol)
    {
        return new ApiNexoDodatki.Licencja { Klucz = null, WaznaDo = DateTime.MinValue, DataDzis = DateTime.Today, Zablokowana = true };
    }
}
