/*
 * Keeps one ADODB connection and the Rewizor object in static fields and uses them to find, add
 * and update contractors (kontrahenci) and to read IDs and dictionary lists with SQL queries.
 * UstawHelper must run first: every query opens its Recordset on GtConn, and the contractor
 * methods go through khManager, which is read from rewizor there. The single-result lookups return
 * -1 or null when nothing matches and throw a SystemException when more than one row matches. Most
 * of the small ID readers swallow every exception and return -1. Adding or updating a contractor
 * resets warningiDodawaniaKh and then appends non-fatal setter errors to it, which
 * GetWarningiDodawaniaKh exposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ADODB;
using InsERT;
using ObriRix;
using PreObjects;

public static class RewizorHelper
{
    // =================================================================
    // ======================== POLA STATYCZNE =========================
    // =================================================================

    public static InsERT.Rewizor rewizor = null;

    /// <summary>
    /// Connection for every Recordset.Open in this class; it is null until UstawHelper assigns it
    /// and again after ZamknijPolaczenia.
    /// </summary>
    static private Connection GtConn = null;
    static private string warningiDodawaniaTw = null;
    /// <summary>
    /// Reset to null at the start of each DodajKontrahenta and AktualizujKontrahenta call, then
    /// extended with exception messages placed one after another with no separator, so it only
    /// describes the most recent add or update.
    /// </summary>
    static private string warningiDodawaniaKh = null;

    /// <summary>
    /// Cached from rewizor by UstawHelper; assigning rewizor directly does not refresh these three
    /// managers.
    /// </summary>
    public static FinManager finManager = null;
    public static DkrManager dkrManager = null;
    public static KontrahenciManager khManager = null;

    public static ObriRix.HResultTlumacz HResultTlumacz = new ObriRix.HResultTlumacz();

    // =================================================================
    // ======================= METODY STATYCZNE ========================
    // =================================================================    
    
    static public void UstawHelper(InsERT.Rewizor rewizorP, Connection GtConnP)
    {
        GtConn = GtConnP;
        rewizor = rewizorP;
        // The managers are read only after rewizor is assigned. A null rewizorP makes this line
        // throw after GtConn and rewizor have already been overwritten.
        finManager = rewizor.FinManager;
        dkrManager = rewizor.DkrManager;
        khManager = rewizor.KontrahenciManager;
    }
    // -----------------------------------------------------------------              

    static public Kontrahent ZnajdzKontrahenta(PreObjects.PreKontrahent preKontrahent, ObriRix.EGTRozpoznajKhWg klucz)
    {
        // Returns an open contractor matched on the field of preKontrahent that klucz selects, or
        // null when nothing matches or klucz is none of the four handled values. The caller must
        // call Zamknij on the result. A null or empty field throws "Puste pole Kh …". Street and
        // name are matched by SQL and reject duplicates. Symbol and NIP go through khManager and
        // do not count duplicates.
        InsERT.Kontrahent kontrahent = null;
        Recordset record = new Recordset();
        int liczbaLini = 0;
        string wartosc;      

        switch (klucz)
        {

            case ObriRix.EGTRozpoznajKhWg.Ulica:
                {
                    wartosc = preKontrahent.Ulica;
                    if (wartosc != null && wartosc != "")
                    {
                        // Only address rows with adr_TypAdresu=1 joined to the contractor are
                        // compared, and the street must match exactly. Doubling each single quote
                        // keeps the value inside the SQL literal, so O'Brien becomes O''Brien.
                        string zapytanie = "SELECT kh_Id FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh_Id = adr_IdObiektu AND adr_TypAdresu=1 AND adr_Ulica = '" + wartosc.Replace("'", "''") + "'";         //Płatnik
                        record.CursorLocation = CursorLocationEnum.adUseClient;
                        record.Open(zapytanie, GtConn);
                        liczbaLini = 0;
                        // Each row loads one contractor and increments liczbaLini. With exactly
                        // one row, that loaded object is the one returned. With none, kontrahent
                        // stays null and no exception is raised.
                        while (!record.EOF)
                        {
                            kontrahent?.Zamknij();
                            kontrahent = khManager.Wczytaj(record.Fields["kh_Id"].Value);
                            liczbaLini++;
                            record.MoveNext();
                        }
                        record.Close();
                        if (liczbaLini > 1)
                        {
                            // Each earlier instance was closed as the next one loaded, so the
                            // last one is closed here before throwing.
                            kontrahent.Zamknij();
                            throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") z taką samą ulicą");
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh Ulica");
                    break;                   
                }

            case ObriRix.EGTRozpoznajKhWg.Symbol:
                {
                    wartosc = preKontrahent.Symbol;
                    if (wartosc != null && wartosc != "")
                    {
                        // The Istnieje check leaves kontrahent null for an unknown symbol, so
                        // Wczytaj is only called on symbols that exist.
                        if (khManager.Istnieje(wartosc))
                        {
                            kontrahent = khManager.Wczytaj(wartosc);
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh Symbol");
                    break;
                }
            case ObriRix.EGTRozpoznajKhWg.NIP:
                {
                    wartosc = preKontrahent.NIP;
                    if (wartosc != null && wartosc != "")
                    {
                        // NIP is looked up through the manager's NIP search mode. When several
                        // contractors share the NIP, whichever one WczytajKontrahentaWg loads is
                        // returned without any error.
                        if (khManager.IstniejeWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgNip))
                        {
                            kontrahent = khManager.WczytajKontrahentaWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgNip);
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh NIP");
                    break;
                }
            case ObriRix.EGTRozpoznajKhWg.Nazwa:                     
                {
                    wartosc = preKontrahent.Nazwa;
                    if (wartosc != null && wartosc != "")
                    {
                        // Same flow as the street case, but matched on adr_Nazwa and with its own
                        // duplicate message.
                        string zapytanie = "SELECT kh_Id FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh_Id = adr_IdObiektu AND adr_TypAdresu=1 AND adr_Nazwa = '" + wartosc.Replace("'", "''") + "'";         //Płatnik
                        record.CursorLocation = CursorLocationEnum.adUseClient;
                        record.Open(zapytanie, GtConn);
                        liczbaLini = 0;
                        while (!record.EOF)
                        {
                            kontrahent?.Zamknij();
                            kontrahent = khManager.Wczytaj(record.Fields["kh_Id"].Value);
                            liczbaLini++;
                            record.MoveNext();
                        }
                        record.Close();
                        if (liczbaLini > 1)
                        {
                            kontrahent.Zamknij();
                            throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") o takiej nazwie");
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh Nazwa");
                    break;
                }
        }           

        // Still null when the matched case found nothing or klucz hit no case; callers must test
        // for null before use.
        return kontrahent;
    }

    // -----------------------------------------------------------------    

    static public Kontrahent ZnajdzKontrahenta(string wartosc, ObriRix.EGTRozpoznajKhWg klucz)
    {
        // Same four lookups as the PreKontrahent overload, but wartosc is passed in directly and
        // used for whichever key is chosen. The same empty-value exceptions, duplicate rules and
        // caller-owned open result apply.
        InsERT.Kontrahent kontrahent = null;
        Recordset record = new Recordset();
        int liczbaLini = 0;

        switch (klucz)
        {

            case ObriRix.EGTRozpoznajKhWg.Ulica:
                {
                    if (wartosc != null && wartosc != "")
                    {
                        string zapytanie = "SELECT kh_Id FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh_Id = adr_IdObiektu AND adr_TypAdresu=1 AND adr_Ulica = '" + wartosc.Replace("'", "''") + "'";         //Płatnik
                        record.CursorLocation = CursorLocationEnum.adUseClient;
                        record.Open(zapytanie, GtConn);
                        liczbaLini = 0;
                        // As in the other overload, each earlier instance is closed when the next
                        // row loads, so at most one contractor stays open after the loop.
                        while (!record.EOF)
                        {
                            kontrahent?.Zamknij();
                            kontrahent = khManager.Wczytaj(record.Fields["kh_Id"].Value);
                            liczbaLini++;
                            record.MoveNext();
                        }
                        record.Close();
                        if (liczbaLini > 1)
                        {
                            kontrahent.Zamknij();
                            throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") z taką samą ulicą");
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh Ulica");
                    break;
                }

            case ObriRix.EGTRozpoznajKhWg.Symbol:
                {
                    if (wartosc != null && wartosc != "")
                    {
                        // Here the single-argument Istnieje and Wczytaj are used for the symbol,
                        // with no duplicate count.
                        if (khManager.Istnieje(wartosc))
                        {
                            kontrahent = khManager.Wczytaj(wartosc);
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh Symbol");
                    break;
                }
            case ObriRix.EGTRozpoznajKhWg.NIP:
                {
                    if (wartosc != null && wartosc != "")
                    {
                        if (khManager.IstniejeWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgNip))
                        {
                            kontrahent = khManager.WczytajKontrahentaWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgNip);
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh NIP");
                    break;
                }
            case ObriRix.EGTRozpoznajKhWg.Nazwa:
                {
                    if (wartosc != null && wartosc != "")
                    {
                        // Exact name match among address rows with adr_TypAdresu=1; two
                        // contractors with the same name cause the exception below.
                        string zapytanie = "SELECT kh_Id FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh_Id = adr_IdObiektu AND adr_TypAdresu=1 AND adr_Nazwa = '" + wartosc.Replace("'", "''") + "'";         //Płatnik
                        record.CursorLocation = CursorLocationEnum.adUseClient;
                        record.Open(zapytanie, GtConn);
                        liczbaLini = 0;
                        while (!record.EOF)
                        {
                            kontrahent?.Zamknij();
                            kontrahent = khManager.Wczytaj(record.Fields["kh_Id"].Value);
                            liczbaLini++;
                            record.MoveNext();
                        }
                        record.Close();
                        if (liczbaLini > 1)
                        {
                            kontrahent.Zamknij();
                            throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") o takiej nazwie");
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh Nazwa");
                    break;
                }
        }

        return kontrahent;
    }

    // -----------------------------------------------------------------

    static public int ZnajdzKontrahentaID(PreObjects.PreKontrahent preKontrahent, ObriRix.EGTRozpoznajKhWg klucz)
    {
        // Returns the kh_Id of the contractor matched on the chosen field, or -1 when none is
        // found. Street, symbol and name are read straight from SQL, so no contractor object stays
        // open. NIP loads a contractor only to read its Identyfikator and closes it at once. Empty
        // fields and multiple matches throw as in ZnajdzKontrahenta.
        InsERT.Kontrahent kontrahent = null;
        int identyfikator = -1;
        Recordset record = new Recordset();
        int liczbaLini = 0;
        string wartosc;

        switch (klucz)
        {

            case ObriRix.EGTRozpoznajKhWg.Ulica:
                {
                    wartosc = preKontrahent.Ulica;
                    if (wartosc != null && wartosc != "")
                    {
                        string zapytanie = "SELECT kh_Id FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh_Id = adr_IdObiektu AND adr_TypAdresu=1 AND adr_Ulica = '" + wartosc.Replace("'", "''") + "'";         //Płatnik
                        record.CursorLocation = CursorLocationEnum.adUseClient;
                        record.Open(zapytanie, GtConn);
                        liczbaLini = 0;
                        while (!record.EOF)
                        {
                            // The cast assumes kh_Id comes back as an int. After the loop
                            // identyfikator holds the last row's id, which is only returned when
                            // exactly one row matched.
                            identyfikator = (int)record.Fields["kh_Id"].Value;
                            liczbaLini++;
                            record.MoveNext();
                        }
                        record.Close();
                        if (liczbaLini > 1)
                        {
                            throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") z taką samą ulicą");
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh Ulica");
                    break;
                }

            case ObriRix.EGTRozpoznajKhWg.Symbol:
                {
                    wartosc = preKontrahent.Symbol;
                    if (wartosc != null && wartosc != "")
                    {
                        // Unlike ZnajdzKontrahenta, the symbol is matched by SQL on kh_Symbol, so
                        // duplicate symbols are counted and rejected here.
                        string zapytanie = "SELECT kh_Id FROM kh__Kontrahent WHERE kh_Symbol = '" + wartosc.Replace("'", "''") + "'";
                        record.CursorLocation = CursorLocationEnum.adUseClient;
                        record.Open(zapytanie, GtConn);
                        liczbaLini = 0;
                        while (!record.EOF)
                        {
                            identyfikator = (int)record.Fields["kh_Id"].Value;
                            liczbaLini++;
                            record.MoveNext();
                        }
                        record.Close();
                        if (liczbaLini > 1)
                        {
                            throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") z takim symbolem");
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh Symbol");
                    break;
                }
            case ObriRix.EGTRozpoznajKhWg.NIP:
                {
                    wartosc = preKontrahent.NIP;
                    if (wartosc != null && wartosc != "")
                    {
                        if (khManager.IstniejeWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgNip))
                        {
                            // The object is opened only to read Identyfikator and is closed on the
                            // next lines, so the caller never owns it.
                            kontrahent = khManager.WczytajKontrahentaWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgNip);
                            identyfikator = kontrahent.Identyfikator;
                            kontrahent.Zamknij();
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh NIP");
                    break;
                }
            case ObriRix.EGTRozpoznajKhWg.Nazwa:
                {
                    wartosc = preKontrahent.Nazwa;
                    if (wartosc != null && wartosc != "")
                    {
                        // Exact name match on address rows with adr_TypAdresu=1, with the same
                        // duplicate rejection as the street case.
                        string zapytanie = "SELECT kh_Id FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh_Id = adr_IdObiektu AND adr_TypAdresu=1 AND adr_Nazwa = '" + wartosc.Replace("'", "''") + "'";         //Płatnik
                        record.CursorLocation = CursorLocationEnum.adUseClient;
                        record.Open(zapytanie, GtConn);
                        liczbaLini = 0;
                        while (!record.EOF)
                        {
                            identyfikator = (int)record.Fields["kh_Id"].Value;
                            liczbaLini++;
                            record.MoveNext();
                        }
                        record.Close();
                        if (liczbaLini > 1)
                        {
                            throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") o takiej nazwie");
                        }
                    }
                    else
                        throw new SystemException("Puste pole Kh Nazwa");
                    break;
                }
        }

        return identyfikator;
    }

    // -----------------------------------------------------------------

    static public int ZnajdzKontrahentaID(string wartosc, ObriRix.EGTRozpoznajKhWg klucz, bool zwracajBlad = true)
    {
        // String-valued variant returning kh_Id or -1. With zwracajBlad false, a null or empty
        // wartosc returns -1 instead of throwing. Duplicate matches in the street and name cases
        // still throw whatever zwracajBlad is. PodajKontrahenta calls this with zwracajBlad false
        // for its NIP and symbol attempts.
        InsERT.Kontrahent kontrahent = null;
        int identyfikator = -1;
        Recordset record = new Recordset();
        int liczbaLini = 0;

        switch (klucz)
        {

            case ObriRix.EGTRozpoznajKhWg.Ulica:
                {                    
                    if (wartosc != null && wartosc != "")
                    {
                        // Exact street match on address rows with adr_TypAdresu=1; the last
                        // matching kh_Id is kept and rejected below if more than one row came
                        // back.
                        string zapytanie = "SELECT kh_Id FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh_Id = adr_IdObiektu AND adr_TypAdresu=1 AND adr_Ulica = '" + wartosc.Replace("'", "''") + "'";
                        record.CursorLocation = CursorLocationEnum.adUseClient;
                        record.Open(zapytanie, GtConn);
                        liczbaLini = 0;
                        while (!record.EOF)
                        {
                            identyfikator = (int)record.Fields["kh_Id"].Value;
                            liczbaLini++;
                            record.MoveNext();
                        }
                        record.Close();
                        if (liczbaLini > 1)
                        {
                            throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") z taką samą ulicą");
                        }
                    }
                    else if (zwracajBlad)
                        throw new SystemException("Puste pole Kh Ulica");
                    // With zwracajBlad false and an empty value, control reaches this break and
                    // the method returns -1.
                    break;
                }

            case ObriRix.EGTRozpoznajKhWg.Symbol:
                {
                    if (wartosc != null && wartosc != "")
                    {
                        // The symbol is checked and loaded explicitly by symbol, and the NIP
                        // branch below by NIP.
                        if (khManager.IstniejeWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgSymbolu))
                        {
                            kontrahent = khManager.WczytajKontrahentaWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgSymbolu);
                            identyfikator = kontrahent.Identyfikator;
                            kontrahent.Zamknij();
                        }
                    }
                    else if (zwracajBlad)
                        throw new SystemException("Puste pole Kh Symbol");
                    break;
                }
            case ObriRix.EGTRozpoznajKhWg.NIP:
                {
                    if (wartosc != null && wartosc != "")
                    {
                        // Manager lookup by NIP; the loaded contractor is closed right after its
                        // Identyfikator is read, and no duplicate count is made.
                        if (khManager.IstniejeWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgNip))
                        {
                            kontrahent = khManager.WczytajKontrahentaWg(wartosc, KontrahentParamWyszukEnum.gtaKontrahentWgNip);
                            identyfikator = kontrahent.Identyfikator;
                            kontrahent.Zamknij();
                        }
                    }
                    else if (zwracajBlad)
                        throw new SystemException("Puste pole Kh NIP");
                    break;
                }
            case ObriRix.EGTRozpoznajKhWg.Nazwa:
                {                    
                    if (wartosc != null && wartosc != "")
                    {
                        // Name match on address rows with adr_TypAdresu=1; more than one matching
                        // contractor throws even when zwracajBlad is false.
                        string zapytanie = "SELECT kh_Id FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh_Id = adr_IdObiektu AND adr_TypAdresu=1 AND adr_Nazwa = '" + wartosc.Replace("'", "''") + "'";         //Płatnik
                        record.CursorLocation = CursorLocationEnum.adUseClient;
                        record.Open(zapytanie, GtConn);
                        liczbaLini = 0;
                        while (!record.EOF)
                        {
                            identyfikator = (int)record.Fields["kh_Id"].Value;
                            liczbaLini++;
                            record.MoveNext();
                        }
                        record.Close();
                        if (liczbaLini > 1)
                        {
                            throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") o takiej nazwie");
                        }
                    }
                    else if (zwracajBlad)
                        throw new SystemException("Puste pole Kh Nazwa");
                    break;
                }
        }

        return identyfikator;
    }

    static public int ZnajdzKontrahentaID(string osiemOstatnichZnakowSymbolu)
    {
        // Finds the contractor whose kh_Symbol ends with the given text, using LIKE '%value'. The
        // length of the argument is not checked. For example, "12345" matches "AB12345" and
        // "12345" but not "123456". A null or empty argument returns -1 without querying, and two
        // or more matches throw.
        int identyfikator = -1;
        string wartosc = osiemOstatnichZnakowSymbolu;
        Recordset record = new Recordset();
        int liczbaLini = 0;

        if (wartosc != null && wartosc != "")
        {
            string zapytanie = "SELECT kh_Id FROM kh__Kontrahent WHERE kh_Symbol like '%" + wartosc.Replace("'", "''") + "'";
            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);
            liczbaLini = 0;
            while (!record.EOF)
            {
                identyfikator = (int)record.Fields["kh_Id"].Value;
                liczbaLini++;
                record.MoveNext();
            }
            record.Close();
            if (liczbaLini > 1)
            {
                throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") z taką samą końcowką numeru symbolu");
            }
        }
       
        return identyfikator;
    }

    static public int ZnajdzKontrahentaWgNrRachunku(string nrRachunku)
    {
        int identyfikator = -1;
        // A null nrRachunku throws at this Replace, because the check on the next lines only stops
        // an empty string. All spaces are removed first, so "12 3456 7890" is searched as
        // "1234567890".
        string wartosc = nrRachunku.Replace(" ", "").Trim();
        Recordset record = new Recordset();
        int liczbaLini = 0;

        if (wartosc != null && wartosc != "")
        {
            // Account rows with status 'U' are skipped, and the number must end with the value.
            // DISTINCT on rb_IdObiektu makes several matching accounts of one owner count once.
            // The owner id is returned as the contractor id.
            string zapytanie = "SELECT DISTINCT rb_IdObiektu FROM rb__RachBankowy WHERE rb_Status != 'U' AND rb_Numer like '%" + wartosc.Replace("'", "''") + "'";
            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);
            liczbaLini = 0;
            while (!record.EOF)
            {
                identyfikator = (int)record.Fields["rb_IdObiektu"].Value;
                liczbaLini++;
                record.MoveNext();
            }
            record.Close();
            if (liczbaLini > 1)
            {
                throw new SystemException("Istnieje kilka kontrahentów (" + liczbaLini + ") z takim nr Rachunku ");
            }
        }

        return identyfikator;
    }

    // -----------------------------------------------------------------    

    static public int PodajKontrahenta(ObriRix.PreEwidencjaVat preEwidVat, bool zwracajBlad)
    {
        // Resolves a contractor id for a VAT entry. It tries the NIP as a NIP, then the NIP as a
        // symbol, and otherwise creates a contractor from the entry's data and returns the new id.
        // With zwracajBlad false, any failure, including an empty NIP or a failed add, returns
        // idKH, which is -1 or the lookup result, instead of throwing.
        int idKH = -1;

        try
        {
            if (!string.IsNullOrWhiteSpace(preEwidVat.NIP))
            {
                // zwracajBlad: false keeps the inner lookups from throwing on empty input. These
                // NIP and symbol branches use manager lookups, so duplicates do not throw there
                // either.
                idKH = ZnajdzKontrahentaID(preEwidVat.NIP, ObriRix.EGTRozpoznajKhWg.NIP, zwracajBlad: false);

                // An id of 0 is treated like -1, so both lead to the symbol fallback and, if still
                // not found, to creating a new contractor.
                if (idKH < 1)
                {
                    idKH = ZnajdzKontrahentaID(preEwidVat.NIP, ObriRix.EGTRozpoznajKhWg.Symbol, zwracajBlad: false);
                }

                if (idKH > 0)
                {
                    return idKH;
                }
                else
                {
                    //Dokument oraz VAT nie ma powiązanego kontrahenta apliku
                    //Dodaj nowego kontrahenta na podstawie danych z Documentu
                    // Dodaj na podstawie danych z dokumentu
                    PreObjects.PreKontrahent nowyKontrahent = new PreObjects.PreKontrahent();
                    // The NIP also becomes the symbol, so a later call for the same NIP can find
                    // this contractor through the symbol fallback above.
                    nowyKontrahent.Symbol = preEwidVat.NIP;
                    nowyKontrahent.NIP = preEwidVat.NIP;
                    nowyKontrahent.Nazwa = preEwidVat.Nazwa;
                    // Null address fields are turned into empty strings. Kraj in particular must
                    // not be null, because DodajKontrahenta calls ToLower on it. Nazwa is copied
                    // as is, and a blank Nazwa makes DodajKontrahenta throw for a company.
                    nowyKontrahent.KodPocztowy = (preEwidVat.KodPocztowy == null) ? "" : preEwidVat.KodPocztowy;
                    nowyKontrahent.Kraj = (preEwidVat.Panstwo == null) ? "" : preEwidVat.Panstwo;
                    nowyKontrahent.Ulica = (preEwidVat.Ulica == null) ? "" : preEwidVat.Ulica;
                    nowyKontrahent.NrDomu = (preEwidVat.NrDomu == null) ? "" : preEwidVat.NrDomu;
                    nowyKontrahent.Miejscowosc = (preEwidVat.Miejscowosc == null) ? "" : preEwidVat.Miejscowosc;
                    
                    try
                    {
                        idKH = DodajKontrahenta(nowyKontrahent);
                    }
                    catch (Exception exc)
                    {
                        // Only the inner message is kept in the new exception. The outer catch
                        // then either rethrows it or returns idKH, which still holds the failed
                        // lookup result.
                        throw new Exception("Błąd podczas dodawania kontrahenta: " + exc.Message);
                    }

                    return idKH;
                }
            }
            else
                throw new Exception("Puste pole NIP");
        }
        catch (Exception exc)
        {
            // Both the "Puste pole NIP" exception thrown above and any failure from lookup or add
            // end up here. zwracajBlad alone decides whether they reach the caller.
            if (zwracajBlad)
                throw exc;
            else
                return idKH;
        }        
    }

    // -----------------------------------------------------------------

    static public List<string> ZnajdzKontrahentowWgNrRachunku(string nrRachunku)
    {
        // Returns the symbols of every contractor with an account whose number contains the value
        // anywhere, using LIKE '%value%'. This differs from the suffix match in
        // ZnajdzKontrahentaWgNrRachunku. No duplicate check is made, and an empty list means no
        // match or empty input. DISTINCT covers id, symbol and number together, so one contractor
        // with two matching accounts appears twice.
        List<string> symbole = new List<string>();
        
        string wartosc = nrRachunku.Replace(" ", "").Trim();
        Recordset record = new Recordset();
        int liczbaLini = 0;

        if (wartosc != null && wartosc != "")
        {
            string zapytanie = $@"SELECT DISTINCT r.rb_IdObiektu,  k.kh_Symbol, r.rb_Numer FROM rb__RachBankowy r 
                                JOIN kh__Kontrahent k ON(r.rb_IdObiektu= k.kh_Id)
                                WHERE r. rb_Status != 'U' AND r.rb_Numer like '%{wartosc.Replace("'", "''")}%'";

            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);
            liczbaLini = 0;
            while (!record.EOF)
            {
                // ToString on the field value turns a database NULL symbol into an empty string
                // instead of throwing.
                symbole.Add(record.Fields["kh_Symbol"].Value.ToString());
                liczbaLini++;
                record.MoveNext();
            }
            record.Close(); 
        }

        return symbole;
    }

    static public bool AktualizujKontrahenta(PreObjects.PreKontrahent preKontrahent, int idKh)
    {
        // Overwrites an existing contractor with the values of preKontrahent. It returns true when
        // Zapisz succeeds, returns false with the message added to the warnings when Zapisz fails,
        // and throws when no contractor has this id. Unlike DodajKontrahenta, empty address, email
        // and symbol values are written over the stored ones.
        preKontrahent.PrzygotujDoZapisuDlaSGT();
        warningiDodawaniaKh = null;

        bool zapisano;
        InsERT.Kontrahent kontrahent;
        if (khManager.Istnieje(idKh))
        {
            kontrahent = khManager.Wczytaj(idKh);

            kontrahent.Symbol = preKontrahent.Symbol;            

            // A contractor becomes a person only when NIP is exactly "" and the surname is not "";
            // every other combination takes the company branch and writes name, NIP and full name.
            if (preKontrahent.NIP == "" && preKontrahent.OsobaNazwisko != "")
            {
                kontrahent.Osoba = true;
                kontrahent.OsobaNazwisko = preKontrahent.OsobaNazwisko;
                kontrahent.OsobaImie = preKontrahent.OsobaImie;
            }
            else
            {
                kontrahent.Osoba = false;
                kontrahent.Nazwa = preKontrahent.Nazwa;
                kontrahent.NIP = preKontrahent.NIP;

                kontrahent.NazwaPelna = preKontrahent.NazwaPelna;
            }           

            // If one setter throws, the remaining assignments in this block are skipped and only
            // its message is recorded. The save below still runs with the fields set so far.
            try
            {
                kontrahent.Ulica = preKontrahent.Ulica;
                kontrahent.NrDomu = preKontrahent.NrDomu;
                kontrahent.NrLokalu = preKontrahent.NrLokalu;
                kontrahent.KodPocztowy = preKontrahent.KodPocztowy;
                kontrahent.Miejscowosc = preKontrahent.Miejscowosc;

                if (preKontrahent.Telefon != "")
                {
                    kontrahent.Telefony.Dodaj(preKontrahent.Telefon);
                }
                kontrahent.Email = preKontrahent.Email;
            }
            catch (Exception e) { warningiDodawaniaKh += e.Message; }

            try
            {
                // Zamknij follows a successful save here. If Zapisz throws, the catch closes the
                // object instead and ignores any error from closing.
                kontrahent.Zapisz();
                kontrahent.Zamknij();
                zapisano = true;
            }
            catch (Exception e)
            {
                zapisano = false;
                warningiDodawaniaKh += e.Message;
                try { kontrahent.Zamknij(); } catch { }
            }
          
        }
        else
        {
            throw new Exception("Błąd aktualizacji kontrahenta - Nie ma kontrahenta o takim ID");
        }

        return zapisano;
    }
    // -----------------------------------------------------------------

    static public int DodajKontrahenta(PreObjects.PreKontrahent preKontrahent)
    {
        // Creates a new supplier-and-recipient contractor from preKontrahent, sets only the
        // non-blank optional fields, resolves the country, assigns analytics, saves it and returns
        // its new Identyfikator. Every failure is passed on to the caller and nothing is saved.
        // The finally block always closes the object, whatever happened.
        int idKh = -1;
        preKontrahent.PrzygotujDoZapisuDlaSGT();
        warningiDodawaniaKh = null;

        InsERT.Kontrahent kontrahent = khManager.DodajKontrahenta();
        try
        {
            kontrahent.Typ = KontrahentTypEnum.gtaKontrahentTypDostOdb;
            
            // An empty symbol is left unset here, so the new record keeps whatever symbol it
            // started with.
            if (preKontrahent.Symbol != "")
                kontrahent.Symbol = preKontrahent.Symbol;

            // The person rule matches AktualizujKontrahenta. A company also needs a non-blank
            // Nazwa, and without one the add stops before Zapisz.
            if (preKontrahent.NIP == "" && preKontrahent.OsobaNazwisko != "")
            {
                kontrahent.Osoba = true;
                kontrahent.OsobaNazwisko = preKontrahent.OsobaNazwisko;
                kontrahent.OsobaImie = preKontrahent.OsobaImie;
            }
            else
            {
                kontrahent.Osoba = false;
                kontrahent.NIP = preKontrahent.NIP;
                
                if(!string.IsNullOrWhiteSpace(preKontrahent.Nazwa))
                    kontrahent.Nazwa = preKontrahent.Nazwa;
                else
                    throw new Exception("Nazwa kontrahenta nie może być pusta");

                if(!string.IsNullOrWhiteSpace(preKontrahent.NazwaPelna))
                    kontrahent.NazwaPelna = preKontrahent.NazwaPelna;
            }          

            // As in the update, a failing setter stops only this block: its message goes to the
            // warnings and the add goes on to the country and save steps.
            try
            {
                if(!string.IsNullOrWhiteSpace(preKontrahent.Ulica))
                    kontrahent.Ulica = preKontrahent.Ulica;
                if(!string.IsNullOrWhiteSpace(preKontrahent.NrDomu))
                    kontrahent.NrDomu = preKontrahent.NrDomu;
                if(!string.IsNullOrWhiteSpace(preKontrahent.NrLokalu))
                    kontrahent.NrLokalu = preKontrahent.NrLokalu;
                if(!string.IsNullOrWhiteSpace(preKontrahent.KodPocztowy))
                    kontrahent.KodPocztowy = preKontrahent.KodPocztowy;
                if(!string.IsNullOrWhiteSpace(preKontrahent.Miejscowosc))
               {
                    kontrahent.Miejscowosc = preKontrahent.Miejscowosc;
                }
                if(!string.IsNullOrWhiteSpace(preKontrahent.Telefon))
                    kontrahent.Telefony.Dodaj(preKontrahent.Telefon);
                if(!string.IsNullOrWhiteSpace(preKontrahent.Email))
                    kontrahent.Email = preKontrahent.Email;
            }
            catch (Exception e) { warningiDodawaniaKh += e.Message; }

            // A null Kraj throws here and aborts the add; PodajKontrahenta passes "" instead of
            // null for this reason.
            string wartoscPlik = preKontrahent.Kraj.ToLower();
            // Empty input and these Polish spellings, in any case, leave the country at whatever the
            // new record defaults to.
            if (!string.IsNullOrWhiteSpace(wartoscPlik) && wartoscPlik != "polska" && wartoscPlik != "pl" && wartoscPlik != "poland" && wartoscPlik != "pl-pl")
            {
                // The name or EU code from the table is compared in lower case with the input.
                // A value that is not found aborts the whole add.
                var panstwo = PobierzPanstwa().Where(p => p.Nazwa.ToLower() == wartoscPlik || p.KodUE.ToLower() == wartoscPlik).FirstOrDefault();
                if (panstwo != null)
                {
                    // For example, "de" matching a country whose KodUE is "DE" sets Panstwo to
                    // that row's ID and PodatnikVatUE to its membership flag.
                    kontrahent.Panstwo = panstwo.ID;
                    kontrahent.PodatnikVatUE = panstwo.CzlonekEU;
                }
                else
                    throw new Exception("Nie znaleziono Państwa o nazwie lub kodzie: " + preKontrahent.Kraj);
            }
            
            // AnalitykaNadaj runs on the unsaved record before Zapisz. idKh changes from -1 only
            // after Zapisz returns.
            kontrahent.AnalitykaNadaj();
            kontrahent.Zapisz();

            idKh = kontrahent.Identyfikator;
        }
        catch (Exception exc)
        {
            throw exc;
        }
        finally
        {
            // Errors from closing are swallowed here, so they never replace the caller's exception
            // or the returned id.
            try { kontrahent.Zamknij(); } catch { }
        }

        return idKh;
    }   

    // -----------------------------------------------------------------

    static public string GetWarningiDodawaniaKh()
    {
        return warningiDodawaniaKh;
    }
   
    // -----------------------------------------------------------------

    static public int IdKontrahentaNaFsZUwaga(string WartoscUwagiNaFs, DateTime DataFs, decimal KwotaFs, int zakresDni = 1)
    {
        // Returns the recipient id of a document whose dok_Uwagi contains the given text, issued
        // within zakresDni days either side of DataFs, whose gross value equals KwotaFs. With the
        // default of 1, a date 10 days into a month searches from day 9 to day 11. Empty text, no
        // documents, or no matching amount each throw a SystemException.
        List<int> listaIdKhZGodnymNumeremPK = new List<int>();
        List<decimal> listaKwotZGodnymNumeremPK = new List<decimal>();
        int idKh = -1;
        Recordset record = new Recordset();
        int liczbaLini = 0;

        DateTime DataFs_Od = DataFs.AddDays(-zakresDni);
        DateTime DataFs_Do = DataFs.AddDays(zakresDni);


        if (WartoscUwagiNaFs != null && WartoscUwagiNaFs != "")
        {
            // The date bounds are built with ToShortDateString, whose format follows the current
            // culture, and are sent as string literals. The remark text is matched as a substring.
            string zapytanie = "SELECT dok_OdbiorcaId, dok_WartBrutto FROM dok__Dokument WHERE dok_Uwagi like '%" + WartoscUwagiNaFs.Replace("'", "''") + "%' and dok_DataWyst >= '" + DataFs_Od.ToShortDateString() + "' and dok_DataWyst <= '" + DataFs_Do.ToShortDateString() + "'";
            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);
            liczbaLini = 0;
            while (!record.EOF)
            {
                // A document with no recipient is recorded as -1, so a matching amount on such a
                // document returns -1 rather than throwing.
                listaIdKhZGodnymNumeremPK.Add(record.Fields["dok_OdbiorcaId"].Value as int? ?? -1);
                listaKwotZGodnymNumeremPK.Add((decimal)record.Fields["dok_WartBrutto"].Value);
                liczbaLini++;
                record.MoveNext();
            }
            record.Close();
            
            if (liczbaLini > 0)
            {
                // Decimal equality ignores scale, so 100.00 equals 100. The first matching
                // document in result order wins, even when later documents have the same amount.
                var indexKwoty = listaKwotZGodnymNumeremPK.FindIndex(w => w == KwotaFs);
                if (indexKwoty > -1)
                    return listaIdKhZGodnymNumeremPK[indexKwoty];
                else
                    throw new SystemException("Znaleziono dokumenty(" + liczbaLini + "), ale na żadnym nie zgadza się wartość płatności.");
            }
            else if (liczbaLini == 0)
            {
                throw new SystemException("Nie znaleziono faktury z uwagą \"" + WartoscUwagiNaFs + "\" w przedziale czasowym " + DataFs_Od.ToShortDateString() + "-" + DataFs_Do.ToShortDateString() + "");
            }
        }
        else
            throw new SystemException("Puste pole \"Wartość z pola Uwagi na FS\"");

        return idKh;
    }

    // -----------------------------------------------------------------

    static public bool DodajAdresDoKlienta(int idKh, PreObjects.PreKontrahent preKontrahent)
    {
        // This local khManager hides the static one and is read from rewizor on every call. The
        // method never returns false: it returns true after a successful save or throws, both for
        // an unknown id and for a save failure.
        InsERT.KontrahenciManager khManager = rewizor.KontrahenciManager;
        InsERT.Kontrahent kontrh = null;
        bool zapisano;
        if (khManager.Istnieje(idKh))
        {
            kontrh = khManager.Wczytaj(idKh);

            // The delivery name is the company name, or "first last" when Nazwa is exactly "". A
            // first name "A" and surname "B" give "A B".
            if (preKontrahent.Nazwa != "")
                kontrh.AdrDostNazwa = preKontrahent.Nazwa;
            else
                kontrh.AdrDostNazwa = preKontrahent.OsobaImie + " " + preKontrahent.OsobaNazwisko;

            kontrh.AdrDostUlica = preKontrahent.Ulica;
            kontrh.AdrDostNrDomu = preKontrahent.NrDomu;
            kontrh.AdrDostNrLokalu = preKontrahent.NrLokalu;
            kontrh.AdrDostKodPocztowy = preKontrahent.KodPocztowy;
            kontrh.AdrDostMiejscowosc = preKontrahent.Miejscowosc;
            // Sets the delivery-address flag to true so the address fields above are kept as the
            // active delivery address.
            kontrh.AdresDostawy = true;

            try
            {
                kontrh.Zapisz();
                kontrh.Zamknij();
                zapisano = true;
            }
            catch (Exception e) 
            { 
                // A save failure is rethrown with only its message, after the partner is closed.
                try { kontrh.Zamknij(); } catch { }
                throw new Exception("Błąd dodawania adresu dostawy: " + e.Message); 
            }
        }
        else
        {
            throw new Exception("Nie ma kontrahenta o takim ID");
        }

        return zapisano;
    }    

    // -----------------------------------------------------------------

    static public string GetWarningiDodawaniaTw()
    {
        return warningiDodawaniaTw;
    }

    // -----------------------------------------------------------------

    static public void ZamknijPolaczenia()
    {
        // Only the references are cleared and the connection is not closed. finManager, dkrManager
        // and khManager keep their values, and GtConn stays null until UstawHelper is called
        // again.
        rewizor = null;
        GtConn = null;
    }

    static public int Dokumenty_ZnajdzWgNrOryg(string numer_oryginalny)
    {
        // Returns the dok_Id of a document with exactly this original full number, or -1. Any
        // exception, including a null argument or a failed query, is swallowed, so -1 does not
        // tell a failure apart from no match.
        int idDok = -1;
        
        try
        {
            numer_oryginalny = numer_oryginalny.Replace("'", "''");
            Recordset record = new Recordset();
            string zapytanie = "SELECT dok_Id FROM dok__Dokument WHERE dok_NrPelnyOryg = '" + numer_oryginalny + "'";

            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);

            // The loop body runs at most once because of the break, so only the first row is read.
            // There is no ORDER BY, so with duplicates the server's row order decides which id is
            // returned.
            while (!record.EOF)
            {
                idDok = (int)record.Fields["dok_Id"].Value;
                break;
            }

            record.Close();
        }
        catch (Exception)
        { }

        return idDok;
    }
    
    static public List<Rachunek> PobierzRachunkiPodmiotu()
    {
        // Lists the bank accounts with rb_TypObiektu = 0 in the order the server returns them.
        // Exceptions from the query or casts are passed on to the caller.
        List<Rachunek> rachunki = new List<Rachunek>();

        Recordset record = new Recordset();
        string zapytanie = @"SELECT rb_Id, rb_Nazwa, rb_IdWaluty, rb_Podstawowy FROM rb__RachBankowy WHERE rb_TypObiektu = 0";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            // With as string, Waluta becomes null whenever the field value is not a string,
            // including a database NULL.
            rachunki.Add(new Rachunek((int)record.Fields["rb_Id"].Value, record.Fields["rb_Nazwa"].Value.ToString(), (bool)record.Fields["rb_Podstawowy"].Value) { Waluta = record.Fields["rb_IdWaluty"].Value as string });
            record.MoveNext();
        }

        record.Close();

        return rachunki;
    }

    static public List<int> PobierzIdRozrachunku(int idKontrahenta, decimal kwota)
    {
        // Lists rows with nzf_Typ = 39 and nzf_Splata = 0 whose value equals kwota exactly, oldest
        // first by nzf_Data. The result is an empty list when none match.
        List<int> idRozrachunku = new List<int>();
        Recordset record = new Recordset();
        // decimal.ToString follows the current culture, so the comma is replaced to give a SQL
        // numeric literal: 123,45 becomes 123.45. The default format has no group separators, so
        // no other character needs replacing.
        string zapytanie = "SELECT nzf_Id FROM nz__Finanse WHERE nzf_IdObiektu = " + idKontrahenta + " AND nzf_Typ = 39 AND nzf_Splata = 0 AND nzf_Wartosc = " + kwota.ToString().Replace(",",".") + " ORDER BY nzf_Data";
        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);
        int id = -1;
        while (!record.EOF)
        {
            id = (int)record.Fields["nzf_Id"].Value;
            idRozrachunku.Add(id);
            record.MoveNext();
        }
        record.Close();
        return idRozrachunku;
    }

    static public List<int> PobierzIdRozrachunku(int idKontrahenta)
    {
        List<int> idRozrachunku = new List<int>();
        Recordset record = new Recordset();
        // Same filters but any positive value; rows are sorted by nzf_Zrodlo first and then by
        // date.
        string zapytanie = "SELECT nzf_Id FROM nz__Finanse WHERE nzf_IdObiektu = " + idKontrahenta + " AND nzf_Typ = 39 AND nzf_Splata = 0 AND nzf_Wartosc > 0 ORDER BY nzf_Zrodlo, nzf_Data";
        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);
        int id = -1;
        while (!record.EOF)
        {
            id = (int)record.Fields["nzf_Id"].Value;
            idRozrachunku.Add(id);
            record.MoveNext();
        }
        record.Close();
        return idRozrachunku;
    }

    static public int PobierzIdRejestruKsiegowego(string symbol)
    {
        // Returns the rks_Id of the register with this symbol, or -1 when there is none or on any
        // error. The symbol is upper-cased first, so "abc" is searched as "ABC".
        int idRKS = -1;
        try
        {
            symbol = symbol.Replace("'", "''").ToUpper();
            Recordset record = new Recordset();
            string zapytanie = "SELECT rks_Id FROM sl_RejestrKsiegowy WHERE rks_Symbol = '" + symbol + "'";

            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);

            while (!record.EOF)
            {
                idRKS = (int)record.Fields["rks_Id"].Value;
                break;
            }

            record.Close();
        }
        catch (Exception)
        { }

        return idRKS;
    }
    static public int PobierzIdDekretu(string dokumentZrodlowy)
    {
        // Returns the dkr_Id of the first document whose source document equals the argument
        // exactly, or -1 when there is none or on any swallowed error.
        int idDek = -1;

        try
        {
            dokumentZrodlowy = dokumentZrodlowy.Replace("'", "''");
            Recordset record = new Recordset();
            string zapytanie = "SELECT dkr_Id FROM dkr__Dokument WHERE dkr_DokumentZrodlowy = '" + dokumentZrodlowy + "'";

            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);

            while (!record.EOF)
            {
                idDek = (int)record.Fields["dkr_Id"].Value;
                break;
            }

            record.Close();
        }
        catch (Exception)
        { }

        return idDek;
    }
    
    static public int PobierzIdCechy(string nazwa)
    {
        // Returns the ctw_Id of the first feature with exactly this name, or -1; any exception,
        // such as a null name, also yields -1.
        int idCTW = -1;

        try
        {
            nazwa = nazwa.Replace("'", "''");
            Recordset record = new Recordset();
            string zapytanie = "SELECT ctw_Id FROM sl_CechaTw WHERE ctw_Nazwa = '" + nazwa + "'";

            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);

            while (!record.EOF)
            {
                idCTW = (int)record.Fields["ctw_Id"].Value;
                break;
            }

            record.Close();
        }
        catch (Exception)
        { }

        return idCTW;
    }
    
    static public int PobierzIdGrupy(string nazwa)
    {
        // Returns the grt_Id of the first goods group with exactly this name, or -1 when missing
        // or on error.
        int idGrupy = -1;

        try
        {
            nazwa = nazwa.Replace("'", "''");
            Recordset record = new Recordset();
            string zapytanie = "SELECT grt_Id FROM sl_GrupaTw WHERE grt_Nazwa = '" + nazwa + "'";

            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);

            while (!record.EOF)
            {
                idGrupy = (int)record.Fields["grt_Id"].Value;
                break;
            }

            record.Close();
        }
        catch (Exception)
        { }

        return idGrupy;
    }
    
    static public int PobierzIdTowaru(string opisTowaru)
    {
        // Matches tw_Nazwa exactly and returns the first tw_Id found, or -1 when missing or on
        // error.
        int idTowaru = -1;

        try
        {
            opisTowaru = opisTowaru.Replace("'", "''");
            Recordset record = new Recordset();
            string zapytanie = "SELECT tw_Id FROM tw__Towar WHERE tw_Nazwa = '" + opisTowaru + "'";

            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);

            while (!record.EOF)
            {
                idTowaru = (int)record.Fields["tw_Id"].Value;
                break;
            }

            record.Close();
        }
        catch (Exception)
        { }

        return idTowaru;
    }

    static public int PobierzIdStawkiVAT(string symbol)
    {
        // Returns the first vat_Id with exactly this symbol, or -1 when missing or on any
        // swallowed error.
        int idStawkiVAT = -1;
        try
        {
            symbol = symbol.Replace("'", "''");
            Recordset record = new Recordset();
            string zapytanie = "SELECT vat_Id FROM sl_StawkaVAT WHERE vat_Symbol = '" + symbol + "'";

            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);

            while (!record.EOF)
            {
                idStawkiVAT = (int)record.Fields["vat_Id"].Value;
                break;
            }

            record.Close();
        }
        catch (Exception)
        { }

        return idStawkiVAT;
    }

    static public bool SzukajWpisEwidencjiVat(string numerDokumentu, DateTime miesiac, string nip, int rodzaj)
    {
        // Reports whether a VAT register entry exists with this document number, rodzaj,
        // contractor NIP, and entry date in the same month and year as miesiac; the day of miesiac
        // is ignored. Unlike the ID readers above, exceptions are not caught, so a null number or
        // NIP throws at Trim.
        int id = -1;     

        numerDokumentu = numerDokumentu.Trim();
        // Spaces and hyphens are stripped, so "12-34 56" is compared as "123456"; ev_NIPKh must
        // therefore be stored in that plain form to match.
        nip = nip.Trim().Replace(" ", "").Replace("-", "");

        Recordset record = new Recordset();
        
        // miesiac is sent in the fixed yyyy-MM-dd format, so this comparison does not depend on
        // the current culture.
        string zapytanie = "SELECT ev_Id FROM vat__EwidVAT WHERE ev_NrDokumentu = '" + numerDokumentu.Replace("'", "''") + "' AND ev_Rodzaj= " +rodzaj + " AND MONTH('"+ miesiac.ToString("yyyy-MM-dd") + "')=MONTH(ev_DataWpisu) AND YEAR('"+ miesiac.ToString("yyyy-MM-dd") +"')=YEAR(ev_DataWpisu) AND ev_NIPKh='" + nip.Replace("'", "''") + "'";      

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            id = (int)record.Fields["ev_Id"].Value;
            break;
        }

        record.Close();

        // Any row found gives an id above 0 in practice, so true means at least one matching
        // entry.
        return id > 0 ? true : false;
    }

    static public decimal PobierzKursSredniZDnia(DateTime dzien, string symbol)
    {
        // Returns the average rate for the currency symbol on the given day, or 0 when no rate
        // exists or any error occurs. A 0 result therefore also covers parse and query failures.
        decimal kurs = 0;
        try
        {
            Recordset record = new Recordset();
            // dzien.ToString() uses the current culture and includes the time of day, so the
            // stored wk_Data must compare equal to that text.
            string zapytanie = "SELECT wk_Sredni FROM sl_WalutaKurs WHERE wk_Data = '" + dzien.ToString() + "' AND wk_Symbol = '" + symbol.Replace("'", "''") + "'";

            record.CursorLocation = CursorLocationEnum.adUseClient;
            record.Open(zapytanie, GtConn);

            while (!record.EOF)
            {
                // The value is turned into text and parsed with the current culture's number
                // format.
                kurs = decimal.Parse(record.Fields["wk_Sredni"].Value.ToString());
                break;
            }

            record.Close();
        }
        catch (Exception)
        { }

        return kurs;
    }
    static public bool CzyPoprawnyNIP(string nip)
    {
        // Returns true only when the NIP, with hyphens removed, equals the entity's own NIP with
        // hyphens removed, or equals "demo". "12-34" matches a stored "1234". A null rewizor or
        // any exception, such as a null nip, gives false.
        if(rewizor != null)
        {
            try
            {
                string nipPodmiotu = rewizor.DanePodmiotu.NIP.Replace("-", string.Empty);
                nip = nip.Replace("-", string.Empty);

                if (nipPodmiotu.Equals(nip) || nip.Equals("demo"))
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        else
            return false;
    }

    public static List<FormaPlatnosci> PobierzFormyPlatnosci()
    {
        // Lists payment forms with fp_Typ = 0 as id, name and term; fp_Termin must be a non-null
        // int for the cast.
        List<FormaPlatnosci> formyPlatnosci = new List<FormaPlatnosci>();

        Recordset record = new Recordset();
        string zapytanie = @"SELECT fp_Id, fp_Nazwa, fp_Termin FROM sl_FormaPlatnosci WHERE fp_Typ = 0";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            formyPlatnosci.Add(new FormaPlatnosci((int)record.Fields["fp_Id"].Value, record.Fields["fp_Nazwa"].Value.ToString(), (int)record.Fields["fp_Termin"].Value));
            record.MoveNext();
        }

        record.Close();

        return formyPlatnosci;
    }

    public static List<int> PobierzListeKont(int idRokuObrotowego)
    {
        // Only ko_Id is kept, although number and name are selected too; the list covers every
        // account of the given fiscal year.
        List<int> listaKont = new List<int>();

        Recordset record = new Recordset();
        string zapytanie = @"SELECT ko_Id, ko_Nr, ko_Nazwa FROM pk_PlanKont WHERE ko_IdRokuObrotowego = " + idRokuObrotowego;

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            listaKont.Add((int)record.Fields["ko_Id"].Value);
            record.MoveNext();
        }

        record.Close();

        return listaKont;
    }

    public static List<ObriRix.PlanKontPozycja> PobierzListeKont_PelnyObj(int idRokuObrotowego)
    {
        List<ObriRix.PlanKontPozycja> listaKont = new List<ObriRix.PlanKontPozycja>();

        Recordset record = new Recordset();
        string zapytanie = @"SELECT ko_Id, ko_Nr, ko_Nazwa, ko_Bilansowe, ko_Wynikowe, ko_Pozabilansowe, ko_Rozrachunkowe, ko_Kartotekowe, ko_IdKartoteki FROM pk_PlanKont WHERE ko_IdRokuObrotowego = " + idRokuObrotowego;

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            // IdKartoteki uses as int?, so a database NULL becomes null. The other flags are cast
            // directly and need non-null values.
            ObriRix.PlanKontPozycja pozPK = new ObriRix.PlanKontPozycja()
            {
                Id = (int)record.Fields["ko_Id"].Value,
                IdRokuObrotowego = idRokuObrotowego,
                Numer = record.Fields["ko_Nr"].Value.ToString(),
                Nazwa = record.Fields["ko_Nazwa"].Value.ToString(),
                Bilansowe = (bool)record.Fields["ko_Bilansowe"].Value,
                Wynikowe = (bool)record.Fields["ko_Wynikowe"].Value,
                Pozabilansowe = (bool)record.Fields["ko_Pozabilansowe"].Value,
                Rozrachunkowe = (bool)record.Fields["ko_Rozrachunkowe"].Value,
                Kartotekowe = (bool)record.Fields["ko_Kartotekowe"].Value,
                IdKartoteki = record.Fields["ko_IdKartoteki"].Value as int?,
            };

            listaKont.Add(pozPK);

            record.MoveNext();
        }

        record.Close();

        return listaKont;
    }

    public static List<KategoriaDokumentu> PobierzKategorieDokumentow()
    {
        List<KategoriaDokumentu> listaKategorii = new List<KategoriaDokumentu>();

        Recordset record = new Recordset();
        // Reads every category with no filter and no ordering.
        string zapytanie = @"SELECT kat_Id, kat_Nazwa FROM sl_Kategoria";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            listaKategorii.Add(new KategoriaDokumentu((int)record.Fields["kat_Id"].Value, record.Fields["kat_Nazwa"].Value.ToString()));
            record.MoveNext();
        }

        record.Close();

        return listaKategorii;
    }

    public static List<ObriRix.PreRokObrotowy> PobierzRokiObrotowe()
    {
        List<ObriRix.PreRokObrotowy> listaRokow = new List<ObriRix.PreRokObrotowy>();

        Recordset record = new Recordset();
        // Years are returned in robr_Symbol order, with the symbol passed before the id to the
        // constructor.
        string zapytanie = @"SELECT robr_Id, robr_Symbol FROM pd_RokObrotowy ORDER BY robr_Symbol";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            listaRokow.Add(new ObriRix.PreRokObrotowy(record.Fields["robr_Symbol"].Value.ToString(), (int)record.Fields["robr_Id"].Value));

            record.MoveNext();
        }

        record.Close();

        return listaRokow;
    }

    public static List<Magazyn> PobierzMagazyny()
    {
        List<Magazyn> listaMagazynow = new List<Magazyn>();

        Recordset record = new Recordset();
        // Note the argument order: symbol first, then id.
        string zapytanie = @"SELECT mag_Id, mag_Symbol FROM sl_Magazyn";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn); 

        while (!record.EOF)
        {
            listaMagazynow.Add(new Magazyn(record.Fields["mag_Symbol"].Value.ToString(), (int)record.Fields["mag_Id"].Value));
            record.MoveNext();
        }

        record.Close();

        return listaMagazynow;
    }

    public static List<ObriRix.StawkaVAT> PobierzStawkiVAT()
    {
        List<ObriRix.StawkaVAT> stawkiVAT = new List<ObriRix.StawkaVAT>();

        Recordset record = new Recordset();
        string zapytanie = @"SELECT vat_Id, vat_nazwa, vat_Symbol, vat_Stawka FROM sl_StawkaVAT";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn); 

        while (!record.EOF)
        {
            // Every VAT rate is returned; vat_Stawka must be a non-null decimal for the cast.
            stawkiVAT.Add(new ObriRix.StawkaVAT() { Id = (int)record.Fields["vat_Id"].Value, Nazwa  = record.Fields["vat_nazwa"].Value.ToString(), Stawka = (decimal)record.Fields["vat_Stawka"].Value, Symbol = record.Fields["vat_Symbol"].Value.ToString()});
            record.MoveNext();
        }

        record.Close();

        return stawkiVAT;
    }

    public static List<ObriRix.TypEwidencjiVAT> PobierzTypyEwidencjiVAT()
    {
        List<ObriRix.TypEwidencjiVAT> rodzajeEwidVAT = new List<ObriRix.TypEwidencjiVAT>();

        Recordset record = new Recordset();
        // Sorted by te_Pozycja, although that column is not copied into the result objects.
        string zapytanie = @"SELECT te_Id, te_Pozycja, te_Nazwa, te_Opis, te_Rodzaj  FROM sl_TypEwidVAT ORDER BY te_Pozycja";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            rodzajeEwidVAT.Add(new ObriRix.TypEwidencjiVAT() { Id = (int)record.Fields["te_Id"].Value, Nazwa = record.Fields["te_Nazwa"].Value.ToString(), Opis = record.Fields["te_Opis"].Value.ToString(), Rodzaj = (int)record.Fields["te_Rodzaj"].Value });
            record.MoveNext();
        }

        record.Close();

        return rodzajeEwidVAT;
    }

    public static List<ObriRix.Panstwo> PobierzPanstwa()
    {
        List<ObriRix.Panstwo> panstwa = new List<ObriRix.Panstwo>();

        Recordset record = new Recordset();
        string zapytanie = @"SELECT pa_Id, pa_Nazwa, pa_KodPanstwaUE, pa_CzlonekUE, pa_KodPanstwaISO FROM sl_Panstwo";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            
            ObriRix.Panstwo p = new ObriRix.Panstwo();
            p.ID = (int)record.Fields["pa_Id"].Value;
            p.Nazwa = record.Fields["pa_Nazwa"].Value.ToString();
            p.KodUE = record.Fields["pa_KodPanstwaUE"].Value.ToString();
            p.CzlonekEU = (bool)record.Fields["pa_CzlonekUE"].Value;

            string kod = record.Fields["pa_KodPanstwaISO"].Value.ToString();
            
            // When the EU code is blank, the ISO code is used in its place. This lets
            // DodajKontrahenta match such countries by their ISO code.
            if(string.IsNullOrWhiteSpace(p.KodUE))
            {
                p.KodUE = kod;
            }
            panstwa.Add(p);
            record.MoveNext();
        }

        record.Close();

        return panstwa;
    }

    public static string CzyscNrKontaPK(string numerPK)
    {
        // Keeps only digits and hyphens, deletes runs of two to four hyphens entirely, then drops
        // one trailing hyphen. " 202-1-- " gives "202-1--" and then "202-1". "201--01" becomes
        // "20101", not "201-01". Five hyphens in a row leave one. A null argument throws at Trim.
        numerPK = numerPK.Trim();
        numerPK = new string(numerPK.Where(c => Char.IsDigit(c) || c == '-').ToArray());
        numerPK = numerPK.Replace("----", "").Replace("---", "").Replace("--", "");
        // Only one final hyphen is removed; this runs after the run replacements, which take care
        // of longer trailing runs.
        if (numerPK.EndsWith("-")) numerPK = numerPK.Remove(numerPK.Length - 1, 1);

        return numerPK;
    }

    public static string PobierzNipPodmiotu()
    {
        // Reads the first address row with adr_TypAdresu = 8. It returns "" when there is none,
        // and also when the field is a database NULL, because DBNull converts to an empty string.
        string nip = "";

        Recordset record = new Recordset();
        string zapytanie = @"SELECT adr_Nazwa, adr_NIP FROM adr__Ewid WHERE adr_TypAdresu = 8";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            nip = record.Fields["adr_NIP"].Value.ToString();
            break;
        }

        record.Close();

        return nip;
    }

    public static string PobierzNazwaPodmiotu()
    {
        // Same query as PobierzNipPodmiotu, but returns the name of the first row, or "" when
        // there is no row or the name is NULL.
        string nazwa = "";

        Recordset record = new Recordset();
        string zapytanie = @"SELECT adr_Nazwa, adr_NIP FROM adr__Ewid WHERE adr_TypAdresu = 8";

        record.CursorLocation = CursorLocationEnum.adUseClient;
        record.Open(zapytanie, GtConn);

        while (!record.EOF)
        {
            nazwa = record.Fields["adr_Nazwa"].Value.ToString();
            break;
        }

        record.Close();

        return nazwa;
    }
}
