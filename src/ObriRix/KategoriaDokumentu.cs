/*
 * Pairs an ID with a name; the parameterless constructor gives ID -1 and an empty, non-null name.
 */
namespace ObriRix
{
    public class KategoriaDokumentu
    {
        public int ID { get; set; }
        public string Nazwa { get; set; }

        public KategoriaDokumentu()
        {
            ID = -1;
            Nazwa = "";
        }

        public KategoriaDokumentu(int id, string nazwa)
        {
            ID = id;
            Nazwa = nazwa;
        }
    }
}
