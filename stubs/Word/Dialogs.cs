// Zastępca (stand-in) Microsoft Word: okna dialogowe Worda (tylko okno drukowania) i zapamiętane wydruki.
using System.Runtime.InteropServices;

namespace Word
{
    public class Dialogs
    {
        private readonly Application aplikacja;

        internal Dialogs(Application pAplikacja)
        {
            aplikacja = pAplikacja;
        }

        public Dialog Item(WdWordDialog Index)
        {
            // Any dialog but printing throws COMException here, while Word offers every built-in
            // dialog.
            if (Index != WdWordDialog.wdDialogFilePrint)
                throw new COMException("Okno dialogowe niedostępne: " + Index);
            return new Dialog(aplikacja);
        }
    }

    /// <summary>
    /// Okno drukowania: Show zatwierdza je od razu (-1) z ustawieniami drukowania aktywnej drukarki i, jak Word po OK,
    /// drukuje aktywny dokument
    /// </summary>
    public class Dialog
    {
        private readonly Application aplikacja;

        internal Dialog(Application pAplikacja)
        {
            aplikacja = pAplikacja;
            Printer = pAplikacja.ActivePrinter;
            NumCopies = 1;
            Range = 0;
            From = "";
            To = "";
            Pages = "";
            FileName = "";
            Collate = true;
        }

        public string Printer { get; set; }
        public int NumCopies { get; set; }
        public bool Background { get; set; }
        public bool AppendPrFile { get; set; }
        public int Range { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Pages { get; set; }
        public bool PrintToFile { get; set; }
        public bool Collate { get; set; }
        public string FileName { get; set; }
        public bool DuplexPrint { get; set; }
        public int PrintZoomColumn { get; set; }
        public int PrintZoomRow { get; set; }
        public int PrintZoomPaperWidth { get; set; }
        public int PrintZoomPaperHeight { get; set; }

        /// <summary>
        /// No window appears and TimeOut is ignored. Only Printer and NumCopies reach the print, so
        /// Range, Pages and Collate have no effect, unlike in Word.
        /// </summary>
        public int Show(ref object TimeOut)
        {
            aplikacja.Drukuj(Printer, NumCopies);
            return -1;
        }
    }

    /// <summary>
    /// Wydruk zlecony przez PrintOut
    /// </summary>
    public class ZadanieWydruku
    {
        public string Dokument { get; internal set; }
        public string Drukarka { get; internal set; }
        public int Kopie { get; internal set; }
    }
}
