-- Stand-in for the part of Rewizor's SQL Server database that the program and the host stand-in
-- use, on PostgreSQL: only those tables and columns.
DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET datestyle = %L', current_database(), 'German, DMY'); END $$;
SET datestyle = 'German, DMY';

-- SQL Server's MONTH() and YEAR().
CREATE FUNCTION month(timestamp) RETURNS int AS $$ SELECT extract(month FROM $1)::int $$ LANGUAGE sql IMMUTABLE;
CREATE FUNCTION year(timestamp) RETURNS int AS $$ SELECT extract(year FROM $1)::int $$ LANGUAGE sql IMMUTABLE;

CREATE TABLE pd_RokObrotowy (robr_Id int PRIMARY KEY, robr_Symbol varchar(20) NOT NULL);

CREATE TABLE pk_PlanKont (
    ko_Id serial PRIMARY KEY, ko_IdRokuObrotowego int NOT NULL REFERENCES pd_RokObrotowy, ko_Nr varchar(50) NOT NULL,
    ko_Nazwa varchar(100) NOT NULL, ko_Bilansowe boolean NOT NULL DEFAULT false, ko_Wynikowe boolean NOT NULL DEFAULT false,
    ko_Pozabilansowe boolean NOT NULL DEFAULT false, ko_Rozrachunkowe boolean NOT NULL DEFAULT false,
    ko_Kartotekowe boolean NOT NULL DEFAULT false, ko_IdKartoteki int);

CREATE TABLE kh__Kontrahent (
    kh_Id serial PRIMARY KEY, kh_Symbol varchar(20) NOT NULL UNIQUE, kh_Typ int NOT NULL DEFAULT 0,
    kh_Osoba boolean NOT NULL DEFAULT false, kh_Imie varchar(20), kh_Nazwisko varchar(51), kh_EMail varchar(255),
    kh_PodatnikVatUE boolean NOT NULL DEFAULT false, kh_Telefony varchar(255));

-- adr_TypAdresu: 1 the partner's main address, 2 its delivery address, 8 the company's own data.
CREATE TABLE adr__Ewid (
    adr_Id serial PRIMARY KEY, adr_IdObiektu int NOT NULL, adr_TypAdresu int NOT NULL, adr_Nazwa varchar(50),
    adr_NazwaPelna varchar(255), adr_NIP varchar(20), adr_Ulica varchar(60), adr_NrDomu varchar(10), adr_NrLokalu varchar(10),
    adr_Kod varchar(8), adr_Miejscowosc varchar(40), adr_IdPanstwo int);

-- rb_TypObiektu: 0 the company's own account, 1 a partner's.
CREATE TABLE rb__RachBankowy (
    rb_Id serial PRIMARY KEY, rb_TypObiektu int NOT NULL, rb_IdObiektu int NOT NULL, rb_Nazwa varchar(50) NOT NULL,
    rb_Numer varchar(50) NOT NULL, rb_IdWaluty char(3) NOT NULL DEFAULT 'PLN', rb_Podstawowy boolean NOT NULL DEFAULT false,
    rb_Status char(1) NOT NULL DEFAULT 'A');

CREATE TABLE dok__Dokument (
    dok_Id serial PRIMARY KEY, dok_OdbiorcaId int, dok_WartBrutto numeric(18,2) NOT NULL, dok_Uwagi varchar(500),
    dok_DataWyst timestamp NOT NULL, dok_NrPelnyOryg varchar(50));

CREATE TABLE nz__Finanse (
    nzf_Id serial PRIMARY KEY, nzf_IdObiektu int NOT NULL, nzf_Typ int NOT NULL, nzf_Splata int NOT NULL DEFAULT 0,
    nzf_Wartosc numeric(18,2) NOT NULL, nzf_Data timestamp NOT NULL, nzf_Zrodlo int NOT NULL DEFAULT 0);

CREATE TABLE sl_RejestrKsiegowy (rks_Id serial PRIMARY KEY, rks_Symbol varchar(10) NOT NULL);
CREATE TABLE dkr__Dokument (dkr_Id serial PRIMARY KEY, dkr_DokumentZrodlowy varchar(50));
CREATE TABLE sl_CechaTw (ctw_Id serial PRIMARY KEY, ctw_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_GrupaTw (grt_Id serial PRIMARY KEY, grt_Nazwa varchar(50) NOT NULL);
CREATE TABLE tw__Towar (tw_Id serial PRIMARY KEY, tw_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_StawkaVAT (vat_Id serial PRIMARY KEY, vat_Nazwa varchar(50) NOT NULL, vat_Symbol varchar(10) NOT NULL, vat_Stawka numeric(5,2) NOT NULL);
CREATE TABLE vat__EwidVAT (ev_Id serial PRIMARY KEY, ev_NrDokumentu varchar(50) NOT NULL, ev_Rodzaj int NOT NULL, ev_DataWpisu timestamp NOT NULL, ev_NIPKh varchar(20));
CREATE TABLE sl_WalutaKurs (wk_Id serial PRIMARY KEY, wk_Symbol char(3) NOT NULL, wk_Data timestamp NOT NULL, wk_Sredni numeric(10,4) NOT NULL);
CREATE TABLE sl_FormaPlatnosci (fp_Id serial PRIMARY KEY, fp_Nazwa varchar(50) NOT NULL, fp_Termin int NOT NULL, fp_Typ int NOT NULL);
CREATE TABLE sl_Kategoria (kat_Id serial PRIMARY KEY, kat_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_Magazyn (mag_Id serial PRIMARY KEY, mag_Symbol varchar(20) NOT NULL);
CREATE TABLE sl_TypEwidVAT (te_Id serial PRIMARY KEY, te_Pozycja int NOT NULL, te_Nazwa varchar(50) NOT NULL, te_Opis varchar(255) NOT NULL, te_Rodzaj int NOT NULL);
CREATE TABLE sl_Panstwo (pa_Id serial PRIMARY KEY, pa_Nazwa varchar(50) NOT NULL, pa_KodPanstwaUE varchar(2) NOT NULL, pa_CzlonekUE boolean NOT NULL, pa_KodPanstwaISO varchar(2) NOT NULL);
