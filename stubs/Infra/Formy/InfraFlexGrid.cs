// Zamiennik (stubs/Infra) siatki InfraFlexGrid na DataGridView: wiązanie z danymi, właściwości ustawiane przez
// projektanta formularzy i eksport pokazanych wierszy do arkusza .xlsx (ClosedXML).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Infra.Formy
{
    public class InfraFlexGrid : DataGridView
    {
        private readonly Wiersze wiersze;

        public InfraFlexGrid()
        {
            wiersze = new Wiersze(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public double AutoSearchDelay { get; set; }
        public string ColumnInfo { get; set; }
        public string StyleInfo { get; set; }
        public string OriginalFilter { get; set; }
        public string[] FiltrIgnorujKolumne { get; set; }

        /// <summary>
        /// Wiersze siatki: najpierw stałe (nagłówkowe), potem wiersze danych
        /// </summary>
        public new Wiersze Rows
        {
            get { return wiersze; }
        }

        /// <summary>
        /// Zapisuje pokazane wiersze pod nagłówkami kolumn do pliku .xlsx w katalogu tymczasowym i zwraca jego ścieżkę
        /// </summary>
        public string Excel()
        {
            string plik = Path.Combine(Path.GetTempPath(), Name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xlsx");
            DataGridViewColumn[] kolumny = Columns.Cast<DataGridViewColumn>().Where(k => k.Visible).OrderBy(k => k.DisplayIndex).ToArray();
            using (XLWorkbook skoroszyt = new XLWorkbook())
            {
                IXLWorksheet arkusz = skoroszyt.Worksheets.Add("Arkusz1");
                for (int k = 0; k < kolumny.Length; k++)
                {
                    arkusz.Cell(1, k + 1).Value = kolumny[k].HeaderText;
                }
                int w = 2;
                foreach (DataGridViewRow wiersz in base.Rows)
                {
                    if (!wiersz.Visible)
                        continue;
                    for (int k = 0; k < kolumny.Length; k++)
                    {
                        object wartosc = wiersz.Cells[kolumny[k].Index].Value;
                        arkusz.Cell(w, k + 1).Value = wartosc == DBNull.Value ? null : wartosc;
                    }
                    w++;
                }
                skoroszyt.SaveAs(plik);
            }
            return plik;
        }

        public class Wiersze
        {
            private readonly InfraFlexGrid siatka;

            internal Wiersze(InfraFlexGrid pSiatka)
            {
                siatka = pSiatka;
                Fixed = 1;
            }

            /// <summary>
            /// Liczba wierszy stałych i wierszy danych; wiersze danych pochodzą ze źródła danych, więc ustawienie
            /// liczby niczego nie zmienia
            /// </summary>
            public int Count
            {
                get { return Fixed + siatka.RowCount; }
                set { }
            }

            public int Fixed { get; set; }

            public int DefaultSize
            {
                get { return siatka.RowTemplate.Height; }
                set { siatka.RowTemplate.Height = value; }
            }
        }
    }
}
