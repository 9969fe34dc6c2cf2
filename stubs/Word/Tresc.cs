// Zastępca (stand-in) Microsoft Word: treść dokumentu w pamięci, tak jak widzi ją model obiektowy Worda: jeden ciąg
// znaków (akapity kończy "\r", komórki tabel i wiersze znacznik "\r\a", obraz w tekście to znak '\u0001'), zakładki,
// tabele i kształty, których pozycje przesuwają się przy każdej zmianie tekstu. Wczytywana z pliku .docx przy otwarciu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Word
{
    /// <summary>
    /// Pozycja w tekście dokumentu; przy wstawieniu tekstu dokładnie w niej zostaje przed nim, chyba że wPrawo
    /// </summary>
    internal class Pozycja
    {
        internal int wartosc;
        internal readonly bool wPrawo;

        internal Pozycja(int pWartosc, bool pWPrawo)
        {
            wartosc = pWartosc;
            wPrawo = pWPrawo;
        }
    }

    internal class Tresc
    {
        internal const string KoniecKomorki = "\r\a";
        internal const char ZnakObrazu = '\u0001';

        internal readonly StringBuilder tekst = new StringBuilder();
        internal readonly List<Bookmark> zakladki = new List<Bookmark>();
        internal readonly List<Table> tabele = new List<Table>();
        internal readonly List<InlineShape> obrazy = new List<InlineShape>();
        internal readonly List<Shape> ksztalty = new List<Shape>();
        private readonly List<WeakReference> pozycje = new List<WeakReference>();
        private readonly Document dokument;

        internal Tresc(Document pDokument, byte[] docx)
        {
            dokument = pDokument;
            using (MemoryStream ms = new MemoryStream(docx))
            using (WordprocessingDocument doc = WordprocessingDocument.Open(ms, false))
            {
                Przejdz(doc.MainDocumentPart.Document.Body, new Dictionary<string, Tuple<string, int>>());
            }
            if (tekst.Length == 0 || tekst[tekst.Length - 1] != '\r')
                tekst.Append('\r');
        }

        internal Pozycja NowaPozycja(int wartosc, bool wPrawo)
        {
            Pozycja p = new Pozycja(Math.Max(0, Math.Min(wartosc, tekst.Length)), wPrawo);
            pozycje.Add(new WeakReference(p));
            return p;
        }

        /// <summary>
        /// Zastępuje znaki [start, end) tekstem i przesuwa wszystkie pozycje; obrazy w usuniętym tekście znikają
        /// </summary>
        internal void Zamien(int start, int end, string nowy)
        {
            foreach (InlineShape obraz in obrazy.Where(o => o.pozycja.wartosc >= start && o.pozycja.wartosc < end).ToList())
                obrazy.Remove(obraz);
            tekst.Remove(start, end - start).Insert(start, nowy);
            int zmiana = nowy.Length - (end - start);
            pozycje.RemoveAll(w => !w.IsAlive);
            foreach (WeakReference w in pozycje)
            {
                Pozycja p = (Pozycja)w.Target;
                if (p == null || p.wartosc < start)
                    continue;
                if (p.wartosc > end || (p.wartosc == end && end > start))
                    p.wartosc += zmiana;
                else if (start == end)
                    p.wartosc += p.wPrawo ? nowy.Length : 0;
                else
                    p.wartosc = p.wPrawo ? start + nowy.Length : start;
            }
            dokument.Saved = false;
        }

        private void Przejdz(OpenXmlElement element, Dictionary<string, Tuple<string, int>> otwarte)
        {
            foreach (OpenXmlElement dziecko in element.ChildElements)
            {
                // Only text and tab elements add characters. A w:br break adds nothing here,
                // whereas Word's Range.Text gives a manual line break as '\v' and a page break as
                // '\f'.
                if (dziecko is W.Text)
                    tekst.Append(((W.Text)dziecko).Text);
                else if (dziecko is W.TabChar)
                    tekst.Append('\t');
                else if (dziecko is W.BookmarkStart)
                    otwarte[((W.BookmarkStart)dziecko).Id] = Tuple.Create(((W.BookmarkStart)dziecko).Name.Value, tekst.Length);
                else if (dziecko is W.BookmarkEnd)
                {
                    Tuple<string, int> poczatek;
                    // Only the bookmark named _GoBack is left out. Other names beginning with an
                    // underscore are kept here, whereas Word treats them as hidden and leaves them
                    // out of Bookmarks while ShowHidden is false.
                    if (otwarte.TryGetValue(((W.BookmarkEnd)dziecko).Id, out poczatek) && poczatek.Item1 != "_GoBack")
                        zakladki.Add(new Bookmark(dokument, poczatek.Item1, NowaPozycja(poczatek.Item2, false), NowaPozycja(tekst.Length, false)));
                }
                else if (dziecko is W.Drawing)
                    Rysunek((W.Drawing)dziecko);
                else if (dziecko is W.Table)
                    Tabela((W.Table)dziecko, otwarte);
                else
                {
                    Przejdz(dziecko, otwarte);
                    if (dziecko is W.Paragraph && !(element is W.TableCell && dziecko == element.Elements<W.Paragraph>().Last()))
                        tekst.Append('\r');
                }
            }
        }

        private void Tabela(W.Table tabela, Dictionary<string, Tuple<string, int>> otwarte)
        {
            Table t = new Table(dokument);
            foreach (W.TableRow wiersz in tabela.Elements<W.TableRow>())
            {
                Row r = new Row(t);
                foreach (W.TableCell komorka in wiersz.Elements<W.TableCell>())
                {
                    int poczatek = tekst.Length;
                    Przejdz(komorka, otwarte);
                    r.komorki.Add(new Cell(r, NowaPozycja(poczatek, false), NowaPozycja(tekst.Length, true)));
                    tekst.Append(KoniecKomorki);
                }
                tekst.Append(KoniecKomorki);
                t.wiersze.Add(r);
            }
            tabele.Add(t);
        }

        private void Rysunek(W.Drawing rysunek)
        {
            DW.Inline wTekscie = rysunek.Inline;
            if (wTekscie != null)
            {
                InlineShape obraz = new InlineShape(dokument, NowaPozycja(tekst.Length, false));
                obraz.AlternativeText = wTekscie.DocProperties == null ? null : (string)wTekscie.DocProperties.Description;
                obraz.Width = Punkty(wTekscie.Extent == null ? null : wTekscie.Extent.Cx);
                obraz.Height = Punkty(wTekscie.Extent == null ? null : wTekscie.Extent.Cy);
                obrazy.Add(obraz);
                tekst.Append(ZnakObrazu);
                return;
            }
            DW.Anchor kotwica = rysunek.Anchor;
            if (kotwica != null)
            {
                Shape ksztalt = new Shape(dokument, NowaPozycja(tekst.Length, false));
                DW.DocProperties wlasciwosci = kotwica.GetFirstChild<DW.DocProperties>();
                DW.Extent rozmiar = kotwica.GetFirstChild<DW.Extent>();
                DW.HorizontalPosition poziomo = kotwica.GetFirstChild<DW.HorizontalPosition>();
                DW.VerticalPosition pionowo = kotwica.GetFirstChild<DW.VerticalPosition>();
                ksztalt.AlternativeText = wlasciwosci == null ? null : (string)wlasciwosci.Description;
                ksztalt.Width = Punkty(rozmiar == null ? null : rozmiar.Cx);
                ksztalt.Height = Punkty(rozmiar == null ? null : rozmiar.Cy);
                ksztalt.Left = poziomo == null || poziomo.PositionOffset == null ? 0 : int.Parse(poziomo.PositionOffset.Text) / 12700f;
                ksztalt.Top = pionowo == null || pionowo.PositionOffset == null ? 0 : int.Parse(pionowo.PositionOffset.Text) / 12700f;
                // Any anchored drawing without wrapNone is reported as square wrapping, whereas
                // Word reports its actual wrapping, such as tight, through or top and bottom.
                ksztalt.WrapFormat.Type = kotwica.GetFirstChild<DW.WrapNone>() != null ? WdWrapType.wdWrapNone : WdWrapType.wdWrapSquare;
                ksztalty.Add(ksztalt);
            }
        }

        /// <summary>
        /// EMU (1/12700 punktu) na punkty
        /// </summary>
        private static float Punkty(Int64Value emu)
        {
            return emu == null ? 0 : emu.Value / 12700f;
        }
    }
}
