namespace SyvaTia
   {
   /// <summary>
   /// Parametry programu zapisane w bazie danych
   /// </summary>
   public class Parametry
      {
      private static Infra.Bazy.DostepBd baza;

      public static void SetBaza(Infra.Bazy.DostepBd baza1)
         {
         baza = baza1;
         }
      }
   }
