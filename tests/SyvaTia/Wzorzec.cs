/*
 * Builds the shared SyvaTia fixtures: the example database and a small template .docx written with
 * the Open XML SDK. It also provides a reader that flattens a .docx to text for comparisons.
 * DanePrzykladu must run before the template is used, so that its type and tag functions exist.
 * Docx returns a new temp file on each call.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Tests.SyvaTia
{
    /// <summary>
    /// Dane przykładu (examples/SyvaTiaPrzyklad/Przyklad.sql) i wzorzec .docx ze znacznikami jego funkcji
    /// </summary>
    static class Wzorzec
    {
        internal static void DanePrzykladu()
        {
            BazaSyvaTia.Nowa();
            // Przyklad.sql is read from a SyvaTia folder beside the test binaries, so it has to be
            // copied to the output.
            BazaSyvaTia.Sql(File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "SyvaTia", "Przyklad.sql")));
        }

        /// <summary>
        /// Wzorzec: zakładki NAZWISKO_1 i ADRES_KOR_2, tabela POZYCJE_3 (nagłówek i wiersz &lt;Towar&gt; &lt;Ilosc&gt; &lt;Cena&gt;),
        /// obraz w tekście i za nim dwa kształty pływające, wszystkie opisane KOD
        /// </summary>
        internal static string Docx()
        {
            string plik = Pomocnicze.PlikTymczasowy(".docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(plik, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // Bookmark names end with a number after the tag, as in NAZWISKO_1 and
                // ADRES_KOR_2, and each BookmarkStart shares its Id with its BookmarkEnd. The
                // Inline drawing sits in the text, while the two Anchor drawings float.
                W.Body body = new W.Body(
                    new W.Paragraph(new W.Run(new W.Text("Faktura VAT"))),
                    Zakladka("1", "NAZWISKO_1", "NAZWISKO"),
                    Zakladka("2", "ADRES_KOR_2", "ADRES(KOR)"),
                    new W.Table(
                        new W.TableRow(Komorka(new W.BookmarkStart { Id = "3", Name = "POZYCJE_3" }, new W.Run(new W.Text("Towar")), new W.BookmarkEnd { Id = "3" }),
                            Komorka(new W.Run(new W.Text("Ilosc"))), Komorka(new W.Run(new W.Text("Cena")))),
                        new W.TableRow(Komorka(new W.Run(new W.Text("<Towar>"))), Komorka(new W.Run(new W.Text("<Ilosc>"))), Komorka(new W.Run(new W.Text("<Cena>"))))),
                    new W.Paragraph(new W.Run(new W.Drawing(new DW.Inline(new DW.Extent { Cx = 1270000, Cy = 635000 }, new DW.DocProperties { Id = 1U, Name = "Kod", Description = "KOD" }))),
                        new W.Run(new W.Drawing(new DW.Anchor(new DW.Extent { Cx = 1270000, Cy = 635000 }, new DW.DocProperties { Id = 2U, Name = "Kod2", Description = "KOD" }))),
                        new W.Run(new W.Drawing(new DW.Anchor(new DW.Extent { Cx = 1270000, Cy = 635000 }, new DW.DocProperties { Id = 3U, Name = "Kod3", Description = "KOD" })))),
                    new W.Paragraph(new W.Run(new W.Text("Koniec"))));
                // The body becomes the main part's document, and disposing of the package at the
                // end of the using block writes the file.
                doc.AddMainDocumentPart().Document = new W.Document(body);
            }
            return plik;
        }

        /// <summary>
        /// Tekst dokumentu .docx: akapity po kolei, komórki tabel rozdzielone "|"
        /// </summary>
        internal static string Tekst(string plik)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(plik, false))
            {
                // A paragraph holding only drawings has empty InnerText, so it shows as an empty
                // line. Table rows are joined by "\n" like paragraphs.
                return string.Join("\n", doc.MainDocumentPart.Document.Body.Elements().Select(e => e is W.Table
                    ? string.Join("\n", e.Elements<W.TableRow>().Select(r => string.Join("|", r.Elements<W.TableCell>().Select(c => c.InnerText))))
                    : e.InnerText));
            }
        }

        private static W.Paragraph Zakladka(string id, string nazwa, string tekst)
        {
            // Space Preserve keeps the trailing space of "Klient: ", which XML whitespace handling
            // would otherwise drop, so the text reads "Klient: Kowalski".
            return new W.Paragraph(new W.Run(new W.Text("Klient: ") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }),
                new W.BookmarkStart { Id = id, Name = nazwa }, new W.Run(new W.Text(tekst)), new W.BookmarkEnd { Id = id });
        }

        private static W.TableCell Komorka(params DocumentFormat.OpenXml.OpenXmlElement[] zawartosc)
        {
            // A table cell must hold at least one paragraph, so the content is wrapped in one.
            return new W.TableCell(new W.Paragraph(zawartosc));
        }
    }
}
