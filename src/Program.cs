/*
 * Loads books from a semicolon-separated file beside the executable, then runs a fixed console
 * demo of adding, listing, searching, replacing and deleting, waiting for Enter before exiting.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace Konyvtari_Rendszer
{
    class Program
    {

        static void Main(string[] args)
        {
            string filepath = Path.Combine(AppContext.BaseDirectory, "konyvek.txt");


            Konyvtar k = new Konyvtar(FileReading(filepath));

            Konyv k1 = new Konyv("Harry Potter", "J.K.Rowling", 2000);
            Konyv k2 = new Konyv("Harry Potter és a Tűz Serlege", "J.K.Rowling", 2005);
            Konyv k3 = new Konyv("Atomic Habits", "James Clear", 2015);

            k.KonyvFelvetel(k1);
            k.KonyvFelvetel(k1);
            k.KonyvFelvetel(k3);
            k.KonyvFelvetel(k2);
            k.Kilistazas();
            k.KeresesCimAlapjan("Atomic Habits");
            k.KeresesCimAlapjan("Aranyember");
            k.KeresesSzerzoAlapjan("J.K.Rowling");
            Console.WriteLine();
            // If no book from the file is titled "Harry Potter", k1's slot receives k2, so k2 then
            // appears twice and the removal below deletes only its first occurrence.
            k.KonyvModositas(k1, k2);
            k.KeresesSzerzoAlapjan("J.K.Rowling");
            Console.WriteLine();
            k.KonyvTorles(k2);
            k.KeresesSzerzoAlapjan("J.K.Rowling");

            Console.ReadLine();
        }

        public static List<Konyv> FileReading(string path)
        {
            List<Konyv> konyvList = new List<Konyv>();

            using FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            using StreamReader reader = new StreamReader(fs);

            string line = reader.ReadLine();
            while (line != null)
            {
                string[] darabok = line.Split(';');
                // Each line must be title;author;year;count; fewer than four fields throws
                // IndexOutOfRangeException, and a non-numeric year or count makes Convert.ToInt32
                // throw FormatException.
                Konyv konyv = new Konyv(darabok[0], darabok[1], Convert.ToInt32(darabok[2]), Convert.ToInt32(darabok[3]));
                konyvList.Add(konyv);


                line = reader.ReadLine();
            }

            reader.Close();
            fs.Close();
            return konyvList;
        }
    }
}
