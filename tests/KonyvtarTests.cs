/*
 * xUnit tests for the library classes: each test builds books and a library, calls one method,
 * then checks either the resulting list and counts or the text written to the console. Kimenet
 * captures that text by swapping Console.Out for a StringWriter while an action runs and putting
 * the original writer back afterwards. The startup test runs the assembly's entry point against
 * empty standard input and looks for expected lines in its output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Konyvtari_Rendszer.Tests
{
    // Every test here swaps the console, so they stay in one class and never run in parallel.
    public class KonyvtarTests
    {
        /// <summary>
        /// Shared by several tests and expected to print with Darab: 1, so no test may pass them to
        /// a method that changes their count.
        /// </summary>
        private static readonly Konyv k1 = new Konyv("Harry Potter", "J.K.Rowling", 2000);
        private static readonly Konyv k2 = new Konyv("Atomic Habits", "James Clear", 2015);

        private static string Kimenet(Action muvelet)
        {
            TextWriter eredeti = Console.Out;
            StringWriter iro = new StringWriter();
            Console.SetOut(iro);
            try
            {
                muvelet();
            }
            finally
            {
                // Restoring in finally keeps a throwing action from leaving later tests writing
                // into this buffer.
                Console.SetOut(eredeti);
            }
            // Normalising line endings lets the expected strings use "\n" on platforms where
            // NewLine is "\r\n".
            return iro.ToString().Replace(Environment.NewLine, "\n");
        }

        [Fact]
        public void Inditas_KiirjaAFajlKonyveitEsABejarast()
        {
            // With empty input every console read returns at once instead of waiting for a user.
            Console.SetIn(new StringReader(""));
            // The entry point is static, so the target is null, and it gets one empty string array
            // as its arguments.
            string kimenet = Kimenet(() => typeof(Konyv).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            Assert.Contains("Cím: Egri csillagok, Szerző: Gárdonyi Géza, Kiadás éve: 1901, Darab: 2\n", kimenet);
            Assert.Contains("Cím: Harry Potter, Szerző: J.K.Rowling, Kiadás éve: 2000, Darab: 2\n", kimenet);
            Assert.Contains("Nincs ilyen című könyv!\n", kimenet);
        }

        [Fact]
        public void FileReading_SoronkentEgyKonyv()
        {
            string ut = Path.GetTempFileName();
            // Each line holds title;author;year;count, which FileReading turns into one book.
            File.WriteAllLines(ut, new[] { "Egri csillagok;Gárdonyi Géza;1901;2", "Atomic Habits;James Clear;2015;1" });
            List<Konyv> konyvek = Program.FileReading(ut);
            // The file is removed before the asserts so a failed assertion leaves no temp file
            // behind.
            File.Delete(ut);
            Assert.Equal(2, konyvek.Count);
            // Comparing object arrays checks all four fields in one assertion.
            Assert.Equal(new object[] { "Egri csillagok", "Gárdonyi Géza", 1901, 2 }, new object[] { konyvek[0].cim, konyvek[0].szerzo, konyvek[0].kiadasEve, konyvek[0].darabszam });
            Assert.Equal("Atomic Habits", konyvek[1].cim);
        }

        [Fact]
        public void KonyvFelvetel_UjatHozzaad_UgyanazMindenAzonosCimutNovel()
        {
            Konyv konyv = new Konyv("Harry Potter", "J.K.Rowling", 2000);
            Konyv masik = new Konyv("Harry Potter", "J.K.Rowling", 2000, 3);
            Konyvtar k = new Konyvtar();
            k.KonyvFelvetel(konyv);
            k.KonyvFelvetel(masik);
            // Trace: konyv is added with count 1, and masik is a separate entry with count 3;
            // re-adding konyv raises every same-titled entry, giving 2 and 4.
            k.KonyvFelvetel(konyv);
            Assert.Equal(new List<Konyv> { konyv, masik }, k.konyvek);
            Assert.Equal(2, konyv.darabszam);
            Assert.Equal(4, masik.darabszam);
        }

        [Fact]
        public void Kilistazas_SoronkentEgyKonyv()
        {
            Konyvtar k = new Konyvtar(new List<Konyv> { k1, new Konyv("Egri csillagok", "Gárdonyi Géza", 1901, 2) });
            Assert.Equal("Cím: Harry Potter, Szerző: J.K.Rowling, Kiadás éve: 2000, Darab: 1\nCím: Egri csillagok, Szerző: Gárdonyi Géza, Kiadás éve: 1901, Darab: 2\n", Kimenet(k.Kilistazas));
        }

        [Fact]
        public void KeresesCimAlapjan_ElsoTalalatVagyUzenet()
        {
            Konyvtar k = new Konyvtar(new List<Konyv> { k2, k1, new Konyv("Harry Potter", "Más", 2010) });
            Assert.Equal("Cím: Harry Potter, Szerző: J.K.Rowling, Kiadás éve: 2000, Darab: 1\n", Kimenet(() => k.KeresesCimAlapjan("Harry Potter")));
            // Title search is case-sensitive, so the lower-case title finds nothing.
            Assert.Equal("Nincs ilyen című könyv!\n", Kimenet(() => k.KeresesCimAlapjan("harry potter")));
        }

        [Fact]
        public void KeresesSzerzoAlapjan_MindenTalalatVagyUzenet()
        {
            Konyvtar k = new Konyvtar(new List<Konyv> { k1, k2, new Konyv("Harry Potter és a Tűz Serlege", "J.K.Rowling", 2005) });
            Assert.Equal("Cím: Harry Potter, Szerző: J.K.Rowling, Kiadás éve: 2000, Darab: 1\nCím: Harry Potter és a Tűz Serlege, Szerző: J.K.Rowling, Kiadás éve: 2005, Darab: 1\n", Kimenet(() => k.KeresesSzerzoAlapjan("J.K.Rowling")));
            Assert.Equal("A keresett szerzőtől nem találtunk könyvet!\n", Kimenet(() => k.KeresesSzerzoAlapjan("Molnár Ferenc")));
        }

        [Fact]
        public void KonyvModositas_ElsoAzonosCimutCsereli_TalalatNelkulNemValtozik()
        {
            Konyv masik = new Konyv("Harry Potter", "J.K.Rowling", 2000);
            Konyvtar k = new Konyvtar(new List<Konyv> { k1, masik });
            // Only the title is matched, since author and year differ yet k1 is replaced, while
            // the later masik stays.
            k.KonyvModositas(new Konyv("Harry Potter", "Más", 1999), k2);
            Assert.Equal(new List<Konyv> { k2, masik }, k.konyvek);
            k.KonyvModositas(new Konyv("Aranyember", "Jókai Mór", 1872), k1);
            Assert.Equal(new List<Konyv> { k2, masik }, k.konyvek);
        }

        [Fact]
        public void KonyvTorles_CsakAzElsoElofordulast()
        {
            Konyvtar k = new Konyvtar(new List<Konyv> { k2, k1, k2 });
            k.KonyvTorles(k2);
            // A new object with the same values removes k1, so removal does not depend on
            // reference identity.
            k.KonyvTorles(new Konyv("Harry Potter", "J.K.Rowling", 2000));
            Assert.Equal(new List<Konyv> { k1, k2 }, k.konyvek);
        }
    }
}
