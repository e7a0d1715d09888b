/*
 * Holds one settlement row with dates, amount, type and currency, plus Status and Bledy text that
 * start as "Wczytano" and empty. Both date setters accept either a date string or a number read as
 * an OLE Automation date, the serial form spreadsheet cells use, and throw when neither parses.
 */
using System;

namespace Subiekt_excel_import
{
    public class Rozrachunek
    {
        public DateTime DataPowstania { get; set; }
        public DateTime TerminPlatnosci { get; set; }
        public string DokumentZrodlowy { get; set; }
        public string SymbolKontrahenta { get; set; }
        public decimal Kwota { get; set; }
        public ERodzajRozrachunku Typ { get; set; }
        public string Status { get; set; }
        public string Bledy { get; set; }

        /// <summary>
        /// Currency defaults to PLN, while the rate and its date stay null unless set.
        /// </summary>
        public string Waluta { get; set; } = "PLN";
        public DateTime? WalutaDataKurs { get; set; }
        public decimal? WalutaKurs { get; set; }

        public Rozrachunek()
        {
            Status = "Wczytano";
            Bledy = "";
        }

        public void DodajDatePowstania(string data)
        {
            DateTime parsedData;

            // TryParse uses the current culture, so text dates are read in the machine's format
            // and are tried before the numeric form.
            if (DateTime.TryParse(data, out parsedData))
            {
                DataPowstania = parsedData;
            }
            else if (double.TryParse(data, out double oaData))
            {
                // The number counts days from the OLE Automation base, and its fraction is the
                // time of day; a value outside the supported range makes FromOADate throw
                // ArgumentException instead of the message below.
                DataPowstania = DateTime.FromOADate(oaData);
            }
            else
            {
                throw new Exception("Błędny format daty: " + data);
            }
        }

        public void DodajTerminPlatnosci(string data)
        {
            DateTime parsedData;

            if (DateTime.TryParse(data, out parsedData))
            {
                TerminPlatnosci = parsedData;
            }
            else if (double.TryParse(data, out double oaData))
            {
                TerminPlatnosci = DateTime.FromOADate(oaData);
            }
            else
            {
                throw new Exception("Błędny format terminu: " + data);
            }
        }
    }
}
