// Zamiennik (stubs/Infra) dostępu do bazy danych frameworka Infra: polecenia SQL przez Npgsql do PostgreSQL.
// Parametry podaje się trójkami (wartość, DbType, rozmiar); w SQL noszą nazwy @0, @1, … w kolejności podania.
using System;
using System.Data;
using Npgsql;

namespace Infra.Bazy
{
    public class DostepBd
    {
        private readonly string connectionString;

        internal DostepBd(string pConnectionString)
        {
            connectionString = pConnectionString;
        }

        /// <summary>
        /// Wypełnia tabelę o podanej nazwie w zbiorze danych wynikiem zapytania
        /// </summary>
        public void PolDajDS_DA(string sql, string nazwaTabeli, DataSet ds, params object[] parametry)
        {
            using (NpgsqlConnection polaczenie = new NpgsqlConnection(connectionString))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(Polecenie(polaczenie, sql, parametry)))
            {
                da.Fill(ds, nazwaTabeli);
            }
        }

        /// <summary>
        /// Zwraca wynik zapytania jako tabelę
        /// </summary>
        public DataTable PolDajDT_DA(string sql, params object[] parametry)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection polaczenie = new NpgsqlConnection(connectionString))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(Polecenie(polaczenie, sql, parametry)))
            {
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Zwraca pierwszą kolumnę pierwszego wiersza wyniku jako liczbę całkowitą (0, gdy brak wartości)
        /// </summary>
        public int PolDajInt(string sql, params object[] parametry)
        {
            using (NpgsqlConnection polaczenie = new NpgsqlConnection(connectionString))
            {
                polaczenie.Open();
                object wynik = Polecenie(polaczenie, sql, parametry).ExecuteScalar();
                return wynik == null || wynik == DBNull.Value ? 0 : Convert.ToInt32(wynik);
            }
        }

        /// <summary>
        /// Wykonuje polecenie bez wyniku
        /// </summary>
        public void PolBezW(string sql, params object[] parametry)
        {
            using (NpgsqlConnection polaczenie = new NpgsqlConnection(connectionString))
            {
                polaczenie.Open();
                Polecenie(polaczenie, sql, parametry).ExecuteNonQuery();
            }
        }

        private static NpgsqlCommand Polecenie(NpgsqlConnection polaczenie, string sql, object[] parametry)
        {
            NpgsqlCommand polecenie = new NpgsqlCommand(sql, polaczenie);
            for (int i = 0; i + 2 < parametry.Length; i += 3)
            {
                NpgsqlParameter parametr = new NpgsqlParameter("@" + (i / 3), parametry[i] ?? DBNull.Value);
                parametr.DbType = (DbType)parametry[i + 1];
                parametr.Size = (int)parametry[i + 2];
                polecenie.Parameters.Add(parametr);
            }
            return polecenie;
        }
    }

    public static class FabrykaDostepu
    {
        public static DostepBd DajDostepBd(string connectionString)
        {
            return new DostepBd(connectionString);
        }
    }
}
