// Stand-in for the host program Rewizor GT and its launcher (assembly RewizorGT). It is not the
// host: it answers the calls the program makes, over the demo database of stubs/rewizor-db
// through its own connection, and raises the host's errors as COMExceptions whose text is
// "Wyjątek od HRESULT: 0x…" with the codes that ObriRix.HResultTlumacz lists.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using InsERT;
using Npgsql;

namespace InsERT
{
    /// <summary>
    /// The launcher: signs in to the company's database and hands back the running host.
    /// </summary>
    public class GT
    {
        public ProduktEnum Produkt { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Serwer { get; set; }
        public string Baza { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }

        public Rewizor Uruchom()
        {
            var polaczenie = new ADODB.Connection();
            try
            {
                polaczenie.Open("Data Source=" + Serwer + ";Initial Catalog=" + Baza + ";User ID=" + Uzytkownik + ";Password=" + UzytkownikHaslo
                    + (Autentykacja == AutentykacjaEnum.gtaAutentykacjaWindows ? ";Integrated Security=SSPI" : ""));
            }
            catch (Exception)
            {
                throw RewizorGT.BazaDanych.Blad(0x80040301);
            }
            return new RewizorGT.Host(new RewizorGT.BazaDanych(polaczenie));
        }
    }
}

namespace RewizorGT
{
    internal class BazaDanych
    {
        private readonly ADODB.Connection polaczenie;
        internal BazaDanych(ADODB.Connection polaczenie) { this.polaczenie = polaczenie; }

        internal static COMException Blad(uint kod)
        {
            return new COMException("Wyjątek od HRESULT: 0x" + kod.ToString("X8"), unchecked((int)kod));
        }

        internal NpgsqlCommand Sql(string sql, params object[] wartosci)
        {
            var cmd = new NpgsqlCommand(sql, polaczenie.Polaczenie);
            for (int i = 0; i < wartosci.Length; i++) cmd.Parameters.AddWithValue("p" + i, wartosci[i] ?? DBNull.Value);
            return cmd;
        }

        internal object Wartosc(string sql, params object[] wartosci)
        {
            using (var cmd = Sql(sql, wartosci)) return cmd.ExecuteScalar();
        }

        internal void Wykonaj(string sql, params object[] wartosci)
        {
            using (var cmd = Sql(sql, wartosci)) cmd.ExecuteNonQuery();
        }

        internal void Zamknij() { polaczenie.Close(); }
    }

    public class Host : Rewizor, DanePodmiotu, RokObrotowy, PKManager, KontrahenciManager, VatManager, FinManager, DkrManager
    {
        private readonly BazaDanych baza;
        internal Host(BazaDanych baza) { this.baza = baza; }

        /// <summary>
        /// Both Baza properties give null in this stub, while the real host hands back its database
        /// object.
        /// </summary>
        InsERT.Baza Aplikacja.Baza { get { return null; } }
        public InsERT.Baza Baza { get { return null; } }
        public string PodmiotNazwa { get { return Nazwa; } }
        public string OperatorNazwa { get { return ""; } }
        /// <summary>
        /// Okno gives null here, unlike the real host, which gives its window object.
        /// </summary>
        public Okno Okno { get { return null; } }
        /// <summary>
        /// This is a fixed text, not the real host's version.
        /// </summary>
        public string Wersja { get { return "stand-in"; } }
        public object OkresObrachunkowy { set { } }
        public DanePodmiotu DanePodmiotu { get { return this; } }
        public VatManager VatManager { get { return this; } }
        public PKManager PKManager { get { return this; } }
        public RokObrotowy RokObrotowy { get { return this; } }
        public KontrahenciManager KontrahenciManager { get { return this; } }
        public FinManager FinManager { get { return this; } }
        public DkrManager DkrManager { get { return this; } }

        public bool Zakoncz()
        {
            baza.Zamknij();
            return true;
        }

        // The company's own data is its address of type 8.
        object DanePodmiotu.Identyfikator { get { return baza.Wartosc("SELECT adr_IdObiektu FROM adr__Ewid WHERE adr_TypAdresu = @p0", 8); } }
        public string NIP { get { return (string)baza.Wartosc("SELECT adr_NIP FROM adr__Ewid WHERE adr_TypAdresu = @p0", 8); } }
        public string Nazwa { get { return (string)baza.Wartosc("SELECT adr_Nazwa FROM adr__Ewid WHERE adr_TypAdresu = @p0", 8); } }

        public void Zmien(int Val)
        {
            if (baza.Wartosc("SELECT robr_Id FROM pd_RokObrotowy WHERE robr_Id = @p0", Val) == null) throw BazaDanych.Blad(0x80040302);
        }

        public Konto WczytajKonto(object Id)
        {
            using (var cmd = baza.Sql("SELECT ko_Nr, ko_Kartotekowe FROM pk_PlanKont WHERE ko_Id = @p0", Convert.ToInt32(Id)))
            using (var r = cmd.ExecuteReader())
            {
                if (!r.Read()) throw BazaDanych.Blad(0x80040303);
                return new KontoGT(baza, Convert.ToInt32(Id), r.GetString(0), r.GetBoolean(1));
            }
        }

        // An int is an id, a text a symbol.
        public bool Istnieje(object vId)
        {
            return Znajdz(vId, vId is string ? KontrahentParamWyszukEnum.gtaKontrahentWgSymbolu : (KontrahentParamWyszukEnum?)null) != null;
        }

        public dynamic Wczytaj(object Id)
        {
            return WczytajKontrahentaWg(Id, Id is string ? KontrahentParamWyszukEnum.gtaKontrahentWgSymbolu : (KontrahentParamWyszukEnum?)null);
        }

        public bool IstniejeWg(object vId, KontrahentParamWyszukEnum eKhParamWyszukiwania)
        {
            return Znajdz(vId, eKhParamWyszukiwania) != null;
        }

        public Kontrahent WczytajKontrahentaWg(object Id, KontrahentParamWyszukEnum eKhParamWyszukiwania)
        {
            return WczytajKontrahentaWg(Id, (KontrahentParamWyszukEnum?)eKhParamWyszukiwania);
        }

        private Kontrahent WczytajKontrahentaWg(object Id, KontrahentParamWyszukEnum? wg)
        {
            object id = Znajdz(Id, wg);
            if (id == null) throw BazaDanych.Blad(0x80040303);
            return new KontrahentGT(baza, (int)id);
        }

        private object Znajdz(object wartosc, KontrahentParamWyszukEnum? wg)
        {
            if (wg == KontrahentParamWyszukEnum.gtaKontrahentWgSymbolu)
                return baza.Wartosc("SELECT kh_Id FROM kh__Kontrahent WHERE kh_Symbol = @p0", wartosc.ToString());
            if (wg == KontrahentParamWyszukEnum.gtaKontrahentWgNip)
                return baza.Wartosc("SELECT adr_IdObiektu FROM adr__Ewid WHERE adr_TypAdresu = 1 AND adr_NIP = @p0", wartosc.ToString());
            return baza.Wartosc("SELECT kh_Id FROM kh__Kontrahent WHERE kh_Id = @p0", Convert.ToInt32(wartosc));
        }

        public Kontrahent DodajKontrahenta()
        {
            return new KontrahentGT(baza, 0);
        }
    }

    public class KontoGT : Konto
    {
        private readonly BazaDanych baza;
        private readonly bool kartotekowe;
        internal KontoGT(BazaDanych baza, int id, string numer, bool kartotekowe)
        {
            this.baza = baza; Identyfikator = id; Numer = numer; this.kartotekowe = kartotekowe;
        }

        public object Identyfikator { get; private set; }
        public string Numer { get; private set; }

        /// <summary>
        /// An account kept for a card (kartotekowe) goes only with its card.
        /// </summary>
        public void Usun(bool czyUI = false)
        {
            if (kartotekowe) throw BazaDanych.Blad(0x80040304);
            baza.Wykonaj("DELETE FROM pk_PlanKont WHERE ko_Id = @p0", Identyfikator);
        }
    }

    public class Telefony : KhTelefony
    {
        internal readonly List<string> lista = new List<string>();
        public object Dodaj(object Val = null)
        {
            lista.Add(Convert.ToString(Val));
            return Val;
        }
    }

    /// <summary>
    /// A partner: kh__Kontrahent with its main address (type 1) and delivery address (type 2) in
    /// adr__Ewid. Id 0 is a new partner, written by Zapisz.
    /// </summary>
    public class KontrahentGT : Kontrahent
    {
        private readonly BazaDanych baza;
        private int id;
        private readonly Telefony telefony = new Telefony();
        private string nrDomu, nrLokalu;

        // Rewizor refuses a house or flat number longer than its field.
        private static string Krotki(string wartosc)
        {
            if (wartosc?.Length > 10) throw BazaDanych.Blad(0x80040306);
            return wartosc;
        }

        internal KontrahentGT(BazaDanych baza, int id)
        {
            this.baza = baza;
            this.id = id;
            if (id == 0)
            {
                Symbol = "KH" + baza.Wartosc("SELECT COALESCE(MAX(kh_Id), 0) + 1 FROM kh__Kontrahent");
                return;
            }
            using (var cmd = baza.Sql(@"SELECT kh_Symbol, kh_Typ, kh_Osoba, kh_Imie, kh_Nazwisko, kh_EMail, kh_PodatnikVatUE, kh_Telefony,
                a.adr_Nazwa, a.adr_NazwaPelna, a.adr_NIP, a.adr_Ulica, a.adr_NrDomu, a.adr_NrLokalu, a.adr_Kod, a.adr_Miejscowosc, a.adr_IdPanstwo,
                d.adr_Nazwa, d.adr_Ulica, d.adr_NrDomu, d.adr_NrLokalu, d.adr_Kod, d.adr_Miejscowosc, d.adr_Id
                FROM kh__Kontrahent LEFT JOIN adr__Ewid a ON a.adr_IdObiektu = kh_Id AND a.adr_TypAdresu = 1
                LEFT JOIN adr__Ewid d ON d.adr_IdObiektu = kh_Id AND d.adr_TypAdresu = 2 WHERE kh_Id = @p0", id))
            using (var r = cmd.ExecuteReader())
            {
                r.Read();
                Func<int, string> s = i => r.IsDBNull(i) ? "" : Convert.ToString(r.GetValue(i));
                Symbol = s(0); Typ = (KontrahentTypEnum)r.GetInt32(1); Osoba = r.GetBoolean(2); OsobaImie = s(3); OsobaNazwisko = s(4);
                Email = s(5); PodatnikVatUE = r.GetBoolean(6);
                if (s(7) != "") telefony.lista.AddRange(s(7).Split(';'));
                Nazwa = s(8); NazwaPelna = s(9); NIP = s(10); Ulica = s(11); NrDomu = s(12); NrLokalu = s(13); KodPocztowy = s(14);
                Miejscowosc = s(15); Panstwo = r.IsDBNull(16) ? 0 : r.GetInt32(16);
                AdrDostNazwa = s(17); AdrDostUlica = s(18); AdrDostNrDomu = s(19); AdrDostNrLokalu = s(20); AdrDostKodPocztowy = s(21);
                AdrDostMiejscowosc = s(22); AdresDostawy = !r.IsDBNull(23);
            }
        }

        public dynamic Identyfikator { get { return id; } }
        public KontrahentTypEnum Typ { get; set; }
        public string Symbol { get; set; }
        public bool Osoba { get; set; }
        public string OsobaImie { get; set; }
        public string OsobaNazwisko { get; set; }
        public string Nazwa { get; set; }
        public string NazwaPelna { get; set; }
        public string NIP { get; set; }
        public string Ulica { get; set; }
        public string NrDomu { get { return nrDomu; } set { nrDomu = Krotki(value); } }
        public string NrLokalu { get { return nrLokalu; } set { nrLokalu = Krotki(value); } }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public int Panstwo { get; set; }
        public bool PodatnikVatUE { get; set; }
        public string Email { get; set; }
        public KhTelefony Telefony { get { return telefony; } }
        public bool AdresDostawy { get; set; }
        public string AdrDostNazwa { get; set; }
        public string AdrDostUlica { get; set; }
        public string AdrDostNrDomu { get; set; }
        public string AdrDostNrLokalu { get; set; }
        public string AdrDostKodPocztowy { get; set; }
        public string AdrDostMiejscowosc { get; set; }

        /// <summary>
        /// The stand-in keeps no analytic accounts.
        /// </summary>
        public void AnalitykaNadaj() { }

        public void Zapisz()
        {
            if (baza.Wartosc("SELECT kh_Id FROM kh__Kontrahent WHERE kh_Symbol = @p0 AND kh_Id <> @p1", Symbol, id) != null) throw BazaDanych.Blad(0x80040305);
            object[] kh = { Symbol, (int)Typ, Osoba, OsobaImie, OsobaNazwisko, Email, PodatnikVatUE, string.Join(";", telefony.lista), id };
            if (id == 0)
            {
                id = (int)baza.Wartosc(@"INSERT INTO kh__Kontrahent (kh_Symbol, kh_Typ, kh_Osoba, kh_Imie, kh_Nazwisko, kh_EMail, kh_PodatnikVatUE, kh_Telefony)
                    VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7) RETURNING kh_Id", kh);
                baza.Wykonaj("INSERT INTO adr__Ewid (adr_IdObiektu, adr_TypAdresu) VALUES (@p0, 1)", id);
            }
            else
            {
                baza.Wykonaj(@"UPDATE kh__Kontrahent SET kh_Symbol = @p0, kh_Typ = @p1, kh_Osoba = @p2, kh_Imie = @p3, kh_Nazwisko = @p4, kh_EMail = @p5,
                    kh_PodatnikVatUE = @p6, kh_Telefony = @p7 WHERE kh_Id = @p8", kh);
            }
            string nazwa = Osoba && string.IsNullOrEmpty(Nazwa) ? (OsobaImie + " " + OsobaNazwisko).Trim() : Nazwa;
            baza.Wykonaj(@"UPDATE adr__Ewid SET adr_Nazwa = @p0, adr_NazwaPelna = @p1, adr_NIP = @p2, adr_Ulica = @p3, adr_NrDomu = @p4, adr_NrLokalu = @p5,
                adr_Kod = @p6, adr_Miejscowosc = @p7, adr_IdPanstwo = @p8 WHERE adr_IdObiektu = @p9 AND adr_TypAdresu = 1",
                nazwa, NazwaPelna, NIP, Ulica, NrDomu, NrLokalu, KodPocztowy, Miejscowosc, Panstwo == 0 ? null : (object)Panstwo, id);
            if (AdresDostawy)
            {
                baza.Wykonaj("DELETE FROM adr__Ewid WHERE adr_IdObiektu = @p0 AND adr_TypAdresu = 2", id);
                baza.Wykonaj(@"INSERT INTO adr__Ewid (adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc)
                    VALUES (@p0, 2, @p1, @p2, @p3, @p4, @p5, @p6)", id, AdrDostNazwa, AdrDostUlica, AdrDostNrDomu, AdrDostNrLokalu, AdrDostKodPocztowy, AdrDostMiejscowosc);
            }
        }

        public void Zamknij() { }
    }

    /// <summary>
    /// A VAT document that only keeps its transaction type.
    /// </summary>
    public class DokumentVat : VatDokument
    {
        public DokVatTransakcjaVATEnum TransakcjaVAT { get; set; }
    }
}
