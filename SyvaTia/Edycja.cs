/*
 * Edits a template document inside an embedded Word control and lets the user insert tags into it.
 * Load fills the group combo and opens the document. Picking a group fills the function list
 * through PokazFunkcje, and picking a function enables the insert button. wstaw_Click then puts a
 * plain text tag, a barcode picture or a two-row table at the Word selection. kolumny_Click adds a
 * column placeholder to the second row of a tag table. Closing asks about unsaved changes and
 * stores in Wzorce.zapamietajDokument whether the document was saved to disk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SyvaTia
{
    public partial class Edycja : Form
    {
        /// <summary>
        /// Set again from the bookmark count on every insert, so the value it keeps between calls
        /// is never read.
        /// </summary>
        private int nrZakladki = 0;
        private string dokument;
        /// <summary>
        /// When true, the document is loaded with this flag, the save button is disabled and the
        /// whole tag panel is hidden.
        /// </summary>
        private bool blokadaEdycji;

        /// <summary>
        /// pKategoria and pTyp pick the tag groups offered in Edycja_Load, and pDokument is the
        /// file opened in the Word control.
        /// </summary>
        public Edycja(string pDokument, string pKategoria, string pTyp, string pSymbol, bool parBlokadaEdycji)
        {
            InitializeComponent();
            dokument = pDokument;
            kategoria = pKategoria;
            typ = pTyp;
            symbol = pSymbol;
            // The title keeps the demo prefix unless RSATestData succeeds, in which case the name
            // returned by the decryptor is used instead.
            string nazwaFirmy = "Wersja DEMO - ";
            RSADecryptor rsaDec = new RSADecryptor();
            if (rsaDec.RSATestData())
                nazwaFirmy = rsaDec.RSADajNazweFirmy() + " - ";
            this.Text = nazwaFirmy + "Edycja wzorca: " + dokument;
            blokadaEdycji = parBlokadaEdycji;
        }

        /// <summary>
        /// Passed by ref for the optional COM arguments of Tables.Add.
        /// </summary>
        private object missing = System.Reflection.Missing.Value;
        private string kategoria;
        private string typ;
        private string symbol;
        private string grupa;
        private string funkcja;
        private DataTable dtFunkcje;
        Grupy[] aGrupy;

        private void Edycja_Load(object sender, EventArgs e)
        {
            // cbGrupy holds the Grupy objects themselves, and cbGrupy_Format turns each one into
            // its display text.
            aGrupy = TypyGrupy.DajWybraneGrupy(kategoria, typ);
            cbGrupy.Items.AddRange(aGrupy);
            zapisz.Enabled = !blokadaEdycji;

            // Without Word, the tag panel is hidden and only the message panel with its close
            // button is shown.
            if(winWordControl.CzyWordDostepny)
            {
                try
                {
                    // A document left open in the control is closed first; COM failures here are
                    // ignored so that loading still goes ahead.
                    winWordControl.CloseDocument();
                }
                catch (System.Runtime.InteropServices.ExternalException)
                { }

                try
                {
                    // A load failure is only written to the trace log, and the form stays open
                    // with an empty control.
                    winWordControl.LoadDocument(dokument, blokadaEdycji, false);
                }
                catch (System.InvalidOperationException ioErr)
                {
                    Infra.Standardy.KonsolaBledow.WypiszBladNaTrace("Błąd przy ładowaniu dokumentu. Prawdopodobnie brak worda", ioErr);
                }

                panel.Visible = !blokadaEdycji;
            }
            else
            {
                panel.Visible = false;
                // The designer gives this panel a fixed position; docking it to Fill centres the
                // message in the free area.
                panelBezWorda.Dock = DockStyle.Fill;
                panelBezWorda.Visible = true;
            }            
        }

        /// <summary>
        /// Returns false only when the user picks Cancel, and the caller then keeps the form open.
        /// Yes saves before returning true; No returns true without saving.
        /// </summary>
        private bool SpytajCzyWyjscZapisac()
        {
            if (winWordControl.CzyDokumentMaNiezapisaneZmiany)
            {
                DialogResult dialogResult = MessageBox.Show(this, "Czy zapisać zmiany?", "Wyjście z edycji",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                if (dialogResult == DialogResult.Yes)
                {
                    winWordControl.SaveDocument();
                }
            }
            return true;
        }

        private void PokazFunkcje()
        {
            lFunkcjaOpis.Text = "";
            dtFunkcje = Funkcje.DajFunkcjeGrupy(grupa);
            lbFunkcja.Items.Clear();
            // List index equals row index in dtFunkcje, which lbFunkcja_SelectedIndexChanged
            // relies on. The lp is right-aligned to 6 characters, so lp 3 and name "Data" give "
            // 3 Data".
            for (int i = 0; i < dtFunkcje.Rows.Count; i++)
            {
                string s = string.Format("{0,6} {1}", dtFunkcje.Rows[i]["lp"], dtFunkcje.Rows[i]["funkcjaNazwa"]);
                lbFunkcja.Items.Add(s);
            }
            if (lbFunkcja.Items.Count > 0)
            {
                // Setting the index raises lbFunkcja_SelectedIndexChanged, but funkcja is cleared
                // below and the caller disables wstaw, so no function is chosen until the user
                // picks one.
                lbFunkcja.SelectedIndex = 0;
                lFunkcjaOpis.Text = dtFunkcje.Rows[0]["funkcja"].ToString() + ": " +
                    dtFunkcje.Rows[0]["opis"].ToString();
            }
            funkcja = "";
        }

        private void Edycja_Shown(object sender, EventArgs e)
        {
            // Runs once the maximized form is first displayed, when the docked control has its
            // final size.
            winWordControl.ForceResize();
        }

        private void cbGrupy_Format(object sender, ListControlConvertEventArgs e)
        {
            Grupy o = (Grupy)e.ListItem;
            if (o != null)
            {
                // With lp 12 and opis "Dane", the combo shows "    12 - Dane".
                e.Value = string.Format("{0,6} - {1}", o.lp, o.opis);
            }
        }

        private void cbGrupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With DropDownList style only items from aGrupy can be selected, so the cast finds a
            // Grupy.
            Grupy o = (Grupy)cbGrupy.SelectedItem;
            lGrupa.Text = string.Format("{0} {1} - {2}", o.lp, o.grupa, o.opis);
            grupa = o.grupa;
            this.PokazFunkcje();
            wstaw.Enabled = false;
        }

        private void lbFunkcja_SelectedIndexChanged(object sender, EventArgs e)
        {
            int n = lbFunkcja.SelectedIndex;
            if (n >= 0)
            {
                // Trimmed because funkcja becomes the start of the bookmark name and the key for
                // the Funkcje checks.
                funkcja = dtFunkcje.Rows[n]["funkcja"].ToString().Trim();
                wstaw.Enabled = true;
                lFunkcjaOpis.Text = funkcja + ": " + dtFunkcje.Rows[n]["opis"].ToString();
            }
            else
            {
                wstaw.Enabled = false;
            }
        }

        private void lbFunkcja_DoubleClick(object sender, EventArgs e)
        {
            // The selection handler is run again so that funkcja matches the clicked entry; after
            // the insert, focus goes back to Word.
            lbFunkcja_SelectedIndexChanged(lbFunkcja, e);
            wstaw_Click(wstaw, e); 
            winWordControl.Select();
        }

        private void wstaw_Click(object sender, EventArgs e)
        {
            Word.Document doc = winWordControl.document;
            Word.Application app = doc.Application;

            string parametr = "";
            string strPar = "";
            // An empty parameter from the dialog cancels the insert. With parameter "p", the text
            // tag reads "X(p)" and the bookmark name part is "_p".
            if (Funkcje.CzyFunkcjaMaParametr(funkcja))
            {
                PobranieParametru dlg = new PobranieParametru(funkcja, parametr);
                dlg.ShowDialog(this);
                parametr = dlg.parametr;
                if (parametr.Length == 0)
                    return;
                strPar = "(" + parametr + ")";
                parametr = "_" + parametr;
            }

            // The bookmark name is the function, then "_" and the parameter if there is one, then
            // "_" and the bookmark count plus one. For example, function "X" with parameter "p"
            // and 3 existing bookmarks gives "X_p_4". DajFunkcjeTabeli drops the part after the
            // last underscore to get the function back. After a tag was deleted that number may
            // still be in use, so the next free one is taken.
            nrZakladki = doc.Bookmarks.Count + 1;
            while (doc.Bookmarks.Exists(funkcja + parametr + "_" + nrZakladki.ToString()))
                nrZakladki++;
            string nazwaZakladki = funkcja + parametr + "_" + nrZakladki.ToString();

            try
            {
                // A barcode tag gets no bookmark; its name is kept in the picture's alternative
                // text instead. The picture goes through the clipboard, which replaces the
                // clipboard's contents.
                if (Funkcje.CzyFunkcjaJestKodemKreskowym(funkcja))
                {
                    Word.Selection zaznaczenie = app.Selection;
                    KodKreskowy.KodKreskowy kod = new KodKreskowy.KodKreskowy("123456123456");
                    Bitmap obrazKodu = kod.GetBitmap();
                    Bitmap bm = new Bitmap(obrazKodu);
                    obrazKodu.Dispose();
                    System.Windows.Forms.Clipboard.SetImage(bm);
                    // The selection is collapsed so that the paste inserts rather than overwrites.
                    // It is then widened by one character to cover the pasted picture, which makes
                    // it InlineShapes.Item(1).
                    zaznaczenie.End = zaznaczenie.Start;
                    zaznaczenie.Range.Paste();
                    zaznaczenie.End = zaznaczenie.End + 1;
                    Word.InlineShape obraz = zaznaczenie.Range.InlineShapes.Item(1);
                    obraz.AlternativeText = funkcja + parametr;
                    // Unlocked so that the picture can be stretched in either direction.
                    obraz.LockAspectRatio = Office.MsoTriState.msoFalse;
                }
                else if (Funkcje.CzyIstniejeTablica(funkcja))
                {
                    app.Selection.Text = "";
                    object ob = app.Selection.Range;
                    // This bookmark at the table's insertion point is what DajFunkcjeTabeli looks
                    // for once the table is selected.
                    doc.Bookmarks.Add(nazwaZakladki, ref ob);
                    DataTable kolumny = Kolumny.DajKolumnyTablicy(funkcja);
                    // Two rows and one column per defined column. Row 1 holds bold, centred
                    // headers and row 2 holds "<name>" placeholders; each cell is placed by its
                    // 1-based kolumnaNr, not by row order.
                    Word.Table tab = doc.Tables.Add(app.Selection.Range, 2, kolumny.Rows.Count, ref missing, ref missing);
                    Word.Cell komorka;
                    foreach (DataRow r in kolumny.Rows)
                    {
                        komorka = tab.Cell(1, int.Parse(r["kolumnaNr"].ToString()));
                        komorka.Range.Bold = 1;
                        komorka.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        komorka.Range.Text = r["kolumnaNazwa"].ToString();
                        komorka = tab.Cell(2, int.Parse(r["kolumnaNr"].ToString()));
                        komorka.Range.Text = "<" + r["kolumnaNazwa"].ToString() + ">";
                    }

                    Word.Selection zaznaczenie = app.Selection;
                    // The cursor moves to just after the table, so typing does not go into it.
                    zaznaczenie.End = tab.Range.End;
                    zaznaczenie.Start = zaznaczenie.End;
                }
                else
                {
                    Word.Selection zaznaczenie = app.Selection;
                    zaznaczenie.Text = funkcja + strPar;
                    object ob = zaznaczenie.Range;
                    // The bookmark covers exactly the tag text; the selection is then collapsed to
                    // its end, so the next insert follows it.
                    doc.Bookmarks.Add(nazwaZakladki, ref ob);
                    zaznaczenie.Start = zaznaczenie.End;
                }
            }
            catch (Exception ee)
            {
                // Any Word or clipboard error is only shown; this code does not undo anything
                // already inserted.
                MessageBox.Show(ee.Message, "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void zapisz_Click(object sender, EventArgs e)
        {
            try
            {
                // If saving fails, the error is logged and the form stays open.
                winWordControl.SaveDocument();
                winWordControl.CloseControl();
                Close();
            }
            catch(Exception err)
            {
                Infra.Standardy.KonsolaBledow.WypiszBladNaTrace("SyvaTia - Edycja - btnZapisz", err);
            }
        }

        private void btnOpusc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void kolumny_Click(object sender, EventArgs e)
        {
            // Both checks show the same message. The first needs the selection inside a table; the
            // second needs exactly one cell in row 2.
            if (!CzyWybranoTabele())
            {
                MessageBox.Show("Ustaw się na komórce w drugim wierszu tabeli którą chcesz edytować", "Błąd!",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int n = CzyToJestDrugiWierszTabeli();
            if (n < 0)
            {
                MessageBox.Show("Ustaw się na komórce w drugim wierszu tabeli którą chcesz edytować", "Błąd!",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string funkcjaTabeli = DajFunkcjeTabeli(n);
            if (funkcjaTabeli.Length == 0)
            {
                MessageBox.Show("Ta tabela nie jest utworzona jako znacznik", "Błąd!",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The static Kolumny.funkcja is set before KolumnyCntrl.Szukaj runs. Any exception
            // from picking or inserting the column is swallowed, and nothing is added.
            Kolumny.funkcja = funkcjaTabeli;
            try
            {
                string kolumna = new KolumnyCntrl().Szukaj(this).kolumnaNazwa;
                WstawNazweKolumny(kolumna);
            }
            catch
            {
            }
        }

        private void WstawNazweKolumny(string nazwa)
        {
            Word.Document doc = winWordControl.document;
            Word.Application app = doc.Application;
            Word.Range zakresAkt = app.Selection.Range;
            // Replaces the selection with the same "<name>" form used in the row 2 placeholders.
            zakresAkt.Text = "<" + nazwa + ">";
        }

        private string DajFunkcjeTabeli(int pNrKol)
        {
            string wynik;
            int k;
            Word.Document doc = winWordControl.document;
            Word.Application app = doc.Application;
            Word.Range zakresAkt = app.Selection.Range;
            // The whole first table of the selection is selected so that its bookmarks can be
            // enumerated; the caret's range is restored before either return.
            Word.Table t = app.Selection.Tables.Item(1);
            t.Select();
            foreach (Word.Bookmark b in app.Selection.Bookmarks)
            {
                // Drops the text after the last underscore, so "T_4" gives "T". A name with no
                // underscore is tested whole, and the first name that is a table function wins.
                k = b.Name.LastIndexOf('_');
                if (k < 0)
                    k = b.Name.Length;
                wynik = b.Name.Substring(0, k);
                if (Funkcje.CzyIstniejeTablica(wynik))
                {
                    zakresAkt.Select();
                    return wynik;
                }
            }
            zakresAkt.Select();
            return "";
        }

        private int CzyToJestDrugiWierszTabeli()
        {
            // zwraca numerr kolumny jesli tak, -1 jak nie
            int col1, col2, row1, row2;
            Word.Document doc = winWordControl.document;
            Word.Application app = doc.Application;
            try
            {
                // A caret in row 2, column 3 returns 3, while a selection spanning two cells
                // returns -1. If reading the indices throws, an error dialog is shown and -1 is
                // returned.
                row1 = app.Selection.Rows.First.Index;
                row2 = app.Selection.Rows.Last.Index;
                col1 = app.Selection.Columns.First.Index;
                col2 = app.Selection.Columns.Last.Index;
            }
            catch(Exception err)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon(err.Message);
                return -1;
            }
            if (row1 != row2 || col1 != col2)
                return -1;
            if (row1 != 2)
                return -1;
            return col1;
        }

        private bool CzyWybranoTabele()
        {
            Word.Document doc = winWordControl.document;
            // True as soon as the selection touches at least one table.
            if (doc.Application.Selection.Tables.Count == 0)
                return false;
            return true;
        }

        private void Edycja_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(winWordControl.CzyWordDostepny)
            {
                // A document already saved to disk closes without the question. Otherwise Cancel
                // in SpytajCzyWyjscZapisac stops the close.
                if (winWordControl.ZapisanoDokumentNaDysku || SpytajCzyWyjscZapisac())
                {
                    winWordControl.CloseControl();
                    Wzorce.zapamietajDokument = winWordControl.ZapisanoDokumentNaDysku;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // Without Word nothing could be edited, so nothing is reported as saved.
                Wzorce.zapamietajDokument = false;
            }
        }

        private void Edycja_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The control is disposed only after the form has closed, once FormClosing has already
            // called CloseControl.
            this.winWordControl.Dispose();
        }
    }
}
