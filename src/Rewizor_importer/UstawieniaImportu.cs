/*
 * Holds import options as mutable static fields, so every caller shares one global set of values
 * with no synchronization. The enums declared above supply the choices for handling missing
 * products or customers, the match field per target system, and the document type.
 */
using System;

public enum EgdyNieznalezionoTw
{
    DodajAutomatycznie,
    DodajRecznie
}


public enum GtProductMatchField
{
    Symbol,
    NazwaTowaru,
    KodKreskowy,
    SymbolDostawcy
}

public enum NexoProductMatchField
{
    Symbol,
    NazwaTowaru,
    KodKreskowyPodstJM,
    SymbolDostawcy
}

public enum EgdyNieznalezionoKh
{
    DodajAutomatycznie,
    DodajRecznie
}


public enum GtCustomerMatchField
{
    Symbol,
    Name,
    Ulica,
    TaxId
}

public enum NexoCustomerMatchField
{
    Symbol,
    Name,
    Ulica,
    TaxId,
    NIPUE
}


public enum EtypDokumentuGT
{
    Faktura_VAT_Sprzedazy,
    Zamowienie_Klienta,
    Paragon_Imienny,
    Paragon,
    WarehouseRelease,
    Faktura_Zakupu
}

public static class UstawieniaImportu
{
    public static EgdyNieznalezionoTw GdyNieznalezionoTw;
    public static GtProductMatchField GtProductMatchBy;
    public static NexoProductMatchField NexoProductMatchBy;
    public static EgdyNieznalezionoKh GdyNieznalezionoKh;
    public static GtCustomerMatchField GtCustomerMatchBy;
    public static NexoCustomerMatchField NexoCustomerMatchBy;
    public static string TypDokumentu;
    public static EtypDokumentuGT TypDokumentuGT;

    /// <summary>
    /// Numeric ids start at -1 and symbol strings start empty until assigned.
    /// </summary>
    public static int MagazynId = -1;
    public static int KategoriaDokId = -1;
    public static string SymbolTransportuSGT = "";
    public static EskutekMagazynowy SkutekMag;
    public static bool RezerwujStany;
    public static Efirma FirmaXML;
    public static string MagazynSymbol = "";
    public static int IdRachunku = -1;
    public static EtypDokumentu TypDokumentuE;
    public static bool DataRecznie = false;
    /// <summary>
    /// Evaluated once, when the class is first initialized, not on each read, so it keeps that
    /// moment's local time until reassigned.
    /// </summary>
    public static DateTime DataWystawienia = DateTime.Now;

    public static bool WyswietlajGdyBladZapisu;
    public static bool ImportujTylkoZaznaczone;

}
