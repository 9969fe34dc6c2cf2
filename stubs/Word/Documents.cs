// Zastępca (stand-in) Microsoft Word: kolekcja otwartych dokumentów.
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Word
{
    public class Documents
    {
        private readonly Application aplikacja;
        internal readonly List<Document> lista = new List<Document>();

        internal Documents(Application pAplikacja)
        {
            aplikacja = pAplikacja;
        }

        public int Count
        {
            get { return lista.Count; }
        }

        /// <summary>
        /// Otwiera plik: dokument pamięta jego nazwę i zawartość
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible)
        {
            // Only FileName is used: ReadOnly, PasswordDocument, Visible and the rest are ignored,
            // whereas Word honours them.
            string nazwa = (string)FileName;
            if (!File.Exists(nazwa))
                throw new COMException("Nie można odnaleźć pliku: " + nazwa);
            Document doc = new Document(aplikacja, Path.GetFullPath(nazwa), File.ReadAllBytes(nazwa));
            Dodaj(doc);
            aplikacja.ZglosOtwarcie(doc);
            return doc;
        }

        /// <summary>
        /// Tworzy nowy, pusty dokument
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            // Template is ignored: every new document is an empty .docx, while Word bases it on
            // the given or default template.
            Document doc = new Document(aplikacja, null, Document.PustyDocx());
            Dodaj(doc);
            aplikacja.ZglosNowy(doc);
            return doc;
        }

        /// <summary>
        /// Zamyka wszystkie dokumenty; każdy, którego zamknięcia nie anulowano w DocumentBeforeClose
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (Document doc in lista.ToArray())
            {
                doc.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
            }
        }

        private void Dodaj(Document doc)
        {
            lista.Add(doc);
            aplikacja.aktywny = doc;
        }

        internal void Usun(Document doc)
        {
            lista.Remove(doc);
            if (aplikacja.aktywny == doc)
                aplikacja.aktywny = lista.Count > 0 ? lista[lista.Count - 1] : null;
        }
    }
}
