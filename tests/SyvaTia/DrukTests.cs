/*
 * Checks Druk, which fills a template stored through Dokumenty with tag values and then saves,
 * prints or shows it in the Word control it drives. Printing is observed only through Trace lines
 * holding "Wydruk: ". A listener registered by the constructor and removed by Dispose catches
 * those lines. Windows are driven by handlers registered with Okna before ShowDialog or
 * PokazSeryjnie, which run when a matching form appears. Druk's settings are static, so Dispose
 * puts every one back to its default before the next test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using global::SyvaTia;
using Xunit;

namespace Tests.SyvaTia
{
    /// <summary>
    /// Druk wypełnia wzorzec zapisany w Dokumenty (jak program DOK: Dokumenty.DajDokument, potem Druk tego pliku)
    /// </summary>
    public class DrukTests : IDisposable
    {
        /// <summary>
        /// Print traces collected by Sluchacz; the assertions count them to tell how many documents
        /// were printed.
        /// </summary>
        readonly List<string> wydruki = new List<string>();
        readonly TraceListener sluchacz;

        public DrukTests()
        {
            // Loads fresh example data, then saves the WZ1 template under FAKTURY/FV so each test
            // can fetch it with DajDokument.
            Wzorzec.DanePrzykladu();
            Dokumenty.SetKategoria("FAKTURY");
            Dokumenty.SetTyp("FV");
            Dokumenty.ZapiszDokument("WZ1", Wzorzec.Docx());
            sluchacz = new Sluchacz(wydruki);
            Trace.Listeners.Add(sluchacz);
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(sluchacz);
            Druk.PokazDokument = false;
            Druk.WyborDrukarki = false;
            Druk.TylkoOdczyt = false;
            Druk.Zapamietaj = false;
            Druk.PozwolNaWyjscieBezZapamietania = false;
            Druk.ZapamietajDokumentJako = "";
            Druk.UstawieniaDrukowania = null;
            Okna.SprawdzBlad();
        }

        /// <summary>
        /// Write is ignored and WriteLine keeps only lines containing "Wydruk: ", so other trace
        /// output does not count as a print.
        /// </summary>
        class Sluchacz : TraceListener
        {
            readonly List<string> wydruki;
            public Sluchacz(List<string> pWydruki) { wydruki = pWydruki; }
            public override void Write(string tekst) { }
            public override void WriteLine(string tekst) { if (tekst.Contains("Wydruk: ")) wydruki.Add(tekst); }
        }

        /// <summary>
        /// Builds a Druk on a fresh copy of WZ1 with every tag filled. Each POZYCJE call adds one
        /// table row, its "|"-separated fields going into the &lt;Towar&gt;, &lt;Ilosc&gt; and
        /// &lt;Cena&gt; columns, so the two calls give the rows Obiad and Deser.
        /// </summary>
        static Druk Wypelniony()
        {
            Druk druk = new Druk(Dokumenty.DajDokument("FAKTURY", "FV", "WZ1"));
            Assert.True(druk.ZapamietajZnacznik("NAZWISKO", "Kowalski"));
            Assert.True(druk.ZapamietajZnacznik("ADRES_KOR", "ul. Lipowa 1"));
            Assert.True(druk.ZapamietajZnacznik("POZYCJE", "Obiad|2|12,50"));
            Assert.True(druk.ZapamietajZnacznik("POZYCJE", "Deser|1|5,00"));
            Assert.True(druk.ZapamietajZnacznik("KOD", "123456123456"));
            return druk;
        }

        /// <summary>
        /// A unique save name per test keeps the files written to the temp folder from colliding.
        /// </summary>
        static string NowaNazwa()
        {
            return "druk_" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void ZapiszBezEdycji_WypelniaZnacznikiProsteITablicoweWDocxIPdf()
        {
            Druk.ZapamietajDokumentJako = NowaNazwa();
            string docx = Wypelniony().ZapiszBezEdycji();

            // The empty line before Koniec is the paragraph holding only the barcode images, whose
            // text is empty.
            Assert.Equal("Faktura VAT\nKlient: Kowalski\nKlient: ul. Lipowa 1\nTowar|Ilosc|Cena\nObiad|2|12,50\nDeser|1|5,00\n\nKoniec", Wzorzec.Tekst(docx));

            Druk pdf = Wypelniony();
            pdf.ZapiszJakoPDF = true;
            // This uses the same static save name as above, but with ZapiszJakoPDF the result is a
            // separate .pdf file.
            string plikPdf = pdf.ZapiszBezEdycji();
            Assert.EndsWith(".pdf", plikPdf);
            string tresc = Encoding.ASCII.GetString(File.ReadAllBytes(plikPdf));
            Assert.Contains("(Klient: Kowalski) Tj", tresc);
            Assert.Contains("(Deser) Tj", tresc);
        }

        [Fact]
        public void DrukujBezEdycji_ZOknemDrukowaniaZapamietujeDrukarkeDlaKolejnychWydrukow()
        {
            Druk.WyborDrukarki = true;

            Wypelniony().DrukujBezEdycji();

            Assert.Single(wydruki);
            Assert.Contains("na Drukarka domyślna, kopii: 1", wydruki[0]);
            // After one printer dialog the choice is kept: the flag is cleared and the printer
            // stored. The second print below therefore runs without a dialog and still adds
            // exactly one trace.
            Assert.False(Druk.WyborDrukarki);
            Assert.Equal("Drukarka domyślna", Druk.UstawieniaDrukowania.Printer);

            Druk.ZapamietajDokumentJako = NowaNazwa();
            Wypelniony().DrukujIZapiszBezEdycji();
            Assert.Equal(2, wydruki.Count);
            // DrukujIZapiszBezEdycji also saves under ZapamietajDokumentJako in the temp folder.
            Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), Druk.ZapamietajDokumentJako + ".docx")));
        }

        [Fact]
        public void PokazDokument_ZnacznikKoduKreskowegoZastepujeObrazWDokumencie()
        {
            Druk.PokazDokument = true;
            Druk druk = Wypelniony();
            Word.InlineShape kod = null;
            Word.Shape[] plywajace = null;
            string tekst = null;
            // The handler runs once the Druk window is up and reads the shapes while the document
            // is open. It then closes the window, which lets ShowDialog below return.
            Okna.Gdy<Druk>(okno =>
            {
                Word.Document doc = Okna.Dokument(okno);
                kod = doc.InlineShapes.Item(1);
                // Shapes.Item takes its index by ref object, so each number is boxed first.
                plywajace = Enumerable.Range(1, doc.Shapes.Count).Select(k => { object i = k; return doc.Shapes.Item(ref i); }).ToArray();
                tekst = Okna.Tekst(doc);
                Okna.Przycisk(okno, "Zamknij bez drukowania").PerformClick();
            });

            druk.ShowDialog();

            Assert.Equal("KOD", kod.AlternativeText);
            Assert.Equal(Office.MsoTriState.msoFalse, kod.LockAspectRatio);
            // The template extent of 1270000 by 635000 EMU is 100 by 50 points at 12700 EMU per
            // point, so the barcode keeps the size of the image it replaced.
            Assert.Equal(100f, kod.Width);
            Assert.Equal(50f, kod.Height);
            // Każdy z dwóch kształtów pływających zastąpiony kodem (nowy kształt ma odblokowane proporcje).
            Assert.Equal(2, plywajace.Length);
            Assert.All(plywajace, k => Assert.Equal(Office.MsoTriState.msoFalse, k.LockAspectRatio));
            Assert.Contains("Klient: Kowalski\r", tekst);
            Assert.Empty(wydruki);
        }

        [Fact]
        public void ZapamietajZnacznik_NazwaBezFunkcjiAlboPrzyrostekFunkcjiBezParametru_Odrzucone()
        {
            // This Druk is never shown, so the test disposes of it itself.
            Druk druk = new Druk(Dokumenty.DajDokument("FAKTURY", "FV", "WZ1"));

            // A tag name must match a function of the template's type. NAZWISKO takes no
            // parameter, so a suffix is rejected, while ADRES accepts one.
            Assert.False(druk.ZapamietajZnacznik("NIEZNANY", "x"));
            Assert.False(druk.ZapamietajZnacznik("NAZWISKO_KOR", "x"));
            Assert.True(druk.ZapamietajZnacznik("ADRES_DOR", "x"));
            druk.Dispose();
        }

        [Fact]
        public void Zamkniecie_ZZapamietajWymagaZapisuAlboAnulujGdyWolno()
        {
            Druk.PokazDokument = true;
            Druk.Zapamietaj = true;
            Druk.PozwolNaWyjscieBezZapamietania = true;
            Druk druk = Wypelniony();
            bool odmowa = false;
            bool otwartePoOdmowie = false;
            Okna.Gdy<Druk>(okno =>
            {
                // Registered before Close so that it catches the refusal message shown while
                // closing; the window must stay open after it.
                Okna.Gdy(f => Okna.Komunikat(f, "Niedozwolona akcja!"), komunikat => { odmowa = true; komunikat.Close(); });
                okno.Close();
                otwartePoOdmowie = okno.Visible;
                // Wypełniony dokument ma niezapisane zmiany, więc kontrolka przy zamykaniu pyta o zapis.
                Okna.Gdy(f => Okna.Komunikat(f, "Zdecyduj!"), pytanie => pytanie.Close());
                // Anuluj is allowed here because PozwolNaWyjscieBezZapamietania is set, and it
                // ends the dialog with DialogResult.Ignore.
                Okna.Przycisk(okno, "&Anuluj").PerformClick();
            });

            druk.ShowDialog();

            Assert.True(odmowa);
            Assert.True(otwartePoOdmowie);
            Assert.Equal(DialogResult.Ignore, druk.DialogResult);
        }

        /// <summary>
        /// Seria programu-gospodarza: po jednym dokumencie wzorca na każde nazwisko
        /// </summary>
        class Seria : IWczytajDokumentIterator
        {
            /// <summary>
            /// nastepne is the index of the next name. WczytajNastepnyDokument advances it and
            /// ZapiszDokument reads nastepne - 1, so ZapiszDokument is valid only after a
            /// WczytajNastepnyDokument call that returned true.
            /// </summary>
            readonly string[] nazwiska;
            int nastepne = 0;
            internal readonly List<string> zapisane = new List<string>();

            internal Seria(params string[] pNazwiska)
            {
                nazwiska = pNazwiska;
            }

            public bool WczytajNastepnyDokument(Druk druk)
            {
                // Returning false ends the series; an empty series returns false on the first
                // call.
                if (nastepne >= nazwiska.Length)
                    return false;
                druk.ZapamietajZnacznik("NAZWISKO", nazwiska[nastepne++]);
                return true;
            }

            public void ZapiszDokument(Druk druk)
            {
                zapisane.Add(nazwiska[nastepne - 1]);
            }
        }

        [Fact]
        public void PokazSeryjnie_BezPokazywania_DrukujeKazdyDokumentSerii()
        {
            Seria seria = new Seria("Kowalski", "Nowak", "Wiśniewski");

            // With PokazDokument off, each document is printed and passed to ZapiszDokument
            // without being shown: three names give three traces.
            new Druk(Dokumenty.DajDokument("FAKTURY", "FV", "WZ1")).PokazSeryjnie(seria, null);

            Assert.Equal(new[] { "Kowalski", "Nowak", "Wiśniewski" }, seria.zapisane);
            Assert.Equal(3, wydruki.Count);
        }

        [Fact]
        public void PokazSeryjnie_PokazujeDokumentyPoKoleiAKoniecSeriiZamykaOkno()
        {
            Druk.PokazDokument = true;
            List<string> pokazane = new List<string>();
            // Mono zamyka okno modalne już przy ustawieniu DialogResult, więc reguła zamykania serii pokazuje ostrzeżenie.
            using (Okna.Zawsze(f => Okna.Komunikat(f, "Niedozwolona akcja!"), komunikat => komunikat.Close()))
            using (Okna.Zawsze(f => f is Druk && f.Enabled && !Application.OpenForms.Cast<Form>().Any(m => m.GetType().Name == "MessageBoxForm"), okno =>
            {
                // Word separates paragraphs with '\r', so index 1 is the second paragraph, the
                // filled "Klient: " line.
                pokazane.Add(Okna.Tekst(Okna.Dokument(okno)).Split('\r')[1]);
                Okna.Przycisk(okno, "Zamknij bez drukowania").PerformClick();
            }))
            {
                new Druk(Dokumenty.DajDokument("FAKTURY", "FV", "WZ1")).PokazSeryjnie(new Seria("Kowalski", "Nowak"), null);
            }

            Assert.Equal(new[] { "Klient: Kowalski", "Klient: Nowak" }, pokazane);
            // Closing without printing leaves no print trace for either document.
            Assert.Empty(wydruki);
        }

        [Fact]
        public void PokazSeryjnie_SeriaBezDokumentow_KomunikatIZamkniecieOkna()
        {
            Druk.PokazDokument = true;
            bool komunikat = false;
            // An empty series yields no document, so Druk reports an error, which this handler
            // notes and closes.
            Okna.Gdy(f => Okna.Komunikat(f, "Błąd"), okno => { komunikat = true; okno.Close(); });

            new Druk(Dokumenty.DajDokument("FAKTURY", "FV", "WZ1")).PokazSeryjnie(new Seria(), null);

            Assert.True(komunikat);
        }
    }
}
