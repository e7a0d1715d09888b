namespace InsERT
{
    /// <summary>
    /// The interop here is an ordinary assembly that the other parts reference, not types embedded
    /// into each of them. The compiler hides referenced types marked with the framework's
    /// TypeIdentifier, so this attribute, found first inside the namespace, keeps the declarations
    /// in InsERT.Interop.cs as they are written while they stay visible to their users.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Interface | System.AttributeTargets.Enum)]
    internal sealed class TypeIdentifierAttribute : System.Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }

    public interface _GTA { }

    public interface _Obiekt { }

    public interface _Kolekcja { }

    public interface Baza { }

    public interface VatManager : _GTA { }

    public interface FinManager : _GTA { }

    public interface DkrManager : _GTA { }

    public interface VatDokument : _Obiekt
    {
        DokVatTransakcjaVATEnum TransakcjaVAT { get; set; }
    }

    public enum KontrahentParamWyszukEnum
    {
        gtaKontrahentWgSymbolu,
        gtaKontrahentWgNip,
    }

    public enum KontrahentTypEnum
    {
        gtaKontrahentTypDostOdb,
    }

    public interface Kontrahent : _Obiekt
    {
        /// <summary>
        /// A VARIANT, so callers put it into a typed variable at run time.
        /// </summary>
        dynamic Identyfikator { get; }
        KontrahentTypEnum Typ { get; set; }
        string Symbol { get; set; }
        bool Osoba { get; set; }
        string OsobaImie { get; set; }
        string OsobaNazwisko { get; set; }
        string Nazwa { get; set; }
        string NazwaPelna { get; set; }
        string NIP { get; set; }
        string Ulica { get; set; }
        string NrDomu { get; set; }
        string NrLokalu { get; set; }
        string KodPocztowy { get; set; }
        string Miejscowosc { get; set; }
        int Panstwo { get; set; }
        bool PodatnikVatUE { get; set; }
        string Email { get; set; }
        KhTelefony Telefony { get; }
        bool AdresDostawy { get; set; }
        string AdrDostNazwa { get; set; }
        string AdrDostUlica { get; set; }
        string AdrDostNrDomu { get; set; }
        string AdrDostNrLokalu { get; set; }
        string AdrDostKodPocztowy { get; set; }
        string AdrDostMiejscowosc { get; set; }
        void AnalitykaNadaj();
        void Zapisz();
        void Zamknij();
    }

    public partial interface Rewizor
    {
        KontrahenciManager KontrahenciManager { get; }
        FinManager FinManager { get; }
        DkrManager DkrManager { get; }
    }
}
