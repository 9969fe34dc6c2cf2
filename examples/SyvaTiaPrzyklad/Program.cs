/*
 * Sets up the SyvaTia environment and checks the database. If Kategorie is empty it runs
 * Przyklad.sql to load sample data. It then dispatches on args[0]: "wzorce" prints the chosen
 * symbol, "seria" prints one document per value, and any other word takes the print path. The
 * print path either saves without editing or runs the Druk window as the main form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyvaTia;

namespace SyvaTiaPrzyklad
{
    /// <summary>
    /// Część programu DOK: ustawia środowisko SyvaTia, a potem wybiera wzorzec, drukuje dokument albo serię
    /// </summary>
    class Program
    {
        /// <summary>
        /// The same connection string goes to Start and to the direct access object, so both use
        /// one database.
        /// </summary>
        const string Polaczenie = "Host=127.0.0.1;Database=syvatia;Username=enterprise;Password=enterprise";

        /// <summary>
        /// SyvaTiaPrzyklad wzorce KAT TYP
        /// SyvaTiaPrzyklad druk KAT TYP SYMBOL nazwa=wartość … [--zapisz NAZWA [--pdf]]
        /// SyvaTiaPrzyklad seria KAT TYP SYMBOL nazwa=w1,w2,… [--pokaz]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string katalog = AppDomain.CurrentDomain.BaseDirectory;
            Start.UstawSrodowisko(Polaczenie, katalog);
            Start.TestBazy();
            Infra.Bazy.DostepBd baza = Infra.Bazy.FabrykaDostepu.DajDostepBd(Polaczenie);
            // Sample data is loaded only into an empty Kategorie, so repeated runs do not insert
            // it twice.
            if (baza.PolDajInt("select count(*) from Kategorie") == 0)
                baza.PolBezW(File.ReadAllText(Path.Combine(katalog, "Przyklad.sql")));

            // With no arguments, args[0] throws IndexOutOfRangeException.
            if (args[0] == "wzorce")
            {
                Console.WriteLine(Start.WybierzWzorzec(args[1], args[2], null));
                return;
            }

            string plik = Dokumenty.DajDokument(args[1], args[2], args[3]);
            Druk druk = new Druk(plik);
            // Only arguments from index 4 that contain '=' count as markers, and flags are
            // ignored. For example, "druk K T S a=1 --zapisz out" gives the markers {"a=1"}.
            string[] znaczniki = args.Skip(4).Where(a => a.Contains("=")).ToArray();
            if (args[0] == "seria")
            {
                Druk.PokazDokument = args.Contains("--pokaz");
                // Only the first marker drives a series. Splitting into at most two parts keeps
                // any later '=' in the value, so "nr=1,2,3" becomes the name nr with the values 1,
                // 2 and 3.
                string[] znacznik = znaczniki[0].Split(new[] { '=' }, 2);
                druk.PokazSeryjnie(new Seria(znacznik[0], znacznik[1].Split(',')), null);
                return;
            }

            foreach (string para in znaczniki)
            {
                string[] znacznik = para.Split(new[] { '=' }, 2);
                druk.ZapamietajZnacznik(znacznik[0], znacznik[1]);
            }
            int zapisz = Array.IndexOf(args, "--zapisz");
            // Index 0 is always the mode word, so a match is above 0. The name to save under is
            // the next argument.
            if (zapisz > 0)
            {
                Druk.ZapamietajDokumentJako = args[zapisz + 1];
                druk.ZapiszJakoPDF = args.Contains("--pdf");
                Console.WriteLine(druk.ZapiszBezEdycji());
            }
            else
            {
                Druk.PokazDokument = true;
                Application.Run(druk);
            }
        }

        /// <summary>
        /// Seria: jeden dokument wzorca na każdą wartość znacznika
        /// </summary>
        class Seria : IWczytajDokumentIterator
        {
            private readonly string nazwa;
            private readonly string[] wartosci;
            /// <summary>
            /// Index of the value the next call will load.
            /// </summary>
            private int nastepna = 0;

            public Seria(string pNazwa, string[] pWartosci)
            {
                nazwa = pNazwa;
                wartosci = pWartosci;
            }

            public bool WczytajNastepnyDokument(Druk druk)
            {
                if (nastepna >= wartosci.Length)
                    return false;
                // The post-increment leaves nastepna one past the loaded value, so ZapiszDokument
                // reads nastepna - 1. With three values the first three calls return true and the
                // fourth returns false.
                druk.ZapamietajZnacznik(nazwa, wartosci[nastepna++]);
                return true;
            }

            public void ZapiszDokument(Druk druk)
            {
                Console.WriteLine("Dokument serii: " + nazwa + "=" + wartosci[nastepna - 1]);
            }
        }
    }
}
