using System;
using System.Data;
using Infra.Bazy;

namespace SelvoVo
{
    /// <summary>
    /// Odczyty z bazy danych wspólne dla okien programu
    /// </summary>
    public static class Wspolne
    {
        private const string KolumnyObiadekInfo =
            "select i.id, i.idobiadek, i.przedszkole, i.datazmiany, i.ktozmienil, i.popdatawersji, i.popsprzedawca, i.popwersja, i.zmiana from ObiadekInfo i";

        private static readonly DostepBd baza = FabrykaDostepu.DajDostepBd(Properties.Settings.Default.Baza);

        /// <summary>
        /// Wczytuje wszystkie placówki do tabeli Obiadek
        /// </summary>
        public static void WczytajObiadek(DSObiadek ds)
        {
            DataTable dt = baza.PolDajDT_DA("select id, przedszkole, adres, nrewid, wersja, blokada from Obiadek");
            foreach (DataRow dr in dt.Rows)
            {
                DSObiadek.ObiadekRow row = ds.Obiadek.NewObiadekRow();
                row.Id = (string)dr["id"];
                row.Przedszkole = (string)dr["przedszkole"];
                row.Adres = dr["adres"] as string;
                row.NrEwid = (int)dr["nrewid"];
                row.Wersja = dr["wersja"] as string;
                row.Blokada = (bool)dr["blokada"];
                ds.Obiadek.AddObiadekRow(row);
            }
        }

        /// <summary>
        /// Cała historia zmian placówki o podanym numerze ewidencyjnym, od najnowszej zmiany
        /// </summary>
        public static DataSet DajInfoJednostka(int nrEwid)
        {
            DataSet ds = new DataSet();
            baza.PolDajDS_DA(KolumnyObiadekInfo + " join Obiadek o on o.id = i.idobiadek and o.przedszkole = i.przedszkole where o.nrewid = @0 order by i.datazmiany desc",
                "ObiadekInfo", ds, nrEwid, DbType.Int32, 4);
            return ds;
        }

        /// <summary>
        /// Wszystkie zmiany wykonane od dnia "od" do dnia "do" włącznie
        /// </summary>
        public static DataSet DajInfoOkres(DateTime od, DateTime @do)
        {
            DataSet ds = new DataSet();
            baza.PolDajDS_DA(KolumnyObiadekInfo + " where i.datazmiany >= @0 and i.datazmiany < @1",
                "ObiadekInfo", ds, od.Date, DbType.DateTime, 8, @do.Date.AddDays(1), DbType.DateTime, 8);
            return ds;
        }
    }
}
