/*
 * Pairs a Symbol with an Id; only the constructor sets them.
 */
namespace ObriRix
{
    public class Magazyn
    {

        public string Symbol { get; private set; }
        public int Id { get; private set; }
        public Magazyn(string symbol, int id)
        {
            Symbol = symbol;
            Id = id;
        }
    }
}
