namespace SyvaTia
   {
   /// <summary>
   /// Grupa funkcji (znaczników), które można wstawić do wzorca
   /// </summary>
   public class Grupy
      {
      private static Infra.Bazy.DostepBd baza;

      public static void SetBaza(Infra.Bazy.DostepBd baza1)
         {
         baza = baza1;
         }

      public string grupa = "";
      public string opis = "";
      public int lp = 0;
      }
   }
