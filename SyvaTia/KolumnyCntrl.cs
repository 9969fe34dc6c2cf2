/*
 * Builds a modal list in code from Kolumny.DajKolumnyTablicy for the function held in the static
 * Kolumny.funkcja. The caller must set that field first. The selected list index is used directly
 * as the row index in the same table to build the result.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SyvaTia
{
    /// <summary>
    /// Wybór kolumny tabeli funkcji Kolumny.funkcja
    /// </summary>
    public class KolumnyCntrl
    {
        /// <summary>
        /// Pokazuje kolumny funkcji; zwraca wybraną kolumnę albo null, gdy nic nie wybrano
        /// </summary>
        public Kolumny Szukaj(IWin32Window oknoRodzica)
        {
            DataTable kolumny = Kolumny.DajKolumnyTablicy(Kolumny.funkcja);
            using (Form okno = new Form())
            {
                ListBox lista = new ListBox { Dock = DockStyle.Fill };
                Button ok = new Button { Text = "&OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                // Items are added in table row order, so SelectedIndex maps straight onto
                // kolumny.Rows. Sorting the list would break this mapping.
                foreach (DataRow r in kolumny.Rows)
                    lista.Items.Add(r["kolumnaNazwa"].ToString());
                if (lista.Items.Count > 0)
                    lista.SelectedIndex = 0;
                // Setting DialogResult on a modal form closes it, so a double click works the same
                // as pressing OK.
                lista.DoubleClick += delegate { okno.DialogResult = DialogResult.OK; };
                okno.Text = "Kolumny tabeli " + Kolumny.funkcja;
                okno.ClientSize = new Size(250, 200);
                okno.StartPosition = FormStartPosition.CenterParent;
                okno.AcceptButton = ok;
                okno.Controls.Add(lista);
                okno.Controls.Add(ok);
                // Closing the window by any other means returns null. An empty table leaves
                // SelectedIndex at -1, so it returns null even after OK.
                if (okno.ShowDialog(oknoRodzica) != DialogResult.OK || lista.SelectedIndex < 0)
                    return null;
                Kolumny wybrana = new Kolumny();
                // The cast requires kolumnaNr to arrive as a boxed int.
                wybrana.kolumnaNr = (int)kolumny.Rows[lista.SelectedIndex]["kolumnaNr"];
                wybrana.kolumnaNazwa = kolumny.Rows[lista.SelectedIndex]["kolumnaNazwa"].ToString();
                return wybrana;
            }
        }
    }
}
