// Zastępca (stand-in) Microsoft Word: aplikacja Worda. Trzyma w pamięci otwarte dokumenty i zgłasza
// zdarzenia tam, gdzie robi to Word. Nie ma okna ani procesu.
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Word
{
    public delegate void DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void DocumentOpenEventHandler(Document Doc);
    public delegate void NewDocumentEventHandler(Document Doc);
    public delegate void QuitEventHandler();

    /// <summary>
    /// Zdarzenie Quit ma tę samą nazwę co metoda, więc jest dostępne przez ten interfejs
    /// </summary>
    public interface ApplicationEvents_Event
    {
        event QuitEventHandler Quit;
    }

    public class ApplicationClass : Application
    {
    }

    public class Application : ApplicationEvents_Event
    {
        private readonly Documents documents;
        private readonly Window activeWindow = new Window();
        private readonly Selection selection;
        private readonly Dialogs dialogs;
        private readonly List<ZadanieWydruku> wydruki = new List<ZadanieWydruku>();
        private QuitEventHandler quit;
        internal Document aktywny;
        /// <summary>
        /// Schowek Worda: fragment skopiowany przez Range.Copy
        /// </summary>
        internal object schowek;

        public event DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event DocumentOpenEventHandler DocumentOpen;
        public event NewDocumentEventHandler NewDocument;

        event QuitEventHandler ApplicationEvents_Event.Quit
        {
            add { quit += value; }
            remove { quit -= value; }
        }

        public Application()
        {
            documents = new Documents(this);
            selection = new Selection(this);
            dialogs = new Dialogs(this);
            // The starting printer name is this fixed text, not the name of an installed printer
            // as Word would report it.
            ActivePrinter = "Drukarka domyślna";
        }

        public Documents Documents
        {
            get { return documents; }
        }

        public Document ActiveDocument
        {
            get
            {
                if (aktywny == null)
                    throw new COMException("Polecenie jest niedostępne, ponieważ nie otwarto żadnego dokumentu.");
                return aktywny;
            }
        }

        public Window ActiveWindow
        {
            get { return activeWindow; }
        }

        public Selection Selection
        {
            get { return selection; }
        }

        public Dialogs Dialogs
        {
            get { return dialogs; }
        }

        public string ActivePrinter { get; set; }

        /// <summary>
        /// Wydruki zlecone dotąd przez PrintOut
        /// </summary>
        public List<ZadanieWydruku> Wydruki
        {
            get { return wydruki; }
        }

        /// <summary>
        /// Wydruk jest zlecany od razu, więc w tle nie czeka żaden
        /// </summary>
        public int BackgroundPrintingStatus
        {
            get { return 0; }
        }

        /// <summary>
        /// Zapamiętuje wydruk aktywnego dokumentu na aktywnej drukarce (także na Trace)
        /// </summary>
        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From,
            ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile, ref object Collate,
            ref object FileName, ref object ActivePrinterMacGX, ref object ManualDuplexPrint, ref object PrintZoomColumn, ref object PrintZoomRow,
            ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight)
        {
            // Only Copies is read, and only when it holds an int; Range, Pages, From, To,
            // OutputFileName and PrintToFile are ignored, while Word applies them to the printout.
            Drukuj(ActivePrinter, Copies is int ? (int)Copies : 1);
        }

        internal void Drukuj(string drukarka, int kopie)
        {
            ZadanieWydruku zadanie = new ZadanieWydruku { Dokument = ActiveDocument.FullName, Drukarka = drukarka, Kopie = kopie };
            wydruki.Add(zadanie);
            Trace.WriteLine("Wydruk: " + zadanie.Dokument + " na " + zadanie.Drukarka + ", kopii: " + zadanie.Kopie, "Word");
        }

        public bool Visible { get; set; }

        /// <summary>
        /// Zapis odbywa się od razu, więc w tle nie czeka żaden
        /// </summary>
        public int BackgroundSavingStatus
        {
            get { return 0; }
        }

        /// <summary>
        /// Does nothing here, whereas Word activates its application window.
        /// </summary>
        public void Activate()
        {
        }

        /// <summary>
        /// SaveChanges and the other arguments are ignored and open documents are simply dropped,
        /// whereas Word saves, discards or prompts according to SaveChanges.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            documents.lista.Clear();
            aktywny = null;
            if (quit != null)
                quit();
        }

        internal bool ZglosZamkniecie(Document doc)
        {
            bool cancel = false;
            if (DocumentBeforeClose != null)
                DocumentBeforeClose(doc, ref cancel);
            return cancel;
        }

        internal void ZglosOtwarcie(Document doc)
        {
            if (DocumentOpen != null)
                DocumentOpen(doc);
        }

        internal void ZglosNowy(Document doc)
        {
            if (NewDocument != null)
                NewDocument(doc);
        }
    }

    public class Window
    {
        private readonly Pane activePane = new Pane();

        public bool DisplayRightRuler { get; set; }
        public bool DisplayScreenTips { get; set; }
        public bool DisplayVerticalRuler { get; set; }

        public Pane ActivePane
        {
            get { return activePane; }
        }
    }

    public class Pane
    {
        private readonly View view = new View();

        public bool DisplayRulers { get; set; }

        public View View
        {
            get { return view; }
        }
    }

    public class View
    {
        public WdViewType Type { get; set; }
    }
}
