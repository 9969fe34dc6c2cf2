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
        private readonly Kolumny kolumny;

        public InfraFlexGrid()
        {
            wiersze = new Wiersze(this);
            kolumny = new Kolumny(this);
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
        public C1.Win.C1FlexGrid.KeyActionEnum KeyActionEnter { get; set; }
        public C1.Win.C1FlexGrid.KeyActionEnum KeyActionTab { get; set; }

        public Kolumny Cols
        {
            get { return kolumny; }
        }

        /// <summary>
        /// Numer bieżącego wiersza siatki, licząc wiersze stałe; ustawienie numeru wiersza stałego zdejmuje zaznaczenie,
        /// a numeru spoza siatki rzuca ArgumentOutOfRangeException
        /// </summary>
        public int Row
        {
            get { return CurrentRow == null ? -1 : wiersze.Fixed + CurrentRow.Index; }
            set
            {
                if (value >= wiersze.Count)
                    throw new ArgumentOutOfRangeException("value");
                if (value < wiersze.Fixed)
                {
                    CurrentCell = null;
                    ClearSelection();
                }
                else
                {
                    DataGridViewColumn pierwsza = Columns.Cast<DataGridViewColumn>().First(k => k.Visible);
                    CurrentCell = base.Rows[value - wiersze.Fixed].Cells[pierwsza.Index];
                }
            }
        }

        /// <summary>
        /// Numer bieżącego rekordu danych, -1 gdy nie ma bieżącego wiersza
        /// </summary>
        public int _BiezacyRekordIndeks
        {
            get { return CurrentRow == null ? -1 : CurrentRow.Index; }
        }

        /// <summary>
        /// Wartość kolumny w wierszu siatki o podanym numerze (licząc wiersze stałe)
        /// </summary>
        public object this[int row, string col]
        {
            get { return base.Rows[row - wiersze.Fixed].Cells[col].Value; }
        }

        /// <summary>
        /// Ustawia siatkę na pierwszym wierszu, w którym kolumna ma podaną wartość
        /// </summary>
        public void _UstawNaWierszu(string kolumna, object wartosc)
        {
            foreach (DataGridViewRow wiersz in base.Rows)
            {
                if (Equals(wiersz.Cells[kolumna].Value, wartosc))
                {
                    Row = wiersze.Fixed + wiersz.Index;
                    return;
                }
            }
        }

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

            /// <summary>
            /// Wysokość wierszy danych, nie mniejsza niż wymaga czcionka siatki (mniejszej komórce Mono nie rysuje tekstu)
            /// </summary>
            public int DefaultSize
            {
                get { return siatka.RowTemplate.Height; }
                set { siatka.RowTemplate.Height = Math.Max(value, siatka.Font.Height + 8); }
            }

            /// <summary>
            /// Wiersz siatki o podanym numerze (licząc wiersze stałe)
            /// </summary>
            public Wiersz this[int i]
            {
                get { return new Wiersz(); }
            }
        }

        /// <summary>
        /// Wiersz siatki; siatka nie grupuje wierszy, więc żaden nie jest węzłem grupy
        /// </summary>
        public class Wiersz
        {
            public bool IsNode
            {
                get { return false; }
            }
        }

        public class Kolumny
        {
            private readonly InfraFlexGrid siatka;

            internal Kolumny(InfraFlexGrid pSiatka)
            {
                siatka = pSiatka;
            }

            public Kolumna this[string nazwa]
            {
                get { return new Kolumna(siatka.Columns[nazwa]); }
            }
        }

        public class Kolumna
        {
            private readonly DataGridViewColumn kolumna;

            internal Kolumna(DataGridViewColumn pKolumna)
            {
                kolumna = pKolumna;
            }

            public string Caption
            {
                get { return kolumna.HeaderText; }
                set { kolumna.HeaderText = value; }
            }

            public int Width
            {
                get { return kolumna.Width; }
                set { kolumna.Width = value; }
            }
        }
    }
}
