using System.IO;
using Npgsql;

namespace Tests.SyvaTia
{
    /// <summary>
    /// Baza syvatia (stubs/start.sh): każdy test zaczyna od pustej bazy, na której Start tworzy schemat
    /// </summary>
    static class BazaSyvaTia
    {
        internal const string Polaczenie = "Host=127.0.0.1;Database=syvatia;Username=enterprise;Password=enterprise";

        internal static void Sql(string sql)
        {
            using (NpgsqlConnection polaczenie = new NpgsqlConnection(Polaczenie))
            {
                polaczenie.Open();
                new NpgsqlCommand(sql, polaczenie).ExecuteNonQuery();
            }
        }

        internal static object Wartosc(string sql)
        {
            using (NpgsqlConnection polaczenie = new NpgsqlConnection(Polaczenie))
            {
                polaczenie.Open();
                return new NpgsqlCommand(sql, polaczenie).ExecuteScalar();
            }
        }

        internal static void Wyczysc()
        {
            Sql("drop table if exists Kategorie, Typy, Grupy, TypyGrupy, Funkcje, Kolumny, Wzorce, Dokumenty, WersjaBazy cascade");
        }

        /// <summary>
        /// Pusta baza ze schematem utworzonym przez Start, jak robi to program DOK; katalog programu bez licencji
        /// </summary>
        internal static string Nowa()
        {
            Wyczysc();
            string katalog = Path.Combine(Path.GetTempPath(), "syvatia_" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            global::SyvaTia.Start.UstawSrodowisko(Polaczenie, katalog);
            global::SyvaTia.Start.TestBazy();
            return katalog;
        }
    }
}
