// Zastępca (stand-in) Microsoft Word: tabele dokumentu z ich wierszami i komórkami. Komórka to treść w tekście
// dokumentu zakończona znacznikiem "\r\a"; wiersz kończy jeszcze jeden taki znacznik.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Word
{
    public class Tables
    {
        private readonly Document dokument;
        private readonly List<Table> lista;

        internal Tables(Document pDokument, List<Table> pLista)
        {
            dokument = pDokument;
            lista = pLista;
        }

        public int Count
        {
            get { return lista.Count; }
        }

        public Table Item(int Index)
        {
            return lista.OrderBy(t => t.Poczatek).ElementAt(Index - 1);
        }

        /// <summary>
        /// Wstawia w miejsce zakresu pustą tabelę o podanej liczbie wierszy i kolumn
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            // DefaultTableBehavior and AutoFitBehavior are ignored here, while Word applies them
            // to the new table.
            int start = Range.Start;
            StringBuilder tekst = new StringBuilder();
            for (int i = 0; i < NumRows * (NumColumns + 1); i++)
                tekst.Append(Tresc.KoniecKomorki);
            dokument.tresc.Zamien(start, Range.End, tekst.ToString());

            Table tabela = new Table(dokument);
            int pozycja = start;
            for (int w = 0; w < NumRows; w++)
            {
                Row wiersz = new Row(tabela);
                for (int k = 0; k < NumColumns; k++)
                {
                    wiersz.komorki.Add(new Cell(wiersz, dokument.tresc.NowaPozycja(pozycja, false), dokument.tresc.NowaPozycja(pozycja, true)));
                    pozycja += Tresc.KoniecKomorki.Length;
                }
                pozycja += Tresc.KoniecKomorki.Length;
                tabela.wiersze.Add(wiersz);
            }
            dokument.tresc.tabele.Add(tabela);
            return tabela;
        }
    }

    public class Table
    {
        internal readonly Document dokument;
        internal readonly List<Row> wiersze = new List<Row>();

        internal Table(Document pDokument)
        {
            dokument = pDokument;
        }

        internal int Poczatek
        {
            get { return wiersze[0].Poczatek; }
        }

        internal int Koniec
        {
            get { return wiersze[wiersze.Count - 1].Koniec; }
        }

        public Rows Rows
        {
            get { return new Rows(wiersze); }
        }

        public Range Range
        {
            get { return new Range(dokument, Poczatek, Koniec); }
        }

        public Cell Cell(int Row, int Column)
        {
            // A row or column out of range throws ArgumentOutOfRangeException here, whereas Word
            // raises COMException.
            return wiersze[Row - 1].komorki[Column - 1];
        }

        public void Select()
        {
            Range.Select();
        }

        /// <summary>
        /// Wstawia przed wiersz nowy wiersz o podanej treści komórek
        /// </summary>
        internal void WstawWierszPrzed(Row wiersz, List<string> tresci)
        {
            int start = wiersz.Poczatek;
            Row nowy = new Row(this);
            StringBuilder tekst = new StringBuilder();
            List<int[]> granice = new List<int[]>();
            foreach (string tresc in tresci)
            {
                granice.Add(new[] { start + tekst.Length, start + tekst.Length + tresc.Length });
                tekst.Append(tresc).Append(Tresc.KoniecKomorki);
            }
            tekst.Append(Tresc.KoniecKomorki);
            dokument.tresc.Zamien(start, start, tekst.ToString());
            // Początek pierwszej komórki wiersza leżał w miejscu wstawienia, a należy do wiersza za nowym.
            wiersz.komorki[0].poczatek.wartosc = start + tekst.Length;
            foreach (int[] g in granice)
                nowy.komorki.Add(new Cell(nowy, dokument.tresc.NowaPozycja(g[0], false), dokument.tresc.NowaPozycja(g[1], true)));
            wiersze.Insert(wiersze.IndexOf(wiersz), nowy);
        }
    }

    public class Rows
    {
        private readonly List<Row> lista;

        internal Rows(List<Row> pLista)
        {
            lista = pLista;
        }

        public int Count
        {
            get { return lista.Count; }
        }

        public Row First
        {
            get { return lista[0]; }
        }

        public Row Last
        {
            get { return lista[lista.Count - 1]; }
        }

        public Row Item(int Index)
        {
            return lista[Index - 1];
        }
    }

    public class Row
    {
        internal readonly Table tabela;
        internal readonly List<Cell> komorki = new List<Cell>();

        internal Row(Table pTabela)
        {
            tabela = pTabela;
        }

        internal int Poczatek
        {
            get { return komorki[0].poczatek.wartosc; }
        }

        internal int Koniec
        {
            get { return komorki[komorki.Count - 1].koniec.wartosc + 2 * Tresc.KoniecKomorki.Length; }
        }

        /// <summary>
        /// Numer wiersza w tabeli, od 1
        /// </summary>
        public int Index
        {
            get { return tabela.wiersze.IndexOf(this) + 1; }
        }

        public Cells Cells
        {
            get { return new Cells(komorki); }
        }

        public Range Range
        {
            get { return new Range(tabela.dokument, Poczatek, Koniec); }
        }

        public void Delete()
        {
            int start = Poczatek;
            int end = Koniec;
            tabela.wiersze.Remove(this);
            if (tabela.wiersze.Count == 0)
                tabela.dokument.tresc.tabele.Remove(tabela);
            tabela.dokument.tresc.Zamien(start, end, "");
        }
    }

    public class Cells : IEnumerable
    {
        private readonly List<Cell> lista;

        internal Cells(List<Cell> pLista)
        {
            lista = pLista;
        }

        public Cell Item(int Index)
        {
            return lista[Index - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Cell>(lista).GetEnumerator();
        }
    }

    public class Cell
    {
        internal readonly Row wiersz;
        internal readonly Pozycja poczatek;
        internal readonly Pozycja koniec;

        internal Cell(Row pWiersz, Pozycja pPoczatek, Pozycja pKoniec)
        {
            wiersz = pWiersz;
            poczatek = pPoczatek;
            koniec = pKoniec;
        }

        internal string Tresc
        {
            get { return wiersz.tabela.dokument.tresc.tekst.ToString(poczatek.wartosc, koniec.wartosc - poczatek.wartosc); }
        }

        /// <summary>
        /// Zakres komórki: jej treść i znacznik końca komórki
        /// </summary>
        public Range Range
        {
            get { return new Range(wiersz.tabela.dokument, poczatek.wartosc, koniec.wartosc + Word.Tresc.KoniecKomorki.Length, this); }
        }

        /// <summary>
        /// Numer kolumny komórki, od 1
        /// </summary>
        public int ColumnIndex
        {
            get { return wiersz.komorki.IndexOf(this) + 1; }
        }
    }

    /// <summary>
    /// Columns offers only First and Last here, without the Count or Item found in Word.
    /// </summary>
    public class Columns
    {
        private readonly List<int> numery;

        internal Columns(List<int> pNumery)
        {
            numery = pNumery;
        }

        public Column First
        {
            get { return new Column(numery[0]); }
        }

        public Column Last
        {
            get { return new Column(numery[numery.Count - 1]); }
        }
    }

    /// <summary>
    /// Column carries only its number here, whereas Word's Column also offers width, cells,
    /// selecting and deleting.
    /// </summary>
    public class Column
    {
        internal Column(int pIndex)
        {
            Index = pIndex;
        }

        public int Index { get; private set; }
    }
}
