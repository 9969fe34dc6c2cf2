/*
 * Helpers shared by the tests: unique temporary file paths, and small .docx files built with the
 * Open XML SDK that hold one paragraph with one run of text per argument.
 */
using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Tests
{
    static class Pomocnicze
    {
        /// <summary>
        /// Nowa, niepowtarzalna ścieżka w katalogu tymczasowym
        /// </summary>
        internal static string PlikTymczasowy(string rozszerzenie)
        {
            return Path.Combine(Path.GetTempPath(), "test_" + Guid.NewGuid().ToString("N") + rozszerzenie);
        }

        /// <summary>
        /// Plik .docx z podanymi akapitami
        /// </summary>
        internal static string UtworzDocx(params string[] akapity)
        {
            string plik = PlikTymczasowy(".docx");
            // Disposing the package at the end of the using block saves it to the file, so the
            // path is returned only after that.
            using (WordprocessingDocument doc = WordprocessingDocument.Create(plik, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                W.Body body = new W.Body();
                foreach (string akapit in akapity)
                    body.Append(new W.Paragraph(new W.Run(new W.Text(akapit))));
                doc.AddMainDocumentPart().Document = new W.Document(body);
            }
            return plik;
        }
    }
}
