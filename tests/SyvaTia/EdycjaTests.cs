/*
 * Drives the Edycja window on a new, not yet existing file. It inserts a tag for each function of
 * the FAKTURY/FV type, adds a column name to the template table and then saves. Everything happens
 * in one handler that runs when Edycja shows; it collects values into locals that are asserted
 * after ShowDialog returns. Nested handlers answer the parameter, message and column dialogs
 * opened by its clicks.
 */
using System.Linq;
using System.Windows.Forms;
using global::SyvaTia;
using Xunit;

namespace Tests.SyvaTia
{
    /// <summary>
    /// Edycja wzorca otwierana tak jak przez WzorceCntrl, na nowym dokumencie
    /// </summary>
    public class EdycjaTests : System.IDisposable
    {
        public EdycjaTests()
        {
            Wzorzec.DanePrzykladu();
        }

        public void Dispose()
        {
            Okna.SprawdzBlad();
        }

        [Fact]
        public void Edycja_WstawiaZnacznikiKazdegoRodzajuINazweKolumnyIZapisuje()
        {
            int grupy = 0;
            string[] funkcje = null, zakladki = null, pierwszyWiersz = null, drugiWiersz = null;
            string tekst = null, obraz = null;
            bool blokadaProporcji = true;
            Okna.Gdy<Edycja>(okno =>
            {
                ComboBox cbGrupy = Okna.Kontrolka<ComboBox>(okno, "cbGrupy");
                ListBox lbFunkcja = Okna.Kontrolka<ListBox>(okno, "lbFunkcja");
                Button wstaw = Okna.Kontrolka<Button>(okno, "wstaw");
                Word.Document doc = Okna.Dokument(okno);
                grupy = cbGrupy.Items.Count;
                cbGrupy.SelectedIndex = 0;
                // Items are trimmed so the comparison ignores any surrounding spaces in the list
                // entries.
                funkcje = lbFunkcja.Items.Cast<string>().Select(f => f.Trim()).ToArray();

                // Po wyborze grupy wstawić można dopiero po ponownym wskazaniu funkcji.
                Assert.False(wstaw.Enabled);
                lbFunkcja.SelectedIndex = -1;
                lbFunkcja.SelectedIndex = 0;
                // Inserts NAZWISKO at the cursor. The next inserts number their bookmarks 2 and 3,
                // and the cancelled attempt in between uses no number.
                wstaw.PerformClick();

                // Pusty parametr: komunikat, a po anulowaniu okna nic nie zostaje wstawione.
                lbFunkcja.SelectedIndex = 1;
                // OK with an empty parameter is rejected with a message, and przerwij then cancels
                // the insert.
                Okna.Gdy<PobranieParametru>(dlg =>
                {
                    Okna.Gdy(f => Okna.Komunikat(f, "Błąd"), komunikat => komunikat.Close());
                    Okna.Kontrolka<Button>(dlg, "ok").PerformClick();
                    Okna.Kontrolka<Button>(dlg, "przerwij").PerformClick();
                });
                wstaw.PerformClick();
                Okna.Gdy<PobranieParametru>(dlg =>
                {
                    Okna.Kontrolka<TextBox>(dlg, "tbParametr").Text = "KOR";
                    Okna.Kontrolka<Button>(dlg, "ok").PerformClick();
                });
                // The parameter becomes a suffix of the bookmark name, ADRES_KOR_2, and appears in
                // the text as ADRES(KOR).
                wstaw.PerformClick();

                lbFunkcja.SelectedIndex = 2;
                wstaw.PerformClick();
                lbFunkcja.SelectedIndex = 3;
                // Kod kreskowy goes in as an image with alternative text KOD rather than as a
                // bookmark, so it takes no number.
                wstaw.PerformClick();

                // Znacznik wstawiony ponownie po usunięciu wcześniejszego dostaje nową zakładkę.
                doc.Application.Selection.Start = doc.Application.Selection.End;
                lbFunkcja.SelectedIndex = 0;
                wstaw.PerformClick();
                // The first bookmark, NAZWISKO_1, is deleted while its text stays; the insert
                // after it gets NAZWISKO_5, so numbers keep rising after NAZWISKO_4.
                doc.Bookmarks.Cast<Word.Bookmark>().First().Delete();
                wstaw.PerformClick();

                zakladki = doc.Bookmarks.Cast<Word.Bookmark>().Select(b => b.Name).ToArray();
                tekst = Okna.Tekst(doc);
                obraz = doc.InlineShapes.Item(1).AlternativeText;
                blokadaProporcji = doc.InlineShapes.Item(1).LockAspectRatio == Office.MsoTriState.msoTrue;

                // Kursor w komórce drugiego wiersza tabeli, kolumna wybrana w oknie kolumn.
                Word.Table tabela = doc.Tables.Item(1);
                tabela.Cell(2, 2).Range.Select();
                // Collapses the selection to the start of cell (2,2), so the column name is
                // inserted before the cell's existing <Ilosc>.
                doc.Application.Selection.End = doc.Application.Selection.Start;
                Okna.Gdy(f => f.Text == "Kolumny tabeli POZYCJE", wybor =>
                {
                    // Index 2 is the third column, Cena; setting DialogResult closes the modal
                    // list with OK.
                    wybor.Controls.OfType<ListBox>().First().SelectedIndex = 2;
                    wybor.DialogResult = DialogResult.OK;
                });
                Okna.Kontrolka<Button>(okno, "kolumny").PerformClick();
                pierwszyWiersz = Enumerable.Range(1, 3).Select(k => tabela.Cell(1, k).Range.Text).ToArray();
                drugiWiersz = Enumerable.Range(1, 3).Select(k => tabela.Cell(2, k).Range.Text).ToArray();

                Okna.Kontrolka<Button>(okno, "zapisz").PerformClick();
            });

            string plik = Pomocnicze.PlikTymczasowy(".docx");
            new Edycja(plik, "FAKTURY", "FV", "WZ1", false).ShowDialog();

            Assert.Equal(1, grupy);
            Assert.Equal(new[] { "1 Nazwisko", "2 Adres", "3 Pozycje", "4 Kod kreskowy" }, funkcje);
            Assert.Equal(new[] { "ADRES_KOR_2", "POZYCJE_3", "NAZWISKO_4", "NAZWISKO_5" }, zakladki);
            Assert.StartsWith("NAZWISKOADRES(KOR)", tekst);
            Assert.Equal("KOD", obraz);
            Assert.False(blokadaProporcji);
            Assert.Equal(new[] { "Towar\r\a", "Ilosc\r\a", "Cena\r\a" }, pierwszyWiersz);
            // Word ends every cell text with "\r\a"; only cell (2,2) has changed, to
            // "<Cena><Ilosc>".
            Assert.Equal(new[] { "<Towar>\r\a", "<Cena><Ilosc>\r\a", "<Cena>\r\a" }, drugiWiersz);
            // Saving from Edycja sets the static Wzorce.zapamietajDokument flag and writes the
            // file that did not exist before.
            Assert.True(Wzorce.zapamietajDokument);
            Assert.True(System.IO.File.Exists(plik));
        }
    }
}
