/*
 * Maps HRESULT error text to descriptions: the constructor calls BudujListe before any lookup, and
 * ZnajdzBlad matches a code against lista by exact string equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObriRix
{
    public partial class HResultTlumacz
    {
        public List<HResult> lista = new List<HResult>();
        public HResultTlumacz()
        {
            BudujListe();
        }

        public string ZnajdzBlad(string kod)
        {
            // Strips the exception prefix so only the bare code remains to compare against Kod.
            kod = kod.Replace("Wyjątek od HRESULT: ", "");
            HResult p = lista.Where(x => x.Kod == kod).FirstOrDefault();

            if (p != null)
            {
                return "Rewizor zwrócił błąd: " + p.Opis;
            }
            // Unmatched codes are returned without the prefix.
            return kod;
        }


    }
}
