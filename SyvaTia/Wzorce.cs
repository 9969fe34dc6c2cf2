using System.Data;

namespace SyvaTia
   {
   /// <summary>
   /// Wzorce dokumentów bieżącej kategorii i typu. Dokument wzorca leży w tabeli Dokumenty pod symbolem wzorca.
   /// </summary>
   public class Wzorce
      {
      private static Infra.Bazy.DostepBd baza;
      private static string kategoriaBiezaca = "";
      private static string typBiezacy = "";

      /// <summary>
      /// Katalog, do którego wczytywane są pliki wzorców
      /// </summary>
      public static string KatalogRoboczy = "";

      /// <summary>
      /// Użytkownik może wzorce tylko oglądać
      /// </summary>
      public static bool BezPrawaDoEdycji = false;

      /// <summary>
      /// Ustawiane przez Edycja przy zamknięciu: dokument zapisano na dysku i należy go zapamiętać w bazie
      /// </summary>
      public static bool zapamietajDokument = false;

      public string kategoria = "";
      public string typ = "";
      public string symbol = "";
      public string opis = "";
      public bool blokadaEdycji = false;

      public static void SetBaza(Infra.Bazy.DostepBd baza1)
         {
         baza = baza1;
         }

      public static void SetKategoria(string pKategoria)
         {
         kategoriaBiezaca = pKategoria;
         }

      public static void SetTyp(string pTyp)
         {
         typBiezacy = pTyp;
         }

      internal static string Kategoria
         {
         get { return kategoriaBiezaca; }
         }

      internal static string Typ
         {
         get { return typBiezacy; }
         }

      /// <summary>
      /// Wzorce bieżącej kategorii i typu (symbol, opis, blokadaEdycji) w kolejności symboli
      /// </summary>
      public static DataTable DajWszystko()
         {
         return baza.PolDajDT_DA("select symbol, opis, blokadaEdycji from Wzorce where kategoria=@0 and typ=@1 order by symbol",
            kategoriaBiezaca, DbType.AnsiString, kategoriaBiezaca.Length, typBiezacy, DbType.AnsiString, typBiezacy.Length);
         }

      /// <summary>
      /// Pobiera wzorzec bieżącej kategorii i typu o podanym symbolu; null, gdy go nie ma
      /// </summary>
      public static Wzorce DajObiekt(string symbol)
         {
         DataTable dt = baza.PolDajDT_DA("select kategoria, typ, symbol, opis, blokadaEdycji from Wzorce where kategoria=@0 and typ=@1 and symbol=@2",
            kategoriaBiezaca, DbType.AnsiString, kategoriaBiezaca.Length, typBiezacy, DbType.AnsiString, typBiezacy.Length, symbol, DbType.AnsiString, symbol.Length);
         if (dt.Rows.Count == 0)
            return null;
         Wzorce o = new Wzorce();
         o.kategoria = dt.Rows[0]["kategoria"].ToString();
         o.typ = dt.Rows[0]["typ"].ToString();
         o.symbol = dt.Rows[0]["symbol"].ToString();
         o.opis = dt.Rows[0]["opis"].ToString();
         o.blokadaEdycji = (bool)dt.Rows[0]["blokadaEdycji"];
         return o;
         }

      public bool Dopisz()
         {
         baza.PolBezW("insert into Wzorce(kategoria, typ, symbol, opis, blokadaEdycji) values (@0, @1, @2, @3, @4)",
            kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, symbol, DbType.AnsiString, symbol.Length,
            opis, DbType.AnsiString, opis.Length, blokadaEdycji, DbType.Boolean, 1);
         return true;
         }

      public bool Modyfikuj()
         {
         baza.PolBezW("update Wzorce set opis=@0, blokadaEdycji=@1 where kategoria=@2 and typ=@3 and symbol=@4",
            opis, DbType.AnsiString, opis.Length, blokadaEdycji, DbType.Boolean, 1,
            kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, symbol, DbType.AnsiString, symbol.Length);
         return true;
         }

      public bool Usun()
         {
         baza.PolBezW("delete from Wzorce where kategoria=@0 and typ=@1 and symbol=@2",
            kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, symbol, DbType.AnsiString, symbol.Length);
         return true;
         }

      /// <summary>
      /// Rozszerzenie pliku, które wskazują pierwsze bajty dokumentu: pakiet zip .docx, plik złożony OLE .doc,
      /// "{\rtf" .rtf; w pozostałych przypadkach domyślne
      /// </summary>
      public static string DajRozszerzenie(byte[] dokument, string domyslne)
         {
         if (CzyZaczynaSieOd(dokument, 0x50, 0x4B, 0x03, 0x04))
            return ".docx";
         if (CzyZaczynaSieOd(dokument, 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1))
            return ".doc";
         if (CzyZaczynaSieOd(dokument, (byte)'{', (byte)'\\', (byte)'r', (byte)'t', (byte)'f'))
            return ".rtf";
         return domyslne;
         }

      private static bool CzyZaczynaSieOd(byte[] dokument, params byte[] poczatek)
         {
         if (dokument == null || dokument.Length < poczatek.Length)
            return false;
         for (int i = 0; i < poczatek.Length; i++)
            {
            if (dokument[i] != poczatek[i])
               return false;
            }
         return true;
         }
      }
   }
