/*
 * Fills the translator's list with pairs of an error code, written as 0x and eight hexadecimal
 * digits, and the Polish message to show for it.
 */
namespace ObriRix
{
    public partial class HResultTlumacz
    {
        /// <summary>
        /// The codes as the text of Rewizor's exceptions carries them, after "Wyjątek od HRESULT: ".
        /// </summary>
        private void BudujListe()
        {
            // Each call adds one code with its message, in the order written. Nothing in this
            // method checks for a code that is already in the list.
            lista.Add(new HResult("0x80040301", "Nie udało się połączyć z bazą danych podmiotu. Sprawdź serwer, nazwę bazy, użytkownika i hasło."));
            lista.Add(new HResult("0x80040302", "Nie ma takiego roku obrotowego."));
            lista.Add(new HResult("0x80040303", "Nie ma obiektu o takim identyfikatorze."));
            lista.Add(new HResult("0x80040304", "Konto kartotekowe można usunąć tylko razem z jego kartoteką."));
            lista.Add(new HResult("0x80040305", "Obiekt o takim symbolu już istnieje."));
            lista.Add(new HResult("0x80040306", "Wartość jest za długa dla tego pola."));
        }
    }
}
