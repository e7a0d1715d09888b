-- A small demo company for the stand-in database.
SET datestyle = 'German, DMY';

INSERT INTO adr__Ewid (adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NIP, adr_Ulica, adr_NrDomu, adr_Kod, adr_Miejscowosc)
VALUES (1000, 8, 'Demo Biuro Rachunkowe Sp. z o.o.', '111-222-33-44', 'Księgowa', '1', '00-001', 'Warszawa');

INSERT INTO pd_RokObrotowy VALUES (1, '2025'), (2, '2026');
INSERT INTO pk_PlanKont (ko_IdRokuObrotowego, ko_Nr, ko_Nazwa, ko_Bilansowe, ko_Wynikowe, ko_Rozrachunkowe, ko_Kartotekowe, ko_IdKartoteki) VALUES
    (1, '100', 'Kasa', true, false, false, false, NULL),
    (1, '130', 'Rachunek bankowy', true, false, false, false, NULL),
    (1, '201-1', 'Rozrachunki z odbiorcami - Alfa', true, false, true, true, 1),
    (1, '401', 'Zużycie materiałów', false, true, false, false, NULL),
    (2, '100', 'Kasa', true, false, false, false, NULL),
    (2, '130', 'Rachunek bankowy', true, false, false, false, NULL),
    (2, '401', 'Zużycie materiałów', false, true, false, false, NULL);

INSERT INTO kh__Kontrahent (kh_Id, kh_Symbol, kh_Osoba, kh_Imie, kh_Nazwisko, kh_EMail) VALUES
    (1, 'ALFA', false, NULL, NULL, 'biuro@alfa.example'),
    (2, 'BETA', false, NULL, NULL, NULL),
    (3, 'KH00001234', true, 'Jan', 'Kowalski', NULL);
SELECT setval('kh__kontrahent_kh_id_seq', 3);
INSERT INTO adr__Ewid (adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NazwaPelna, adr_NIP, adr_Ulica, adr_NrDomu, adr_Kod, adr_Miejscowosc, adr_IdPanstwo) VALUES
    (1, 1, 'Alfa', 'Alfa Spółka Jawna', '5550001111', 'Prosta', '5', '30-001', 'Kraków', 1),
    (2, 1, 'Beta', 'Beta S.A.', '5550002222', 'Długa', '7', '80-001', 'Gdańsk', 1),
    (3, 1, 'Jan Kowalski', NULL, '', 'Polna', '2', '60-001', 'Poznań', 1),
    (2, 2, 'Beta magazyn', NULL, NULL, 'Portowa', '1', '81-001', 'Gdynia', NULL);

INSERT INTO rb__RachBankowy (rb_TypObiektu, rb_IdObiektu, rb_Nazwa, rb_Numer, rb_Podstawowy, rb_Status, rb_IdWaluty) VALUES
    (0, 1000, 'Rachunek główny', '11102000000000000000000001', true, 'A', DEFAULT),
    (0, 1000, 'Rachunek walutowy', '11102000000000000000000002', false, 'A', 'EUR');
INSERT INTO rb__RachBankowy (rb_TypObiektu, rb_IdObiektu, rb_Nazwa, rb_Numer, rb_Podstawowy, rb_Status) VALUES
    (1, 1, 'Alfa', '22103000000000000012345678', true, 'A'),
    (1, 2, 'Beta', '33104000000000000087655678', true, 'A'),
    (1, 2, 'Beta stary', '33104000000000000011112222', false, 'U');

INSERT INTO dok__Dokument (dok_OdbiorcaId, dok_WartBrutto, dok_Uwagi, dok_DataWyst, dok_NrPelnyOryg) VALUES
    (1, 1230.00, 'Zamówienie 77/2026', '10.03.2026', 'FS 12/2026'),
    (2, 615.00, 'Zamówienie 78/2026', '10.03.2026', 'FS 13/2026');

INSERT INTO nz__Finanse (nzf_IdObiektu, nzf_Typ, nzf_Splata, nzf_Wartosc, nzf_Data, nzf_Zrodlo) VALUES
    (1, 39, 0, 1230.00, '10.03.2026', 1),
    (1, 39, 0, 200.00, '01.02.2026', 2),
    (1, 39, 1, 50.00, '01.01.2026', 1);

INSERT INTO sl_RejestrKsiegowy (rks_Symbol) VALUES ('DZ'), ('SPR');
INSERT INTO dkr__Dokument (dkr_DokumentZrodlowy) VALUES ('FS 12/2026');
INSERT INTO sl_CechaTw (ctw_Nazwa) VALUES ('Promocja');
INSERT INTO sl_GrupaTw (grt_Nazwa) VALUES ('Podstawowa');
INSERT INTO tw__Towar (tw_Nazwa) VALUES ('Usługa księgowa');
INSERT INTO sl_StawkaVAT (vat_Nazwa, vat_Symbol, vat_Stawka) VALUES
    ('23%', '23', 23), ('8%', '8', 8), ('5%', '5', 5), ('0%', '0', 0), ('zwolniona', 'zw', 0);
INSERT INTO vat__EwidVAT (ev_NrDokumentu, ev_Rodzaj, ev_DataWpisu, ev_NIPKh) VALUES ('FZ 5/2026', 1, '15.03.2026', '5550001111');
INSERT INTO sl_WalutaKurs (wk_Symbol, wk_Data, wk_Sredni) VALUES ('EUR', '16.03.2026', 4.2815);
INSERT INTO sl_FormaPlatnosci (fp_Nazwa, fp_Termin, fp_Typ) VALUES ('gotówka', 0, 0), ('przelew', 14, 0), ('karta', 0, 1);
INSERT INTO sl_Kategoria (kat_Nazwa) VALUES ('Sprzedaż'), ('Zakup');
INSERT INTO sl_Magazyn (mag_Symbol) VALUES ('MAG');
INSERT INTO sl_TypEwidVAT (te_Pozycja, te_Nazwa, te_Opis, te_Rodzaj) VALUES
    (2, 'Zakup', 'Ewidencja VAT zakupu', 1), (1, 'Sprzedaż', 'Ewidencja VAT sprzedaży', 0);
INSERT INTO sl_Panstwo (pa_Nazwa, pa_KodPanstwaUE, pa_CzlonekUE, pa_KodPanstwaISO) VALUES
    ('Polska', 'PL', true, 'PL'), ('Niemcy', 'DE', true, 'DE'), ('Norwegia', '', false, 'NO');
