/*
 * Declares enums for choosing the field used to recognise a partner and for VAT purchase records,
 * transactions and cases; several of them have no members.
 */
namespace ObriRix
{
    /// <summary>
    /// Only Symbol and NIP have a same-named member in KontrahentParamWyszukEnum.
    /// </summary>
    public enum EGTRozpoznajKhWg
    {
        Symbol,
        NIP,
        Nazwa,
        Ulica
    }

    /// <summary>
    /// Members are numbered from 0 in order, so inserting one shifts the values of every later
    /// member.
    /// </summary>
    public enum ERodzajTransakcjiVAT
    {
        Zakup,
        TowaryImportowane,
        UslugiImportowane,
        MechanizmOdwroconegoObciazeniaTowary,
        MechanizmOdwroconegoObciazeniaTowarySkup,
        TowaryEksportowane,
        TowaryUE,
        TransakcjeTrojstronne,
        TowaryImportowaneKoszty,
        UslugiImportowaneKoszty,
        TowaryImportowaneUE,
        ZakupSrodkiTrwale,
        TowaryImportowaneUESrodkiTrwale,
        MechanizmOdwroconegoObciazeniaTowarySrodkiTrwale,
        TowaryUESrodkiTrwale,
        TowaryImportowaneKosztyWNT,
        TowaryImportowaneKosztyWNTSrodkiTrwale,
        TransakcjeTrojstronneSrodkiTrwale
    }

    public enum ERodzajEwidVatZakupu
    {
        KOSZTOWE
    }

    /// <summary>
    /// With no members, a variable of this type still defaults to 0, which names nothing.
    /// </summary>
    public enum EOdliczenieEwidVatZakupu
    {
    }

    public enum EPrzypadekVAT
    {
    }

    public enum EPrzypadekPIT
    {
    }

    public enum EJPK_Dowod
    {
    }
}
