// Zastępca (stand-in) Microsoft Word: obrazy w tekście (InlineShape, znak '\u0001' w tekście) i kształty pływające
// (Shape, zakotwiczone w miejscu tekstu).
using System.Collections.Generic;
using System.Linq;

namespace Word
{
    public class InlineShapes
    {
        private readonly List<InlineShape> lista;

        internal InlineShapes(Document dokument, int start, int end)
        {
            lista = dokument.tresc.obrazy.Where(o => o.pozycja.wartosc >= start && o.pozycja.wartosc < end).OrderBy(o => o.pozycja.wartosc).ToList();
        }

        public int Count
        {
            get { return lista.Count; }
        }

        public InlineShape Item(int Index)
        {
            return lista[Index - 1];
        }
    }

    public class InlineShape
    {
        private readonly Document dokument;
        internal readonly Pozycja pozycja;

        internal InlineShape(Document pDokument, Pozycja pPozycja)
        {
            dokument = pDokument;
            pozycja = pPozycja;
            LockAspectRatio = Office.MsoTriState.msoTrue;
        }

        public string AlternativeText { get; set; }
        public Office.MsoTriState LockAspectRatio { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public void Select()
        {
            dokument.aplikacja.Selection.Ustaw(dokument, pozycja.wartosc, pozycja.wartosc + 1);
        }

        public void Delete()
        {
            dokument.tresc.Zamien(pozycja.wartosc, pozycja.wartosc + 1, "");
        }

        /// <summary>
        /// Zamienia obraz w tekście na kształt pływający zakotwiczony w jego miejscu
        /// </summary>
        public Shape ConvertToShape()
        {
            int miejsce = pozycja.wartosc;
            Delete();
            Shape ksztalt = new Shape(dokument, dokument.tresc.NowaPozycja(miejsce, false));
            ksztalt.AlternativeText = AlternativeText;
            ksztalt.Width = Width;
            ksztalt.Height = Height;
            dokument.tresc.ksztalty.Add(ksztalt);
            return ksztalt;
        }
    }

    public class Shapes
    {
        private readonly Document dokument;

        internal Shapes(Document pDokument)
        {
            dokument = pDokument;
        }

        public int Count
        {
            get { return dokument.tresc.ksztalty.Count; }
        }

        public Shape Item(ref object Index)
        {
            // Index is cast to int, so a shape name throws InvalidCastException here, whereas Word
            // accepts a name too. A wrong number throws ArgumentOutOfRangeException rather than
            // COMException.
            return dokument.tresc.ksztalty[(int)Index - 1];
        }
    }

    public class Shape
    {
        private readonly Document dokument;
        private readonly Pozycja kotwica;
        private readonly WrapFormat wrapFormat = new WrapFormat();

        internal Shape(Document pDokument, Pozycja pKotwica)
        {
            dokument = pDokument;
            kotwica = pKotwica;
            LockAspectRatio = Office.MsoTriState.msoTrue;
        }

        public string AlternativeText { get; set; }
        public WdRelativeHorizontalPosition RelativeHorizontalPosition { get; set; }
        public WdRelativeVerticalPosition RelativeVerticalPosition { get; set; }
        /// <summary>
        /// Top, Left and the relative-position settings are only stored here and move nothing in
        /// the document, unlike in Word.
        /// </summary>
        public float Top { get; set; }
        public float Left { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public Office.MsoTriState LockAspectRatio { get; set; }

        public WrapFormat WrapFormat
        {
            get { return wrapFormat; }
        }

        /// <summary>
        /// Miejsce tekstu, w którym kształt jest zakotwiczony
        /// </summary>
        public Range Anchor
        {
            get { return new Range(dokument, kotwica.wartosc, kotwica.wartosc); }
        }

        public void Delete()
        {
            dokument.tresc.ksztalty.Remove(this);
            dokument.Saved = false;
        }
    }

    public class WrapFormat
    {
        public WdWrapType Type { get; set; }
    }
}
