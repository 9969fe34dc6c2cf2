/*
 * Keeps the schema as data in Tabele and replays it with "if not exists" statements, so creating
 * and upgrading can both run repeatedly. Afterwards WersjaBazy holds a single row with
 * WersjaSchematu. All SQL goes through the DostepBd passed to the constructor. The column type
 * bytea and the current_schema() call show the target is PostgreSQL.
 */
using System.Data;

namespace SyvaTia
   {
   /// <summary>
   /// Tworzy schemat bazy danych SyvaTia i aktualizuje starsze bazy do wersji 1.3
   /// </summary>
   public class MenedzerBazyDanych
      {
      /// <summary>
      /// This is the only value ZapiszWersje writes. It fits the numeric(4,1) column of WersjaBazy.
      /// </summary>
      private const decimal WersjaSchematu = 1.3M;

      /// <summary>
      /// Tabele schematu w wersji 1.3: nazwa, kolumny, na końcu klucz główny
      /// </summary>
      private static readonly string[][] Tabele =
         {
         new string[] { "Kategorie", "kategoria varchar(50) not null", "opis varchar(200) not null default ''", "lp int not null default 0", "primary key (kategoria)" },
         new string[] { "Typy", "kategoria varchar(50) not null", "typ varchar(50) not null", "opis varchar(200) not null default ''", "lp int not null default 0", "primary key (kategoria, typ)" },
         new string[] { "Grupy", "grupa varchar(50) not null", "opis varchar(200) not null default ''", "lp int not null default 0", "primary key (grupa)" },
         new string[] { "TypyGrupy", "kategoria varchar(50) not null", "typ varchar(50) not null", "grupa varchar(50) not null", "primary key (kategoria, typ, grupa)" },
         new string[] { "Funkcje", "funkcja varchar(50) not null", "funkcjaNazwa varchar(100) not null default ''", "opis varchar(200) not null default ''", "lp int not null default 0",
            "grupa varchar(50) not null default ''", "tablica boolean not null default false", "kodKreskowy boolean not null default false", "parametr boolean not null default false", "primary key (funkcja)" },
         new string[] { "Kolumny", "funkcja varchar(50) not null", "kolumnaNr int not null", "kolumnaNazwa varchar(100) not null default ''", "primary key (funkcja, kolumnaNr)" },
         new string[] { "Wzorce", "kategoria varchar(50) not null", "typ varchar(50) not null", "symbol varchar(50) not null", "opis varchar(200) not null default ''",
            "blokadaEdycji boolean not null default false", "primary key (kategoria, typ, symbol)" },
         new string[] { "Dokumenty", "kategoria varchar(50) not null", "typ varchar(50) not null", "nazwa varchar(50) not null", "dokument bytea", "primary key (kategoria, typ, nazwa)" },
         new string[] { "WersjaBazy", "wersja numeric(4,1) not null" }
         };

      private readonly Infra.Bazy.DostepBd baza;

      public MenedzerBazyDanych(Infra.Bazy.DostepBd pBaza)
         {
         baza = pBaza;
         }

      /// <summary>
      /// Sprawdza, czy w bazie jest tabela wzorców
      /// </summary>
      public bool CzyJestSchemat()
         {
         // The name is in lower case because PostgreSQL stores unquoted names folded to lower case
         // in information_schema.
         return CzyJestTabela("wzorce");
         }

      /// <summary>
      /// Tworzy wszystkie tabele w wersji 1.3
      /// </summary>
      public void UtworzSchemat()
         {
         UtworzBrakujaceTabele();
         ZapiszWersje();
         }

      /// <summary>
      /// Wersja zapisana w bazie; 0, gdy baza jej nie zapisała
      /// </summary>
      public decimal DajWersjeBazyDanych()
         {
         // A database without WersjaBazy reports version 0.
         if (!CzyJestTabela("wersjabazy"))
            return 0M;
         DataTable dt = baza.PolDajDT_DA("select max(wersja) from WersjaBazy");
         // max over an empty table still returns one row, holding NULL. NULL is not a decimal, so
         // the result is then 0.
         return dt.Rows[0][0] is decimal ? (decimal)dt.Rows[0][0] : 0M;
         }

      /// <summary>
      /// Dodaje brakujące tabele i kolumny wersji 1.3 i zapisuje tę wersję
      /// </summary>
      public void AktualizujBaze()
         {
         // Tables missing entirely are created first, already complete. The loop below then adds
         // only the columns that older tables lack. Keys of existing tables are left as they are.
         UtworzBrakujaceTabele();
         foreach (string[] tabela in Tabele)
            {
            for (int i = 1; i < tabela.Length; i++)
               {
               if (!tabela[i].StartsWith("primary key"))
                  baza.PolBezW("alter table " + tabela[0] + " add column if not exists " + tabela[i]);
               }
            }
         ZapiszWersje();
         }

      private void UtworzBrakujaceTabele()
         {
         foreach (string[] tabela in Tabele)
            {
            // Join skips element 0. For example, Grupy becomes "create table if not exists Grupy
            // (grupa varchar(50) not null, opis ..., lp ..., primary key (grupa))".
            baza.PolBezW("create table if not exists " + tabela[0] + " (" + string.Join(", ", tabela, 1, tabela.Length - 1) + ")");
            }
         }

      private void ZapiszWersje()
         {
         // Deleting first keeps WersjaBazy at exactly one row, so max(wersja) reflects only this
         // write.
         baza.PolBezW("delete from WersjaBazy");
         // Parameter arguments come in triples: value, DbType and size, as in the other calls to
         // baza.
         baza.PolBezW("insert into WersjaBazy(wersja) values (@0)", WersjaSchematu, DbType.Decimal, 5);
         }

      private bool CzyJestTabela(string nazwa)
         {
         // Counting only within current_schema() means a table of the same name in another schema
         // is not found.
         return baza.PolDajInt("select count(*) from information_schema.tables where table_schema = current_schema() and table_name=@0", nazwa, DbType.AnsiString, nazwa.Length) > 0;
         }
      }
   }
