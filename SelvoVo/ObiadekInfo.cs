/*
 * Plain holder for one change record, filled from any DataRow that has the ObiadekInfo column
 * names. NrEwid, NazwaAdres and AktWersja are not copied over.
 */
using System;
using System.Data;

namespace SelvoVo
{
    /// <summary>
    /// Jedna zmiana placówki z tabeli ObiadekInfo
    /// </summary>
    public class ObiadekInfo
    {
        public int? id;
        public string idObiadek;
        public string przedszkole;
        public DateTime? dataZmiany;
        public string ktoZmienil;
        public DateTime? popDataWersji;
        public string popSprzedawca;
        public string popWersja;
        public string zmiana;

        /// <summary>
        /// Przepisuje wiersz tabeli ObiadekInfo do obiektu; wartości DBNull dają null
        /// </summary>
        public static ObiadekInfo DataRow2ObiadekInfo(DataRow dr)
        {
            ObiadekInfo o = new ObiadekInfo();
            // Using "as int?" gives null for DBNull, and also for a value boxed as another type
            // such as long, so the column must hold a boxed int. A missing column name throws
            // ArgumentException.
            o.id = dr["Id"] as int?;
            o.idObiadek = dr["IdObiadek"] as string;
            o.przedszkole = dr["Przedszkole"] as string;
            o.dataZmiany = dr["DataZmiany"] as DateTime?;
            o.ktoZmienil = dr["KtoZmienil"] as string;
            o.popDataWersji = dr["PopDataWersji"] as DateTime?;
            o.popSprzedawca = dr["PopSprzedawca"] as string;
            o.popWersja = dr["PopWersja"] as string;
            o.zmiana = dr["Zmiana"] as string;
            return o;
        }
    }
}
