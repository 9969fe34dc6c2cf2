using System.Data;

namespace SyvaTia
   {
   /// <summary>
   /// Funkcje (znaczniki) wzorców: proste, z parametrem, tablicowe i kody kreskowe
   /// </summary>
   public class Funkcje
      {
      private static Infra.Bazy.DostepBd baza;

      public static void SetBaza(Infra.Bazy.DostepBd baza1)
         {
         baza = baza1;
         }

      public string funkcja = "";
      /// <summary>
      /// Znacznik tablicowy: wartości wypełniają wiersze tabeli o kolumnach z tabeli Kolumny
      /// </summary>
      public bool tablica = false;
      public bool kodKreskowy = false;
      /// <summary>
      /// Znacznik przyjmuje parametr dopisywany do nazwy po podkreśleniu
      /// </summary>
      public bool parametr = false;

      /// <summary>
      /// Funkcje grupy (lp, funkcjaNazwa, funkcja, opis) w kolejności numerów porządkowych
      /// </summary>
      public static DataTable DajFunkcjeGrupy(string grupa)
         {
         return baza.PolDajDT_DA("select lp, funkcjaNazwa, funkcja, opis from Funkcje where grupa=@0 order by lp, funkcja", grupa, DbType.AnsiString, grupa.Length);
         }

      public static bool CzyFunkcjaMaParametr(string funkcja)
         {
         Funkcje o = DajObiekt(funkcja);
         return o != null && o.parametr;
         }

      public static bool CzyFunkcjaJestKodemKreskowym(string funkcja)
         {
         Funkcje o = DajObiekt(funkcja);
         return o != null && o.kodKreskowy;
         }

      public static bool CzyIstniejeTablica(string funkcja)
         {
         Funkcje o = DajObiekt(funkcja);
         return o != null && o.tablica;
         }

      /// <summary>
      /// Pobiera funkcję o podanej nazwie; null, gdy jej nie ma
      /// </summary>
      public static Funkcje DajObiekt(string nazwa)
         {
         DataTable dt = baza.PolDajDT_DA("select funkcja, tablica, kodKreskowy, parametr from Funkcje where funkcja=@0", nazwa, DbType.AnsiString, nazwa.Length);
         if (dt.Rows.Count == 0)
            return null;
         Funkcje o = new Funkcje();
         o.funkcja = dt.Rows[0]["funkcja"].ToString();
         o.tablica = (bool)dt.Rows[0]["tablica"];
         o.kodKreskowy = (bool)dt.Rows[0]["kodKreskowy"];
         o.parametr = (bool)dt.Rows[0]["parametr"];
         return o;
         }
      }
   }
