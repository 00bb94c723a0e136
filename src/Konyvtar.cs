/*
 * Keeps an in-memory list of books and supports adding, listing, searching by title or author,
 * replacing and removing, printing results to the console. The private search helpers do the
 * matching, and the public methods either format what they find or print a not-found message. All
 * methods read and change the one shared list, which the first constructor takes over by
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Konyvtari_Rendszer
{
    public class Konyvtar
    {
        public List<Konyv> konyvek = new List<Konyv>();

        public Konyvtar(List<Konyv> konyvek)
        {
            this.konyvek = konyvek;
        }

        public Konyvtar()
        {
        }

        /// <summary>
        /// Contains compares by reference here, since Konyv does not override Equals, so only the
        /// same object counts as present; in that case every entry with that title gains one copy,
        /// e.g. adding one object twice gives darabszam 2.
        /// </summary>
        public void KonyvFelvetel(Konyv konyv)
        {
            if (!konyvek.Contains(konyv))
            {
                konyvek.Add(konyv);
            }
            else
            {
                for (int i = 0; i < konyvek.Count; i++)
                {
                    if (konyvek[i].cim == konyv.cim)
                    {
                        konyvek[i].darabszam += 1;
                    }
                }
            }
        }

        public void Kilistazas()
        {
            foreach (var item in konyvek)
            {
                Console.WriteLine(string.Format("Cím: {0}, Szerző: {1}, Kiadás éve: {2}, Darab: {3}", item.cim, item.szerzo, item.kiadasEve, item.darabszam));
            }
        }

        /// <summary>
        /// Linear scan returning the first exact, case-sensitive title match, or null when none
        /// exists.
        /// </summary>
        private Konyv KeresesCim(string cim) 
        {
            foreach (var konyv in konyvek)
            {
                if (cim == konyv.cim)
                {
                    return konyv;
                }
            }
            return null;
        }

        public void KeresesCimAlapjan(string cim)
        { 
            Konyv konyv = KeresesCim(cim);
            if (konyv != null)
            {
                Console.WriteLine(string.Format("Cím: {0}, Szerző: {1}, Kiadás éve: {2}, Darab: {3}", konyv.cim, konyv.szerzo, konyv.kiadasEve, konyv.darabszam));
            }
            else Console.WriteLine("Nincs ilyen című könyv!");
        }

        private List<Konyv> KeresesSzerzo(string szerzo) 
        {
            List<Konyv> konyvLista = new List<Konyv>();
            foreach (var konyv in konyvek)
            {
                if (konyv.szerzo == szerzo)
                {
                    konyvLista.Add(konyv);
                }
            }
            return konyvLista;
        }

        public void KeresesSzerzoAlapjan(string szerzo)
        {
            List<Konyv> konyvLista = KeresesSzerzo(szerzo);
            if (konyvLista.Count != 0)
            {
                foreach (var item in konyvLista)
                {
                    Console.WriteLine(string.Format("Cím: {0}, Szerző: {1}, Kiadás éve: {2}, Darab: {3}", item.cim, item.szerzo, item.kiadasEve, item.darabszam));
                }
            }
            else Console.WriteLine("A keresett szerzőtől nem találtunk könyvet!");
        }

        /// <summary>
        /// Replaces only the first entry whose title equals the old book's title with the new
        /// object; if no title matches, the list is unchanged.
        /// </summary>
        public void KonyvModositas(Konyv modositando, Konyv modositott)
        {
            for (int i = 0; i < konyvek.Count; i++)
            {
                if (konyvek[i].cim == modositando.cim)
                {
                    konyvek[i] = modositott;
                    break;
                }
            }
        }

        public void KonyvTorles(Konyv torlendo)
        {
            konyvek.Remove(torlendo);
        }

    }
}
