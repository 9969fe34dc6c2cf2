using System;
using System.Data;
using System.Windows.Forms;

namespace SyvaTia
   {/// <summary>
   /// Zarządza tabelą Typy i dostarcza jej elementy
   /// </summary>
   public class Typy : Infra.Standardy.IKlasaDziedzinowa
      {
      /// <summary>
      /// Ustala komponent bazy danych
      /// </summary>
      private static Infra.Bazy.DostepBd baza;

      /// <summary>
      /// Must be called before any static or instance method that touches the database; until then
      /// baza is null.
      /// </summary>
      public static void SetBaza(Infra.Bazy.DostepBd baza1)    // ustawia dostęp do bazy danych
         {
         baza = baza1;
         }

      /// <summary>
      /// Fields start as "" because the database methods take .Length of each string. A null value
      /// here throws instead of writing NULL.
      /// </summary>
      public string kategoria = "";                            // pola o nazwie "kategoria", "typ" i "opis" typu tekstowego (string)
      public string typ = "";
      public string opis = "";
      /// <summary>
      /// Ordering number within a category; DajWszystkoSortKategoriaTyp sorts by it before typ.
      /// </summary>
      public int lp = 0;                                       // deklaruje zmienną "lp" typu całkowitego

      /// <summary>
      /// Konstruktor używany do tworzenia obiektów substytucyjnych do list
      /// </summary>
      public Typy(string pKategoria, string pTyp, string pOpis, int lp)
         {
         kategoria = pKategoria;
         typ = pTyp;
         opis = pOpis;
         this.lp = lp;
         }

      /// <summary>
      /// Konstruktor używany do wczytywania z bazy danych
      /// </summary>
      public Typy()                                            // konstruktor klasy "Typy", używany do wczytywania bazy danych
         {

         }

      /// <summary>
      /// Pobiera całą tabelę typów
      /// </summary>
      /// <returns>DataSet</returns>
      public static DataSet DajWszystko(DataSet ds)                                    // metoda ta wczytuje z bazy danych wszystko z tabeli typy, czyli pokazuje całą tabelę typów, daje wynik typu zmiennej "DataSet", gdzie przyjmuje nazwę "ds"
         {
         baza.PolDajDS_DA("select kategoria, typ, opis, lp from Typy", "Typy", ds);// metoda "PolDajDS_DA" z klasy "DostepBd" przekazuje tabelę przez parametr "ds"
         // The key (kategoria, typ) lets callers use Rows.Find with both values. Setting it throws
         // if the loaded rows already repeat a pair. The table is filled into the passed DataSet,
         // and that same object is returned.
         ds.Tables["Typy"].PrimaryKey = new DataColumn[2] {ds.Tables["Typy"].Columns["kategoria"], ds.Tables["Typy"].Columns["typ"] };
         return ds;
         }

      /// <summary>
      /// Pobiera całą tabelę typów posortowaną według kategorii, numeru porządkowego i typu
      /// </summary>
      /// <returns>DataSet</returns>
      public static DataSet DajWszystkoSortKategoriaTyp(DataSet ds)
         {
         // Within a category, lp decides the order; equal lp values fall back to typ.
         baza.PolDajDS_DA("select kategoria, typ, opis, lp from Typy order by kategoria, lp, typ", "Typy", ds);
         ds.Tables["Typy"].PrimaryKey = new DataColumn[2] { ds.Tables["Typy"].Columns["kategoria"], ds.Tables["Typy"].Columns["typ"] };
         return ds;
         }

      /// <summary>
      /// Pobiera obiekt z bazy danych o podanym kluczu
      /// </summary>
      public static Typy DajObiekt(string kategoria, string typ)                       // metodą "DajObiekt", wczytuje obiekt o podanym kluczu z bazy danych
         {
         // Parameter sizes come from the string lengths, so a null kategoria or typ throws here.
         DataTable dt = baza.PolDajDT_DA("select kategoria, typ, opis, lp from Typy where kategoria=@0 AND typ=@1", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length); // tabele zostają wyświetlone na podstawie kryterium, czyli kategorii i typu
         Typy o = null;
         // Only the first row is used because the pair is the key. With no row, null is returned.
         if (dt.Rows.Count > 0) o = DataRow2Typy(dt.Rows[0]);    // pobranie obiektu danych używane przez metodę "DataRow2Typy" z klasy "Typy"
         return o;
         }

      /// <summary>
      /// Sprawdza czy istnieje obiekt w bazie danych o podanym kluczu
      /// </summary>
      public static bool CzyIstnieje(string kategoria, string typ)                     // metoda służy do sprawdzania czy dany obiekt istnieje w bazie danych na podstawie klucza, czyli kategorii i typu
         {
         int ile = 0;
         ile = baza.PolDajInt("select count(*) from Typy where kategoria=@0 AND typ=@1", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length);
         return (ile > 0);
         }

      /// <summary>
      /// Dopisuje obiekt do bazy danych
      /// </summary>
      public bool Dopisz()                                    // metoda ta służy do dopisywania informacji do bazy danych, zmienna "bool" przyjmuje wartość logiczną
         {
         // Returns true regardless of outcome. lp is sent as a 4-byte Int32.
         baza.PolBezW("insert into Typy(kategoria, typ, opis, lp) values (@0, @1, @2, @3)", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, opis, DbType.AnsiString, opis.Length, lp, DbType.Int32, 4);
         return true;
         }

      /// <summary>
      /// Modyfikuje obiekt w bazie danych o kluczu równym masce
      /// </summary>
      public bool Modyfikuj()                                 // metoda ta służy do modyfikowania zawartości rekordu w bazie danych
         {
         // Parameters are numbered by argument order: @0–@2 are the new values, @3–@4 the key, @5
         // lp. The key is given the same current values as @0–@1, so only opis and lp can change
         // here.
         baza.PolBezW("update Typy set kategoria=@0, typ=@1, opis=@2, lp=@5 where kategoria=@3 and typ=@4", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, opis, DbType.AnsiString, opis.Length, kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, lp, DbType.Int32, 4);
         return true;
         }

      /// <summary>
      /// Usuwa obiekt z bazy danych o kluczu równym masce
      /// </summary>
      public bool Usun()                                      // metoda ta służy do usuwania rekordu z bazy danych na podstawie klucza, czyli kategorii i typu
         {
         baza.PolBezW("delete from Typy where kategoria=@0 and typ=@1 ", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length);
         return true;
         }

      /// <summary>
      /// Konwertuje wiersz DataRow na obiekt typu Typy, gdy wiersz nie zawiera kolumn Typy zwracana jest wartość null
      /// </summary>
      public static Typy DataRow2Typy(DataRow dr)             // tworzy obiekt typu "Typy" i przepisuje do niego zawartość wiersza tabeli
         {
         // Each column is read separately. A missing column leaves that field at its default (""
         // or 0), so a row without the Typy columns yields an object of defaults, not null.
         try
            {
            Typy o = new Typy();
            try
               {
               o.kategoria = dr["kategoria"].ToString();
               }
            catch { }

            try
               {
               o.typ = dr["typ"].ToString();
               }
            catch { }

            try
               {
               o.opis = dr["opis"].ToString();
               }
            catch { }

            try
               {
               // A DBNull lp becomes "", which fails to parse and leaves lp at 0.
               o.lp = int.Parse(dr["lp"].ToString());
               }
            catch { }

            return o;

            }
         catch
            {
            return null;
            }
         }

      /// <summary>
      /// Wyszukuje w DataTable pozycję DataRow odpowiadającą obiektowi Typy. Porównanie wykonywane jest po kategori i typie.
      /// W razie gdy obiekt nie zostanie znaleziony funkcja zwraca -1
      /// </summary>
      public static int SzukajPozWDT(Typy x, DataTable dt)    // procedura ta wyszukuje pozycję obiektu w tabeli danych

         {
         // jeżeli dt==null, to wyrzuci odpowiedni wyjątek

         if (x != null)
            {
            // Linear scan with case-sensitive string comparison. It returns the index of the first
            // match, or -1. A null kategoria or typ in x throws.
            int i = 0;
            while (i < dt.Rows.Count && !(dt.Rows[i]["kategoria"].ToString() == x.kategoria.ToString()
            && dt.Rows[i]["typ"].ToString() == x.typ.ToString())
            )
               {
               i++;
               }
            return (i == dt.Rows.Count ? -1 : i);
            }
         else
            return -1;
         }

      /// <summary>
      /// Wyszukuje w podanym DataTable wiersza, na podstawie porównania wartości w określonej kolumnie.
      /// Funkcja zwraca odpowiadającą mu instancję klasy danych lub null.
      /// </summary>
      public static Typy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
         {
         try
            {
            int i = 0;
            // A missing column or a null dt is caught and gives null, the same result as no match.
            // DBNull values compare as "".
            while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)  // jeżeli poszukiwana wartość w podanej nazwie kolumny jest różna
               {
               i++;
               }
            if (i == dt.Rows.Count)
               return null;
            return DataRow2Typy(dt.Rows[i]);
            }
         catch
            {
            return null;
            }
         }

      #region IKlasaDziedzinowa – implementacja
      /// <summary>
      /// Zwraca obiekt danych o zadanym kluczu
      /// </summary>
      public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
         {
         // The key has the form "kategoria\ntyp" that I_DajKlucz gives, e.g. "A\nB" gives kategoria
         // "A" and typ "B". A key without '\n' throws on [1], and any further parts are ignored.
         string[] tabKlucz = klucz.Split('\n');
         return DajObiekt(tabKlucz[0], tabKlucz[1]);
         }

      /// <summary>
      /// Sprawdza, czy istnieje obiekt danych o zadanym kluczu
      /// </summary>
      public bool I_SprawdzPoprawnosc(string klucz)
         {
         string[] tabKlucz = klucz.Split('\n');
         return CzyIstnieje(tabKlucz[0], tabKlucz[1]);
         }

      /// <summary>
      /// Pobiera opis wybranego elementu.
      /// </summary>
      public string I_PobierzOpis(string klucz)
         {
         string[] tabKlucz = klucz.Split('\n');
         // DajObiekt returns null for an unknown key, which gives an empty description.
         Typy obiekt = DajObiekt(tabKlucz[0], tabKlucz[1]);
         return obiekt == null ? "" : obiekt.opis;
         }

      /// <summary>
      /// Pobiera klucz obiektu
      /// </summary>
      public string I_DajKlucz()
         {
         // kategoria and typ joined by the '\n' that the I_ methods above split on.
         return this.kategoria + "\n" + this.typ;
         }
      #endregion
      }
   }
