using System.Data;

namespace SyvaTia
   {
   /// <summary>
   /// Kolumny tabel wypełnianych przez funkcje tablicowe
   /// </summary>
   public class Kolumny
      {
      private static Infra.Bazy.DostepBd baza;

      public static void SetBaza(Infra.Bazy.DostepBd baza1)
         {
         baza = baza1;
         }

      /// <summary>
      /// Funkcja tablicowa, której kolumny wybiera KolumnyCntrl
      /// </summary>
      public static string funkcja = "";

      public int kolumnaNr = 0;
      public string kolumnaNazwa = "";

      /// <summary>
      /// Kolumny funkcji tablicowej (kolumnaNr od 1, kolumnaNazwa) w kolejności numerów
      /// </summary>
      public static DataTable DajKolumnyTablicy(string funkcja)
         {
         return baza.PolDajDT_DA("select kolumnaNr, kolumnaNazwa from Kolumny where funkcja=@0 order by kolumnaNr", funkcja, DbType.AnsiString, funkcja.Length);
         }
      }
   }
