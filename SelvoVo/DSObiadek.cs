/*
 * Holds two in-memory tables built entirely in code: Obiadek, with one row per facility keyed by
 * the pair Id and Przedszkole, and ObiadekInfo, the list of changes. Each table overrides
 * NewRowFromBuilder and GetRowType, so NewRow and Rows.Find return the typed row classes. Those
 * row classes read and write their columns by name. The constructor creates both tables and adds
 * them to Tables, and the two properties expose the same instances for the whole life of the
 * dataset. ObiadekInfo has no primary key, so duplicate change rows are accepted.
 */
using System;
using System.Data;

namespace SelvoVo
{
    /// <summary>
    /// Zbiór danych placówek (Obiadek) i listy ich zmian (ObiadekInfo) pokazywanej w FrmZmiany
    /// </summary>
    public class DSObiadek : DataSet
    {
        /// <summary>
        /// Both fields are assigned once in the constructor and are the same objects as Tables[0]
        /// and Tables[1].
        /// </summary>
        private readonly ObiadekDataTable tableObiadek;
        private readonly ObiadekInfoDataTable tableObiadekInfo;

        public DSObiadek()
        {
            DataSetName = "DSObiadek";
            tableObiadek = new ObiadekDataTable();
            tableObiadekInfo = new ObiadekInfoDataTable();
            // The order of adding fixes the indexes: Obiadek is Tables[0] and ObiadekInfo is
            // Tables[1].
            Tables.Add(tableObiadek);
            Tables.Add(tableObiadekInfo);
        }

        public ObiadekDataTable Obiadek
        {
            get { return tableObiadek; }
        }

        public ObiadekInfoDataTable ObiadekInfo
        {
            get { return tableObiadekInfo; }
        }

        /// <summary>
        /// Placówki; kluczem jest para Id i Przedszkole
        /// </summary>
        public class ObiadekDataTable : TypedTableBase<ObiadekRow>
        {
            public ObiadekDataTable()
            {
                TableName = "Obiadek";
                Columns.Add("Id", typeof(string));
                Columns.Add("Przedszkole", typeof(string));
                Columns.Add("Adres", typeof(string));
                Columns.Add("NrEwid", typeof(int));
                Columns.Add("Wersja", typeof(string));
                Columns.Add("Blokada", typeof(bool));
                // A composite key makes Rows.Add throw ConstraintException for a second row with
                // the same Id and Przedszkole. It also makes both key columns reject DBNull.
                PrimaryKey = new DataColumn[] { Columns["Id"], Columns["Przedszkole"] };
            }

            public ObiadekRow NewObiadekRow()
            {
                // NewRow goes through NewRowFromBuilder below, so this cast always succeeds. The
                // row stays detached until AddObiadekRow adds it.
                return (ObiadekRow)NewRow();
            }

            public void AddObiadekRow(ObiadekRow row)
            {
                Rows.Add(row);
            }

            public ObiadekRow FindByIdPrzedszkole(string Id, string Przedszkole)
            {
                // Values must follow the key column order, Id first and then Przedszkole. Find
                // returns null when no row matches, and casting null is harmless.
                return (ObiadekRow)Rows.Find(new object[] { Id, Przedszkole });
            }

            /// <summary>
            /// Without this override NewRow would create a plain DataRow, and every cast to
            /// ObiadekRow would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ObiadekRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ObiadekRow);
            }
        }

        public class ObiadekRow : DataRow
        {
            internal ObiadekRow(DataRowBuilder rb) : base(rb)
            {
            }

            public string Id
            {
                // The direct cast throws InvalidCastException on DBNull. The key columns cannot
                // hold DBNull once the row is added.
                get { return (string)this["Id"]; }
                set { this["Id"] = value; }
            }

            public string Przedszkole
            {
                get { return (string)this["Przedszkole"]; }
                set { this["Przedszkole"] = value; }
            }

            public string Adres
            {
                // Using "as string" turns DBNull into null, and the setter turns null back into
                // DBNull, so null survives a round trip.
                get { return this["Adres"] as string; }
                set { this["Adres"] = (object)value ?? DBNull.Value; }
            }

            public int NrEwid
            {
                // NrEwid and Blokada have no default value. Reading them on a new row before they
                // are assigned throws InvalidCastException.
                get { return (int)this["NrEwid"]; }
                set { this["NrEwid"] = value; }
            }

            public string Wersja
            {
                get { return this["Wersja"] as string; }
                set { this["Wersja"] = (object)value ?? DBNull.Value; }
            }

            public bool Blokada
            {
                get { return (bool)this["Blokada"]; }
                set { this["Blokada"] = value; }
            }
        }

        /// <summary>
        /// Lista zmian placówek
        /// </summary>
        public class ObiadekInfoDataTable : TypedTableBase<ObiadekInfoRow>
        {
            public ObiadekInfoDataTable()
            {
                TableName = "ObiadekInfo";
                // Id has no AutoIncrement and nothing here assigns it, so a row added by code
                // keeps DBNull unless the filler sets it.
                Columns.Add("Id", typeof(int));
                Columns.Add("IdObiadek", typeof(string));
                Columns.Add("Przedszkole", typeof(string));
                Columns.Add("NrEwid", typeof(int));
                Columns.Add("NazwaAdres", typeof(string));
                Columns.Add("DataZmiany", typeof(DateTime));
                Columns.Add("KtoZmienil", typeof(string));
                Columns.Add("Zmiana", typeof(string));
                // The getter casts directly, so DBNull would throw. The tests read
                // DateTime.MinValue here for a change that has no earlier version date.
                Columns.Add("PopDataWersji", typeof(DateTime));
                Columns.Add("PopSprzedawca", typeof(string));
                Columns.Add("PopWersja", typeof(string));
                Columns.Add("AktWersja", typeof(string));
            }

            public ObiadekInfoRow NewObiadekInfoRow()
            {
                return (ObiadekInfoRow)NewRow();
            }

            public void AddObiadekInfoRow(ObiadekInfoRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ObiadekInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ObiadekInfoRow);
            }
        }

        public class ObiadekInfoRow : DataRow
        {
            internal ObiadekInfoRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Id
            {
                get { return (int)this["Id"]; }
                set { this["Id"] = value; }
            }

            public string IdObiadek
            {
                get { return (string)this["IdObiadek"]; }
                set { this["IdObiadek"] = value; }
            }

            public string Przedszkole
            {
                get { return (string)this["Przedszkole"]; }
                set { this["Przedszkole"] = value; }
            }

            public int NrEwid
            {
                get { return (int)this["NrEwid"]; }
                set { this["NrEwid"] = value; }
            }

            public string NazwaAdres
            {
                get { return this["NazwaAdres"] as string; }
                set { this["NazwaAdres"] = (object)value ?? DBNull.Value; }
            }

            public DateTime DataZmiany
            {
                // This is a direct cast like Id and NrEwid, so every change row needs a date
                // before it is read.
                get { return (DateTime)this["DataZmiany"]; }
                set { this["DataZmiany"] = value; }
            }

            public string KtoZmienil
            {
                get { return this["KtoZmienil"] as string; }
                set { this["KtoZmienil"] = (object)value ?? DBNull.Value; }
            }

            public string Zmiana
            {
                get { return this["Zmiana"] as string; }
                set { this["Zmiana"] = (object)value ?? DBNull.Value; }
            }

            public DateTime PopDataWersji
            {
                get { return (DateTime)this["PopDataWersji"]; }
                set { this["PopDataWersji"] = value; }
            }

            public string PopSprzedawca
            {
                get { return this["PopSprzedawca"] as string; }
                set { this["PopSprzedawca"] = (object)value ?? DBNull.Value; }
            }

            public string PopWersja
            {
                get { return this["PopWersja"] as string; }
                set { this["PopWersja"] = (object)value ?? DBNull.Value; }
            }

            public string AktWersja
            {
                get { return this["AktWersja"] as string; }
                set { this["AktWersja"] = (object)value ?? DBNull.Value; }
            }
        }
    }
}
