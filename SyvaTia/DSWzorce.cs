/*
 * Holds one untyped table, Wzorce, keyed by symbol. It is filled row by row through AddWzorceRow
 * and shown in the template grid.
 */
using System;
using System.Data;

namespace SyvaTia
{
    /// <summary>
    /// Zbiór danych okna wzorców: tabela Wzorce z kolumnami pokazywanymi w siatce
    /// </summary>
    public class DSWzorce : DataSet
    {
        private readonly WzorceDataTable tableWzorce;

        public DSWzorce()
        {
            DataSetName = "DSWzorce";
            tableWzorce = new WzorceDataTable();
            Tables.Add(tableWzorce);
        }

        public WzorceDataTable Wzorce
        {
            get { return tableWzorce; }
        }

        public class WzorceDataTable : DataTable
        {
            public WzorceDataTable()
            {
                TableName = "Wzorce";
                Columns.Add("symbol", typeof(string));
                Columns.Add("opis", typeof(string));
                Columns.Add("blokadaEdycji", typeof(bool));
                // With the key on symbol, a second row with the same symbol throws
                // ConstraintException, so the table must be cleared before it is reloaded.
                PrimaryKey = new DataColumn[] { Columns["symbol"] };
            }

            public void AddWzorceRow(string symbol, string opis, bool blokadaEdycji)
            {
                // The values go in column order: symbol, opis, blokadaEdycji.
                Rows.Add(symbol, opis, blokadaEdycji);
            }
        }
    }
}
