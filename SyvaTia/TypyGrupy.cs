/*
 * Reads which function groups belong to a document type through a static DostepBd. SetBaza must
 * run before DajWybraneGrupy, otherwise baza is null and the query call throws.
 */
using System.Data;

namespace SyvaTia
   {
   /// <summary>
   /// Przypisanie grup funkcji do typów dokumentów
   /// </summary>
   public class TypyGrupy
      {
      private static Infra.Bazy.DostepBd baza;

      public static void SetBaza(Infra.Bazy.DostepBd baza1)
         {
         baza = baza1;
         }

      /// <summary>
      /// Grupy przypisane do typu dokumentu, w kolejności ich numerów porządkowych
      /// </summary>
      public static Grupy[] DajWybraneGrupy(string kategoria, string typ)
         {
         // The join drops assignments whose group is missing from Grupy. Rows are ordered by lp
         // and then by grupa, so groups with equal lp sort by name. A null kategoria or typ throws
         // on .Length.
         DataTable dt = baza.PolDajDT_DA("select g.grupa, g.opis, g.lp from Grupy g join TypyGrupy t on t.grupa = g.grupa where t.kategoria=@0 and t.typ=@1 order by g.lp, g.grupa",
            kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length);
         Grupy[] grupy = new Grupy[dt.Rows.Count];
         for (int i = 0; i < dt.Rows.Count; i++)
            {
            grupy[i] = new Grupy();
            grupy[i].grupa = dt.Rows[i]["grupa"].ToString();
            grupy[i].opis = dt.Rows[i]["opis"].ToString();
            // lp is int not null in the schema, so the cast holds.
            grupy[i].lp = (int)dt.Rows[i]["lp"];
            }
         return grupy;
         }
      }
   }
