/*
 * Sits between WzorceFrm and the static state in Wzorce and Dokumenty. The current category and
 * type come from Wzorce.Kategoria and Wzorce.Typ. Dodaj, Modyfikuj and Kopiuj show a small modal
 * data form and save only after OK. Document files move through Dokumenty and the Edycja window,
 * with the static flag Wzorce.zapamietajDokument telling whether Edycja saved the file.
 */
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyvaTia
{
    /// <summary>
    /// Obsługa wzorców bieżącej kategorii i typu dla okna WzorceFrm
    /// </summary>
    public class WzorceCntrl
    {
        /// <summary>
        /// Pokazuje okno wzorców; zwraca symbol wybrany przyciskiem OK albo ""
        /// </summary>
        public string Szukaj(IWin32Window oknoRodzica)
        {
            // The form receives this controller so it can call back into GetData and the editing
            // methods. The form is disposed once Szukaj returns.
            using (WzorceFrm okno = new WzorceFrm(this))
            {
                return okno.Szukaj(oknoRodzica);
            }
        }

        /// <summary>
        /// Wczytuje do zbioru wzorce bieżącej kategorii i typu
        /// </summary>
        public void GetData(DSWzorce ds)
        {
            // Clearing first prevents a duplicate symbol key when the same dataset is reloaded.
            ds.Wzorce.Clear();
            foreach (DataRow r in Wzorce.DajWszystko().Rows)
            {
                ds.Wzorce.AddWzorceRow(r["symbol"].ToString(), r["opis"].ToString(), (bool)r["blokadaEdycji"]);
            }
        }

        public Wzorce Dodaj(IWin32Window okno)
        {
            Wzorce x = new Wzorce();
            x.kategoria = Wzorce.Kategoria;
            x.typ = Wzorce.Typ;
            // Cancelling returns null before Dopisz, so nothing reaches the database.
            if (!PokazDane(okno, x, true))
                return null;
            x.Dopisz();
            return x;
        }

        public Wzorce Modyfikuj(Wzorce x, IWin32Window okno)
        {
            // A null template returns null without showing the form. With nowy false the symbol
            // box is disabled, so the key cannot change.
            if (x == null || !PokazDane(okno, x, false))
                return null;
            x.Modyfikuj();
            return x;
        }

        /// <summary>
        /// Kopiuje wzorzec razem z jego dokumentem pod nowym symbolem
        /// </summary>
        public Wzorce Kopiuj(Wzorce x, IWin32Window okno)
        {
            if (x == null)
                return null;
            // The copy takes every field except symbol. Symbol stays empty for the user to enter,
            // because the form is opened as new.
            Wzorce kopia = new Wzorce();
            kopia.kategoria = x.kategoria;
            kopia.typ = x.typ;
            kopia.opis = x.opis;
            kopia.blokadaEdycji = x.blokadaEdycji;
            if (!PokazDane(okno, kopia, true))
                return null;
            kopia.Dopisz();
            // The document is looked up under the original's key. An empty path means the original
            // has none, and the copy then gets none either.
            string plik = Dokumenty.DajDokument(x.kategoria, x.typ, x.symbol);
            if (plik != "")
                Dokumenty.ZapiszDokument(kopia.symbol, plik);
            return kopia;
        }

        /// <summary>
        /// Usuwa wzorzec i jego dokument
        /// </summary>
        public void Usun(Wzorce x)
        {
            x.Usun();
            // UsunDokument takes only the symbol, so Dokumenty's category and type are set first
            // to match the deleted template.
            Dokumenty.SetKategoria(x.kategoria);
            Dokumenty.SetTyp(x.typ);
            Dokumenty.UsunDokument(x.symbol);
        }

        /// <summary>
        /// Otwiera dokument wzorca (nowy plik w katalogu roboczym, gdy wzorzec nie ma dokumentu) w oknie Edycja
        /// i zapamiętuje go w bazie, gdy Edycja go zapisała
        /// </summary>
        public void OtworzOknoEdycjiWzorca(Wzorce x, IWin32Window okno)
        {
            string plik = Dokumenty.DajDokument(x.kategoria, x.typ, x.symbol);
            if (plik == "")
            {
                // A template without a document gets a new path in the working directory. Any
                // leftover file there is deleted so Edycja starts from nothing.
                plik = Path.Combine(Wzorce.KatalogRoboczy, x.symbol + ".docx");
                if (File.Exists(plik))
                    File.Delete(plik);
            }
            // The flag is reset before opening, so a true left by an earlier edit cannot store a
            // file this edit never saved.
            Wzorce.zapamietajDokument = false;
            // The editor opens read-only when the user lacks edit rights or the template is
            // locked.
            using (Edycja edycja = new Edycja(plik, x.kategoria, x.typ, x.symbol, Wzorce.BezPrawaDoEdycji || x.blokadaEdycji))
            {
                edycja.ShowDialog(okno);
            }
            if (Wzorce.zapamietajDokument)
                Dokumenty.ZapiszDokument(x.symbol, plik);
        }

        /// <summary>
        /// Okno danych wzorca: symbol (tylko dla nowego), opis i blokada edycji; false, gdy anulowano
        /// </summary>
        private static bool PokazDane(IWin32Window oknoRodzica, Wzorce x, bool nowy)
        {
            using (Form okno = new Form())
            {
                TextBox symbol = new TextBox { Name = "symbol", Text = x.symbol, Enabled = nowy, Location = new Point(90, 12), Width = 200 };
                TextBox opis = new TextBox { Name = "opis", Text = x.opis, Location = new Point(90, 40), Width = 200 };
                CheckBox blokada = new CheckBox { Name = "blokadaEdycji", Text = "Blokada edycji", Checked = x.blokadaEdycji, Location = new Point(90, 68), Width = 200 };
                Button ok = new Button { Name = "ok", Text = "&OK", DialogResult = DialogResult.OK, Location = new Point(134, 100) };
                Button anuluj = new Button { Name = "anuluj", Text = "&Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(215, 100) };
                okno.Controls.AddRange(new Control[] { new Label { Text = "Symbol", Location = new Point(12, 15) }, symbol,
                    new Label { Text = "Opis", Location = new Point(12, 43) }, opis, blokada, ok, anuluj });
                okno.Text = "Wzorzec";
                okno.ClientSize = new Size(305, 135);
                okno.FormBorderStyle = FormBorderStyle.FixedDialog;
                okno.StartPosition = FormStartPosition.CenterParent;
                okno.AcceptButton = ok;
                okno.CancelButton = anuluj;
                if (okno.ShowDialog(oknoRodzica) != DialogResult.OK)
                    return false;
                // Values are trimmed, but an empty symbol is not rejected here.
                x.symbol = symbol.Text.Trim();
                x.opis = opis.Text.Trim();
                x.blokadaEdycji = blokada.Checked;
                return true;
            }
        }
    }
}
