/*
 * Checks WinWordControl, which loads a document into a Word application and saves, protects and
 * closes it, using docx files created in the temp folder. Each test creates the control in a using
 * block so it is disposed of even when an assertion fails. The document and its Application are
 * read through the control's document field.
 */
using System.IO;
using System.Text;
using Xunit;
using Kontrolka = global::WinWordControl.WinWordControl;

namespace Tests.WinWordControl
{
    /// <summary>
    /// Kontrolka działa na zastępcy Worda (stubs/Word) i user32 (stubs/user32)
    /// </summary>
    public class WinWordControlTests
    {
        /// <summary>
        /// Missing.Value fills optional COM parameters that are passed by ref.
        /// </summary>
        static object brak = System.Reflection.Missing.Value;

        [Fact]
        public void LoadDocument_ZapisPodNowaNazwaKopiujeDokument()
        {
            string wej = Pomocnicze.UtworzDocx("Pierwszy akapit");
            string wyj = Pomocnicze.PlikTymczasowy(".docx");
            using (Kontrolka word = new Kontrolka())
            {
                word.LoadDocument(wej, false, false);
                // Clearing Saved marks the document as changed, which
                // CzyDokumentMaNiezapisaneZmiany reports.
                word.document.Saved = false;
                Assert.True(word.CzyDokumentMaNiezapisaneZmiany);

                // Saving under a new name writes an exact copy of the loaded bytes, clears the
                // changed state and sets ZapisanoDokumentNaDysku.
                word.SaveDocument(wyj);

                Assert.Equal(File.ReadAllBytes(wej), File.ReadAllBytes(wyj));
                Assert.False(word.CzyDokumentMaNiezapisaneZmiany);
                Assert.True(word.ZapisanoDokumentNaDysku);
            }
        }

        [Fact]
        public void SaveDocumentAsPDF_ZapisujeTekstAkapitow()
        {
            string wej = Pomocnicze.UtworzDocx("Pierwszy akapit", "Drugi (akapit)");
            string pdf = Pomocnicze.PlikTymczasowy(".pdf");
            using (Kontrolka word = new Kontrolka())
            {
                word.LoadDocument(wej, false, false);

                word.SaveDocumentAsPDF(pdf);
            }

            string tresc = Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF-", tresc);
            Assert.Contains("(Pierwszy akapit) Tj", tresc);
            // Parentheses inside a PDF string literal are escaped with a backslash, so each
            // paragraph appears as one escaped Tj string.
            Assert.Contains("(Drugi \\(akapit\\)) Tj", tresc);
        }

        [Fact]
        public void LoadDocument_BrakPlikuDajeNowyDokumentZapisywanyPodTaNazwa()
        {
            string plik = Pomocnicze.PlikTymczasowy(".docx");
            using (Kontrolka word = new Kontrolka())
            {
                // Loading a path that does not exist opens a new document without creating the
                // file. The argument-less SaveDocument then writes it under that path.
                word.LoadDocument(plik, false, false);
                Assert.False(File.Exists(plik));

                word.SaveDocument();

                Assert.True(File.Exists(plik));
                using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(plik, false))
                {
                    Assert.NotNull(doc.MainDocumentPart.Document.Body);
                }
            }
        }

        [Fact]
        public void OchronaPrzedPisaniem_WlaczaIWylaczaOchrone()
        {
            using (Kontrolka word = new Kontrolka())
            {
                word.LoadDocument(Pomocnicze.UtworzDocx("x"), false, false);

                word.OchronaPrzedPisaniem(true);
                // Turning protection on allows only comments; turning it off removes protection.
                Assert.Equal(Word.WdProtectionType.wdAllowOnlyComments, word.document.ProtectionType);
                word.OchronaPrzedPisaniem(false);
                Assert.Equal(Word.WdProtectionType.wdNoProtection, word.document.ProtectionType);
            }
        }

        [Fact]
        public void CloseControl_ZamykaWordaRazADrugieWywolanieNicNieRobi()
        {
            using (Kontrolka word = new Kontrolka())
            {
                word.LoadDocument(Pomocnicze.UtworzDocx("x"), false, false);
                Word.Application app = word.document.Application;
                int zamkniecia = 0;
                ((Word.ApplicationEvents_Event)app).Quit += () => zamkniecia++;

                word.CloseControl();
                word.CloseControl();

                // The second CloseControl does nothing: Word quits once, no document stays open
                // and the field is null.
                Assert.Equal(1, zamkniecia);
                Assert.Equal(0, app.Documents.Count);
                Assert.Null(word.document);
            }
        }

        [Fact]
        public void OnClose_WetujeZamkniecieDokumentuPrzezWorda()
        {
            using (Kontrolka word = new Kontrolka())
            {
                word.LoadDocument(Pomocnicze.UtworzDocx("x"), false, false);
                // Close is both a method and an event on Document, so the call below goes through
                // Word._Document.
                object nieZapisuj = Word.WdSaveOptions.wdDoNotSaveChanges;

                ((Word._Document)word.document).Close(ref nieZapisuj, ref brak, ref brak);

                // The control vetoes the close started from Word, so the document stays open.
                Assert.Equal(1, word.document.Application.Documents.Count);
            }
        }

        [Fact]
        public void OnNewDoc_ZamykaTylkoDokumentOtwartyWeWordzie()
        {
            using (Kontrolka word = new Kontrolka())
            {
                word.LoadDocument(Pomocnicze.UtworzDocx("x"), false, false);
                Word.Application app = word.document.Application;
                object nie = false;

                // The control closes a document opened in Word behind its back, so the count stays
                // 1 and its own document remains active.
                app.Documents.Add(ref brak, ref nie, ref brak, ref brak);

                Assert.Equal(1, app.Documents.Count);
                Assert.Same(word.document, app.ActiveDocument);
            }
        }
    }
}
