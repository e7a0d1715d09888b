/*
 * Declares COM automation types through which managed code drives the accounting application.
 * Rewizor is the entry object, and its properties hand out the window, entity data, VAT and
 * account managers and the fiscal-year object. PKManager.WczytajKonto turns a VARIANT identifier
 * into a Konto. Each interface is bound by its GUID and each member by its DispId, so changing
 * either breaks calls to the COM object. The enums mirror constant sets keyed by library GUID and
 * full type name in TypeIdentifier, so the runtime can treat them as equivalent to same-named
 * types elsewhere.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InsERT
{
    /// <summary>
    /// DispId 0 is the automation default value, which is why DefaultMember names Baza: a
    /// default-property access on the application object yields its database object as an interface
    /// reference.
    /// </summary>
    [Guid("F86219C4-E1C0-47A7-BC55-3C0D03761F3D"), ComImport(), TypeIdentifier()]
    [DefaultMember("Baza")]
    public interface Aplikacja : _GTA
    {
        [DispId(0)]
        Baza Baza { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
            get; }
    }

    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.AutentykacjaEnum")]
    public enum AutentykacjaEnum
    {
        gtaAutentykacjaMieszana = 0,
        gtaAutentykacjaWindows = 1,
    }

    /// <summary>
    /// Read-only entity data; the identifier returns as a VARIANT, so callers get a boxed object
    /// whose runtime type is decided by the COM side.
    /// </summary>
    [Guid("BA01B97F-46CE-4927-B5C9-7F27D698132E"), ComImport(), TypeIdentifier()]
    [DefaultMember("Identyfikator")]
    public interface DanePodmiotu : _Obiekt
    {
        [DispId(0)]
        object Identyfikator { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Struct)]
            get; }

        [DispId(3)]
        string NIP { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.BStr)]
            get; }

        [DispId(4)]
        string Nazwa { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)][return: MarshalAs(UnmanagedType.BStr)]
            get; }

    }

    /// <summary>
    /// Zero means no special case, so a default-initialised field of this type already selects the
    /// no-special-case entry.
    /// </summary>
    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.DokVatPrzypSzczegolnyEnum")]
    public enum DokVatPrzypSzczegolnyEnum
    {
        gtaDokVatPrzypSzczBrak = 0,
        gtaDokVatPrzypSzczPojazd50 = 1,
        gtaDokVatPrzypSzczPaliwo = 2,
        gtaDokVatPrzypSzczPojazd60 = 3,
        gtaDokVatPrzypSzczEksplPojazd50 = 4,
    }

    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.DokVatPrzypSzczegolnyPITEnum")]
    public enum DokVatPrzypSzczegolnyPITEnum
    {
        gtaDokVatPrzypSzczPITNieDotyczy = 0,
        gtaDokVatPrzypSzczPITOdliczenie20 = 1,
        gtaDokVatPrzypSzczPITOdliczenie75 = 2,
    }

    /// <summary>
    /// Zero is the entry for all purchase kinds, so a default value of this type does not narrow to
    /// one kind.
    /// </summary>
    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.DokVatRodzajZakupuEnum")]
    public enum DokVatRodzajZakupuEnum
    {
        gtaDokVatRodzZakWszystkie = 0,
        gtaDokVatRodzZakInwestycyjne = 1,
        gtaDokVatRodzZakZaopatrzeniowe = 2,
        gtaDokVatRodzZakKosztowe = 3,
    }

    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.DokVatSposobOdliczeniaEnum")]
    public enum DokVatSposobOdliczeniaEnum
    {
        gtaDokVatSposOdliczCalkowite = 0,
        gtaDokVatSposOdliczProporcjonalne = 1,
        gtaDokVatSposOdliczBezOdliczania = 2,
    }

    /// <summary>
    /// Purchase and sales constants share the values 0 to 3, so a stored number cannot tell which
    /// side was meant, and Enum.ToString or Enum.GetName may return either name for it; the
    /// document's side must come from context.
    /// </summary>
    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.DokVatTransakcjaVATEnum")]
    public enum DokVatTransakcjaVATEnum
    {
        gtaDokVatTransZakupKrajowy = 0,
        gtaDokVatTransImportTowarowSpozaUE = 1,
        gtaDokVatTransWewnatrzwspolNabycieTowarow = 2,
        gtaDokVatTransTransakcjaTrojstronnaNabycie = 3,
        gtaDokVatTransImportUslug = 4,
        /// <summary>
        /// Reverse charge uses 6, which no sales entry reuses.
        /// </summary>
        gtaDokVatTransOdwrotneObciazenie = 6,
        /// <summary>
        /// The sales list restarts at 0 and aliases the purchase entries above one for one up to 3;
        /// for example, (DokVatTransakcjaVATEnum)2 equals both WewnatrzwspolNabycieTowarow and
        /// WewnatrzwspolDostawaTowarow, and == between those two names is true.
        /// </summary>
        gtaDokVatTransSprzedazKrajowa = 0,
        gtaDokVatTransEksportTowarowPozaUE = 1,
        gtaDokVatTransWewnatrzwspolDostawaTowarow = 2,
        gtaDokVatTransTransakcjaTrojstronnaDostawa = 3,
        gtaDokVatTransWewnatrzwspolNabycieTowarowPodNalezny = 10,
        gtaDokVatTransImportUslugPodatekNalezny = 11,
        gtaDokVatTransSprzedazPozaTerytoriumKraju = 12,
        gtaDokVatTransWewnatrzwspolSprzedazTowarowSK = 13,
        gtaDokVatTransWewnatrzwspolSprzedazTowarowOSS = 14,
    }

    /// <summary>
    /// Ledger account whose identifier is its DispId 0 default value; that VARIANT is the same kind
    /// of value PKManager.WczytajKonto accepts.
    /// </summary>
    [Guid("9200BBAD-450E-497B-BDE0-256656BD54F8"), ComImport(), TypeIdentifier()]
    [DefaultMember("Identyfikator")]
    public interface Konto : _Obiekt
    {
        [DispId(0)]
        object Identyfikator { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Struct)]
            get; }

        /// <summary>
        /// Deletes the account on the COM side; czyUI defaults to false, so a call with no argument
        /// passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(61436)]
        void Usun([In] bool czyUI = false);

        [DispId(102)]
        string Numer { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)][return: MarshalAs(UnmanagedType.BStr)]
            get; }
    }

    /// <summary>
    /// Window object with a single property that is both read and written.
    /// </summary>
    [Guid("280260B3-08A8-4634-9729-0071888FABFD"), ComImport(), TypeIdentifier()]
    public interface Okno : _GTA
    {
        /// <summary>
        /// Getter and setter share DispId 2, as automation property get and put do; setting it
        /// changes the window's visibility on the COM side.
        /// </summary>
        [DispId(2)]
        bool Widoczne { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][param: In]
            set; }
    }

    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.OznaczenieJpkVatDowodNabyciaEnum")]
    public enum OznaczenieJpkVatDowodNabyciaEnum
    {
        gtaOznaczJpkVatDowodNabyciaNieWymaga = 0,
        gtaOznaczJpkVatDowodNabyciaMK = 1,
        gtaOznaczJpkVatDowodNabyciaVAT_RR = 2,
        gtaOznaczJpkVatDowodNabyciaWEW = 3,
    }

    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.OznaczenieJpkVatDowodSprzedazyEnum")]
    public enum OznaczenieJpkVatDowodSprzedazyEnum
    {
        gtaOznaczJpkVatDowodSprzedazyNieWymaga = 0,
        gtaOznaczJpkVatDowodSprzedazyRO = 1,
        gtaOznaczJpkVatDowodSprzedazyWEW = 2,
        gtaOznaczJpkVatDowodSprzedazyFP = 3,
    }

    /// <summary>
    /// Contiguous codes 0 to 29 that cross to the COM side as plain integers, so renumbering any
    /// entry would send a different marking.
    /// </summary>
    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.OznaczenieJpkVatEnum")]
    public enum OznaczenieJpkVatEnum
    {
        gtaOznaczJpkVatSW = 0,
        gtaOznaczJpkVatEE = 1,
        gtaOznaczJpkVatTP = 2,
        gtaOznaczJpkVatTT_WNT = 3,
        gtaOznaczJpkVatTT_D = 4,
        gtaOznaczJpkVatMR_T = 5,
        gtaOznaczJpkVatMR_UZ = 6,
        gtaOznaczJpkVatI_42 = 7,
        gtaOznaczJpkVatI_63 = 8,
        gtaOznaczJpkVatB_SPV = 9,
        gtaOznaczJpkVatB_SPV_DOSTAWA = 10,
        gtaOznaczJpkVatB_MPV_PROWIZJA = 11,
        gtaOznaczJpkVatMPP = 12,
        gtaOznaczJpkVatIMP = 13,
        gtaOznaczJpkVat01_NapojeAlk = 14,
        gtaOznaczJpkVat02_Paliwa = 15,
        gtaOznaczJpkVat03_OlejeOpal = 16,
        gtaOznaczJpkVat04_Tyton = 17,
        gtaOznaczJpkVat05_Odpady = 18,
        gtaOznaczJpkVat06_UrzElektr = 19,
        gtaOznaczJpkVat07_Pojazdy = 20,
        gtaOznaczJpkVat08_MetSzla = 21,
        gtaOznaczJpkVat09_Leki = 22,
        gtaOznaczJpkVat10_Budynki = 23,
        gtaOznaczJpkVat11_UslPrzenoUprGaz = 24,
        gtaOznaczJpkVat12_UslNiemat = 25,
        gtaOznaczJpkVat13_UslTransIMag = 26,
        gtaOznaczJpkVatFP = 27,
        gtaOznaczJpkVatWSTO_EE = 28,
        gtaOznaczJpkVatIED = 29,
    }

    [Guid("4A9D8D1C-219C-4F98-B1C5-2800CE06BB4A"), ComImport(), TypeIdentifier()]
    public interface PKManager : _GTA
    {
        /// <summary>
        /// Loads the account for the given identifier, passed as a VARIANT, and returns it as a
        /// Konto interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(103)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Konto WczytajKonto([In, MarshalAs(UnmanagedType.Struct)] object Id);
    }

    /// <summary>
    /// Numbering starts at 1, so default(ProduktEnum), with value 0, matches no named member.
    /// </summary>
    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.ProduktEnum")]
    public enum ProduktEnum
    {
        gtaProduktSubiekt = 1,
        gtaProduktRachmistrz = 2,
        gtaProduktRewizor = 3,
        gtaProduktGratyfikant = 4,
        gtaProduktMikroGratyfikant = 5,
        gtaProduktGestor = 6,
    }

    [Guid("4F3EB659-E99E-4EF1-BF30-5E0CDCD23841"), ComImport(), TypeIdentifier()]
    [DefaultMember("Baza")]
    public partial interface Rewizor : Aplikacja
    {
        /// <summary>
        /// Redeclares the inherited Baza with the same DispId 0, so a Rewizor reference reaches the
        /// database without a cast to Aplikacja; in C# this declaration hides the base one.
        /// </summary>
        [DispId(0)]
        Baza Baza { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
            get; }

        [DispId(1)]
        string PodmiotNazwa { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.BStr)]
            get; }

        [DispId(2)]
        string OperatorNazwa { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.BStr)]
            get; }

        [DispId(5)]
        Okno Okno { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)][return: MarshalAs(UnmanagedType.Interface)]
            get; }

        [DispId(6)]
        string Wersja { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)][return: MarshalAs(UnmanagedType.BStr)]
            get; }

        /// <summary>
        /// Asks the application to close and returns the bool the COM side reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        bool Zakoncz();

        /// <summary>
        /// Write-only: the accounting period is set by passing a VARIANT and cannot be read back
        /// through this interface.
        /// </summary>
        [DispId(17)]
        object OkresObrachunkowy { [MethodImpl(MethodImplOptions.InternalCall), DispId(17)][param: In, MarshalAs(UnmanagedType.Struct)]
            set; }

        [DispId(20)]
        DanePodmiotu DanePodmiotu { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)][return: MarshalAs(UnmanagedType.Interface)]
            get; }

        /// <summary>
        /// Each read of these manager properties calls the COM getter again, so callers can hold
        /// the returned reference instead of fetching it repeatedly.
        /// </summary>
        [DispId(23)]
        VatManager VatManager { [MethodImpl(MethodImplOptions.InternalCall), DispId(23)][return: MarshalAs(UnmanagedType.Interface)]
            get; }

        [DispId(24)]
        PKManager PKManager { [MethodImpl(MethodImplOptions.InternalCall), DispId(24)][return: MarshalAs(UnmanagedType.Interface)]
            get; }

        [DispId(27)]
        RokObrotowy RokObrotowy { [MethodImpl(MethodImplOptions.InternalCall), DispId(27)][return: MarshalAs(UnmanagedType.Interface)]
            get; }
    }

    [Guid("1E99C658-6B07-445F-A465-C1131422C110"), ComImport(), TypeIdentifier()]
    public interface RokObrotowy : _GTA
    {
        /// <summary>
        /// Switches the active fiscal year to the one identified by the integer Val, whose meaning
        /// is defined by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(106)]
        void Zmien([In] int Val);
    }
}
