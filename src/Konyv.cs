/*
 * Holds one book's title, author, publication year and copy count; the three-argument constructor
 * leaves the count at its default of 1, while the four-argument one sets it explicitly.
 */
namespace Konyvtari_Rendszer
{
    public class Konyv
    {
        public string cim;
        public string szerzo;
        public int kiadasEve;
        public int darabszam = 1;

        public Konyv(string cim, string szerzo, int kiadasEve)
        {
            this.cim = cim;
            this.szerzo = szerzo;
            this.kiadasEve = kiadasEve;
        }

        public Konyv(string cim, string szerzo, int kiadasEve, int darabszam)
        {
            this.cim = cim;
            this.szerzo = szerzo;
            this.kiadasEve = kiadasEve;
            this.darabszam = darabszam;
        }
    }
}
