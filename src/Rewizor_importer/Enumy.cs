/*
 * Declares enumerations for import source formats, warehouse effect direction, message kinds and
 * document types; the file holds no logic.
 */
using System;

public enum Efirma
{
    Makro,
    Comarch_Optima,
    ABC_Data,
    ABC_Data_Nr_Seryjne,
    Concept_Ded,
    Action,
    Uber,
    CSV
}

public enum EskutekMagazynowy
{
    Apply,
    Revert
}


public enum ErodzajInfo
{
    Naglowek,
    Towar,
    Klient,
    LineItem,
    Blad,
    NaglowekBezKoloru
}

public enum EtypDokumentu
{
    Faktura_Zakupu,
    Faktura_VAT_Sprzedazy,
    Faktura_ProForma
}
