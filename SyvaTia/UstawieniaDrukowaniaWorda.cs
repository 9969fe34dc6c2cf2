/*
 * Takes a snapshot of the print dialog's settings, reading each property by name through
 * reflection. Every value is kept as an untyped object, unconverted, to be handed on later.
 */
using System.Reflection;

namespace SyvaTia
{
    /// <summary>
    /// Ustawienia wybrane w oknie drukowania Worda, przekazywane później do PrintOut
    /// </summary>
    public class UstawieniaDrukowaniaWorda
    {
        /// <summary>
        /// The fields hold whatever the dialog returned, without conversion or checks.
        /// </summary>
        public object Printer;
        public object Background;
        public object AppendPrFile;
        public object Range;
        public object From;
        public object To;
        public object NumCopies;
        public object Pages;
        public object PrintToFile;
        public object Collate;
        public object FileName;
        public object DuplexPrint;
        public object PrintZoomColumn;
        public object PrintZoomRow;
        public object PrintZoomPaperWidth;
        public object PrintZoomPaperHeight;

        /// <summary>
        /// Odczytuje ustawienia z okna drukowania (przez późne wiązanie, jak właściwości okna dialogowego Worda)
        /// </summary>
        public UstawieniaDrukowaniaWorda(Word.Dialog dialog)
        {
            Printer = Wartosc(dialog, "Printer");
            Background = Wartosc(dialog, "Background");
            AppendPrFile = Wartosc(dialog, "AppendPrFile");
            Range = Wartosc(dialog, "Range");
            From = Wartosc(dialog, "From");
            To = Wartosc(dialog, "To");
            NumCopies = Wartosc(dialog, "NumCopies");
            Pages = Wartosc(dialog, "Pages");
            PrintToFile = Wartosc(dialog, "PrintToFile");
            Collate = Wartosc(dialog, "Collate");
            FileName = Wartosc(dialog, "FileName");
            DuplexPrint = Wartosc(dialog, "DuplexPrint");
            PrintZoomColumn = Wartosc(dialog, "PrintZoomColumn");
            PrintZoomRow = Wartosc(dialog, "PrintZoomRow");
            PrintZoomPaperWidth = Wartosc(dialog, "PrintZoomPaperWidth");
            PrintZoomPaperHeight = Wartosc(dialog, "PrintZoomPaperHeight");
        }

        /// <summary>
        /// InvokeMember with GetProperty uses the runtime type of the dialog object. A name the
        /// dialog does not expose throws, so one missing setting stops the whole constructor.
        /// </summary>
        private static object Wartosc(Word.Dialog dialog, string nazwa)
        {
            return dialog.GetType().InvokeMember(nazwa, BindingFlags.GetProperty, null, dialog, null);
        }
    }
}
