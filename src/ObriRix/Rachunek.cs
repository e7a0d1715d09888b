/*
 * Holds an ID, a name, Waluta and a Podstawowy flag; neither constructor sets Waluta, so it starts
 * null.
 */
namespace ObriRix
{
    public class Rachunek
    {
        public int ID { get; set; }
        public string Nazwa { get; set; }
        public string Waluta { get; set; }
        public bool Podstawowy { get; set; }

        /// <summary>
        /// This form always sets Podstawowy to false.
        /// </summary>
        public Rachunek(int id, string nazwa)
        {
            ID = id;
            Nazwa = nazwa;
            Podstawowy = false;
        }

        public Rachunek(int id, string nazwa, bool podstawowy)
        {
            ID = id;
            Nazwa = nazwa;
            Podstawowy = podstawowy;
        }
    }
}
