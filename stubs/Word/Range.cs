// Zastępca (stand-in) Microsoft Word: zakres tekstu dokumentu i zaznaczenie.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Word
{
    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Range
    {
        /// <summary>
        /// Format schowka, którym Range.Copy zaznacza, że schowek trzyma skopiowany fragment dokumentu
        /// </summary>
        internal const string FormatKopii = "Word.Kopia";

        internal readonly Document dokument;
        private readonly Pozycja poczatek;
        private readonly Pozycja koniec;
        private readonly Cell komorka;
        private readonly ParagraphFormat paragraphFormat = new ParagraphFormat();

        internal Range(Document pDokument, int start, int end, Cell pKomorka = null)
        {
            dokument = pDokument;
            poczatek = pDokument.tresc.NowaPozycja(start, false);
            koniec = pDokument.tresc.NowaPozycja(Math.Max(start, end), false);
            komorka = pKomorka;
        }

        public int Start
        {
            get { return poczatek.wartosc; }
            set
            {
                poczatek.wartosc = Math.Max(0, Math.Min(value, dokument.tresc.tekst.Length));
                koniec.wartosc = Math.Max(koniec.wartosc, poczatek.wartosc);
            }
        }

        public int End
        {
            get { return koniec.wartosc; }
            set
            {
                koniec.wartosc = Math.Max(0, Math.Min(value, dokument.tresc.tekst.Length));
                poczatek.wartosc = Math.Min(koniec.wartosc, poczatek.wartosc);
            }
        }

        /// <summary>
        /// Tekst zakresu; zakres komórki kończy się jej znacznikiem "\r\a", a nadanie mu tekstu zmienia treść komórki
        /// </summary>
        public string Text
        {
            get { return dokument.tresc.tekst.ToString(Start, End - Start); }
            set
            {
                int start = komorka != null ? komorka.poczatek.wartosc : Start;
                int end = komorka != null ? komorka.koniec.wartosc : End;
                dokument.tresc.Zamien(start, end, value ?? "");
                poczatek.wartosc = start;
                koniec.wartosc = start + (value ?? "").Length + (komorka != null ? Tresc.KoniecKomorki.Length : 0);
            }
        }

        /// <summary>
        /// Bold is only stored here and formats no text, unlike in Word.
        /// </summary>
        public int Bold { get; set; }

        /// <summary>
        /// Each Range has its own ParagraphFormat, so a set Alignment reaches neither the document
        /// nor other ranges, unlike in Word.
        /// </summary>
        public ParagraphFormat ParagraphFormat
        {
            get { return paragraphFormat; }
        }

        public InlineShapes InlineShapes
        {
            get { return new InlineShapes(dokument, Start, End); }
        }

        public void Select()
        {
            dokument.aplikacja.Selection.Ustaw(dokument, Start, End);
        }

        /// <summary>
        /// Przesuwa początek zakresu do pierwszego znaku z Cset; gdy go nie ma, zakres się nie zmienia
        /// </summary>
        public int MoveStartUntil(ref object Cset, object Count)
        {
            // Count is ignored: the search always runs forward and only up to End, while Word uses
            // Count for direction and limit.
            string znaki = Cset.ToString();
            for (int i = Start; i < End; i++)
            {
                if (znaki.IndexOf(dokument.tresc.tekst[i]) >= 0)
                {
                    int przesuniecie = i - Start;
                    Start = i;
                    return przesuniecie;
                }
            }
            return 0;
        }

        /// <summary>
        /// Kopiuje zakres do schowka Worda; zakres całego wiersza tabeli kopiuje się jako wiersz
        /// </summary>
        public void Copy()
        {
            // Only an empty marker goes to the system clipboard while the content stays in the
            // application, so other programs cannot paste it, unlike with Word.
            Row wiersz = dokument.WierszZakresu(Start, End);
            dokument.aplikacja.schowek = wiersz != null ? (object)wiersz.komorki.Select(k => k.Tresc).ToList() : Text;
            Clipboard.SetData(FormatKopii, "");
        }

        /// <summary>
        /// Wkleja w miejsce zakresu: skopiowany wiersz tabeli przed wiersz zakresu, skopiowany tekst albo obraz ze schowka
        /// (w tekście, jako znak obrazu)
        /// </summary>
        public void Paste()
        {
            if (Clipboard.ContainsData(FormatKopii))
            {
                List<string> komorki = dokument.aplikacja.schowek as List<string>;
                if (komorki != null)
                {
                    Row wiersz = dokument.WierszZakresu(Start, End);
                    if (wiersz == null)
                        throw new COMException("Wiersz tabeli można wkleić tylko w miejsce wiersza.");
                    wiersz.tabela.WstawWierszPrzed(wiersz, komorki);
                }
                else
                {
                    Text = (string)dokument.aplikacja.schowek;
                }
            }
            else if (Clipboard.ContainsImage())
            {
                int start = Start;
                dokument.tresc.Zamien(start, End, Tresc.ZnakObrazu.ToString());
                // A pasted image always gets 96 by 96 here, whatever its real size, whereas Word
                // uses the picture's dimensions.
                dokument.tresc.obrazy.Add(new InlineShape(dokument, dokument.tresc.NowaPozycja(start, false)) { Width = 96, Height = 96 });
            }
        }
    }

    /// <summary>
    /// Zaznaczenie w aktywnym dokumencie
    /// </summary>
    public class Selection
    {
        private readonly Application aplikacja;
        private Range zakres;

        internal Selection(Application pAplikacja)
        {
            aplikacja = pAplikacja;
        }

        private Range Zakres
        {
            get
            {
                // Switching documents drops the old selection and starts at 0 in the new one,
                // whereas Word keeps a separate selection in each document window.
                Document doc = aplikacja.ActiveDocument;
                if (zakres == null || zakres.dokument != doc)
                    zakres = new Range(doc, 0, 0);
                return zakres;
            }
        }

        internal void Ustaw(Document doc, int start, int end)
        {
            zakres = new Range(doc, start, end);
        }

        public int Start
        {
            get { return Zakres.Start; }
            set { Zakres.Start = value; }
        }

        public int End
        {
            get { return Zakres.End; }
            set { Zakres.End = value; }
        }

        /// <summary>
        /// Tekst zaznaczenia; nowy tekst zastępuje zaznaczenie, które potem go obejmuje
        /// </summary>
        public string Text
        {
            get { return Zakres.Text; }
            set { Zakres.Text = value; }
        }

        public Range Range
        {
            get { return new Range(Zakres.dokument, Start, End); }
        }

        public Tables Tables
        {
            get { return new Tables(Zakres.dokument, Zakres.dokument.tresc.tabele.Where(t => Start < t.Koniec && End >= t.Poczatek).ToList()); }
        }

        public Bookmarks Bookmarks
        {
            get { return new Bookmarks(Zakres.dokument, Zakres.dokument.tresc.zakladki.Where(b => b.Range.Start >= Start && b.Range.End <= End).ToList()); }
        }

        public InlineShapes InlineShapes
        {
            get { return Zakres.InlineShapes; }
        }

        public Rows Rows
        {
            get { return new Rows(KomorkiZaznaczenia().Select(k => k.wiersz).Distinct().ToList()); }
        }

        public Columns Columns
        {
            get { return new Columns(KomorkiZaznaczenia().Select(k => k.ColumnIndex).Distinct().OrderBy(i => i).ToList()); }
        }

        private List<Cell> KomorkiZaznaczenia()
        {
            Table tabela = Zakres.dokument.tresc.tabele.FirstOrDefault(t => Start < t.Koniec && End >= t.Poczatek);
            if (tabela == null)
                throw new COMException("Zaznaczenie nie leży w tabeli.");
            return tabela.wiersze.SelectMany(w => w.komorki)
                .Where(k => Start == End ? k.poczatek.wartosc <= Start && Start <= k.koniec.wartosc : Start <= k.koniec.wartosc && End > k.poczatek.wartosc)
                .ToList();
        }
    }
}
