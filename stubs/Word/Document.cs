// Zastępca (stand-in) Microsoft Word: dokument trzymany w pamięci jako bajty pliku .docx.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Word
{
    public interface _Document
    {
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
        void Activate();
    }

    public class Document : _Document
    {
        private const int wdFormatPDF = 17;

        internal readonly Application aplikacja;
        internal readonly Tresc tresc;
        private byte[] zawartosc;
        private object haslo;

        internal Document(Application pAplikacja, string pNazwa, byte[] pZawartosc)
        {
            aplikacja = pAplikacja;
            FullName = pNazwa;
            zawartosc = pZawartosc;
            tresc = new Tresc(this, pZawartosc);
            Saved = true;
            ProtectionType = WdProtectionType.wdNoProtection;
        }

        public Bookmarks Bookmarks
        {
            get { return new Bookmarks(this, tresc.zakladki); }
        }

        public Tables Tables
        {
            get { return new Tables(this, tresc.tabele); }
        }

        public Shapes Shapes
        {
            get { return new Shapes(this); }
        }

        public InlineShapes InlineShapes
        {
            get { return new InlineShapes(this, 0, tresc.tekst.Length); }
        }

        /// <summary>
        /// Start and End are cast to int, so leaving them Missing throws InvalidCastException here,
        /// whereas Word then returns the whole document.
        /// </summary>
        public Range Range(ref object Start, ref object End)
        {
            return new Range(this, (int)Start, (int)End);
        }

        /// <summary>
        /// Wiersz tabeli, którego zakres zaczyna się w start i kończy w end; null, gdy takiego nie ma
        /// </summary>
        internal Row WierszZakresu(int start, int end)
        {
            return tresc.tabele.SelectMany(t => t.wiersze).FirstOrDefault(w => w.Poczatek == start && w.Koniec == end);
        }

        public Application Application
        {
            get { return aplikacja; }
        }

        /// <summary>
        /// Ścieżka pliku dokumentu; null dla nowego, jeszcze niezapisanego
        /// </summary>
        public string FullName { get; private set; }

        public bool Saved { get; set; }

        public WdProtectionType ProtectionType { get; private set; }

        public void Protect(WdProtectionType Type, ref object NoReset, ref object Password)
        {
            if (ProtectionType != WdProtectionType.wdNoProtection)
                throw new COMException("Dokument jest już chroniony.");
            ProtectionType = Type;
            haslo = Password;
        }

        public void Unprotect(ref object Password)
        {
            if (!Equals(haslo, Password))
                throw new COMException("Nieprawidłowe hasło.");
            ProtectionType = WdProtectionType.wdNoProtection;
        }

        /// <summary>
        /// Zapisuje dokument pod podaną nazwą: bajty otwartego pliku (zmiany treści w pamięci nie trafiają do pliku), a w formacie 17 (wdFormatPDF) jednostronicowy
        /// PDF z tekstem akapitów
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
        {
            // Password, LockComments and the other options are ignored here, whereas Word applies
            // them to the saved file.
            string nazwa = (string)FileName;
            if (FileFormat is int && (int)FileFormat == wdFormatPDF)
            {
                File.WriteAllBytes(nazwa, Pdf.Strona(Akapity()));
            }
            else
            {
                File.WriteAllBytes(nazwa, zawartosc);
                FullName = Path.GetFullPath(nazwa);
            }
            Saved = true;
        }

        /// <summary>
        /// Zamyka dokument, chyba że obsługa DocumentBeforeClose anulowała zamknięcie
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // SaveChanges is ignored, so nothing is saved. Closing a document that is already
            // closed returns silently here, whereas Word raises an error.
            if (!aplikacja.Documents.lista.Contains(this) || aplikacja.ZglosZamkniecie(this))
                return;
            aplikacja.Documents.Usun(this);
        }

        public void Activate()
        {
            aplikacja.aktywny = this;
        }

        internal List<string> Akapity()
        {
            using (MemoryStream ms = new MemoryStream(zawartosc))
            using (WordprocessingDocument doc = WordprocessingDocument.Open(ms, false))
            {
                return doc.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().Select(p => p.InnerText).ToList();
            }
        }

        internal static byte[] PustyDocx()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document))
                {
                    doc.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph()));
                }
                return ms.ToArray();
            }
        }
    }
}
