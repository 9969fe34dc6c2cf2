// Zastępca (stand-in) Microsoft Word: aplikacja Worda. Trzyma w pamięci otwarte dokumenty i zgłasza
// zdarzenia tam, gdzie robi to Word. Nie ma okna ani procesu.
using System.Collections.Generic;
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

    public interface Application
    {
        Documents Documents { get; }
        Document ActiveDocument { get; }
    }

    public class ApplicationClass : Application, ApplicationEvents_Event
    {
        private readonly Documents documents;
        private readonly Window activeWindow = new Window();
        private QuitEventHandler quit;
        internal Document aktywny;

        public event DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event DocumentOpenEventHandler DocumentOpen;
        public event NewDocumentEventHandler NewDocument;

        event QuitEventHandler ApplicationEvents_Event.Quit
        {
            add { quit += value; }
            remove { quit -= value; }
        }

        public ApplicationClass()
        {
            documents = new Documents(this);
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

        public bool Visible { get; set; }

        /// <summary>
        /// Zapis odbywa się od razu, więc w tle nie czeka żaden
        /// </summary>
        public int BackgroundSavingStatus
        {
            get { return 0; }
        }

        public void Activate()
        {
        }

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
