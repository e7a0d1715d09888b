/*
 * Holds an ID, a name and an integer Termin, set by the sole constructor and writable afterwards.
 */
namespace ObriRix
{
    public class FormaPlatnosci
    {
        public int ID { get; set; }
        public string Nazwa { get; set; }
        public int Termin { get; set; }

        public FormaPlatnosci(int id, string nazwa, int termin)
        {
            ID = id;
            Nazwa = nazwa;
            Termin = termin;
        }
    }
}
