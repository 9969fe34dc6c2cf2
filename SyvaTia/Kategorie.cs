using System.Data;

namespace SyvaTia
   {
   /// <summary>
   /// Kategorie dokumentów systemu DOK
   /// </summary>
   public class Kategorie
      {
      private static Infra.Bazy.DostepBd baza;

      public static void SetBaza(Infra.Bazy.DostepBd baza1)
         {
         baza = baza1;
         }

      /// <summary>
      /// Sprawdza czy istnieje kategoria o podanej nazwie
      /// </summary>
      public static bool CzyIstnieje(string kategoria)
         {
         return baza.PolDajInt("select count(*) from Kategorie where kategoria=@0", kategoria, DbType.AnsiString, kategoria.Length) > 0;
         }
      }
   }
