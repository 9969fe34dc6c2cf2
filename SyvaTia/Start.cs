using System.Windows.Forms;
using System.IO;

namespace SyvaTia
   {
   /// <summary>
   /// Klasa do konfigurowania środowiska dla protokołów systemu DOK
   /// </summary>
   public class Start
      {
      /// <summary>
      /// This one connection is shared by every data class. Only UstawSrodowisko sets it, so
      /// TestBazy called before it has no connection.
      /// </summary>
      private static Infra.Bazy.DostepBd baza;                                                  // dostęp do bazy
      
      /// <summary>
      /// Procedura statyczna wykonująca konfigurację środowiska
      /// </summary>
      /// <param name="connectionString">parametry bazy danych</param>
      /// <param name="pAppPath">ścieżka dostępu do programu</param>
      public static void UstawSrodowisko(string connectionString, string pAppPath)
         {
         RSADecryptor.RSADefPath(pAppPath);                                                     // przekazanie ścieżki programu do klasy "RSADecryptor"

         // Template files are read into the current user's temporary folder.
         Wzorce.KatalogRoboczy = Path.GetTempPath();                                            // metoda ustawia katalog roboczy, do którego wczytywane są pliki wzorców

         // The same instance is handed to each data class below. Typy keeps it in a static field
         // that stays null until SetBaza, so this method must run before any data access.
         baza = Infra.Bazy.FabrykaDostepu.DajDostepBd(connectionString);                        // metoda ustawia parametry bazy danych
                                                                                                // pozostałe instrukcje ustawiają dostęp do bazy w poszczególnych klasach (za pomocą metody "SetBaza()")
         Grupy.SetBaza(baza);                                                                   // procedura statyczna w klasie "Grupy"
         Funkcje.SetBaza(baza);                                                                 // procedura statyczna w klasie "Funkcje"
         Kolumny.SetBaza(baza);                                                                 // procedura statyczna w klasie "Kolumny"
         Kategorie.SetBaza(baza);                                                               // procedura statyczna w klasie "Kategorie"
         Typy.SetBaza(baza);                                                                    // procedura statyczna w klasie "Typy"
         TypyGrupy.SetBaza(baza);                                                               // procedura statyczna w klasie "TypyGrupy"
         Dokumenty.SetBaza(baza);                                                               // procedura statyczna w klasie "Dokumenty"
         Wzorce.SetBaza(baza);
         Parametry.SetBaza(baza);
         }

      /// <summary>
      /// Procedura statyczna odpowiedzialna za wywołanie formularza do wyboru wzorca na podstawie kategorii i typu
      /// </summary>
      /// <param name="kategoria"></param>
      /// <param name="typ"></param>
      /// <param name="oknoRodzica"></param>
      /// <returns></returns>
      public static string WybierzWzorzec(string kategoria, string typ, IWin32Window oknoRodzica)
         {
         // Category is checked before type, so a missing category is reported on its own. On
         // either failure the user sees a message and the caller gets "", which it must treat as
         // no template chosen.
         if (!Kategorie.CzyIstnieje(kategoria))                                                 // jeżeli kategoria nie istnieje, to:
            {
            MessageBox.Show("Próba odwołania do nieistniejącej kategorii: \"" + kategoria + "\"", "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return "";
            }
         else if (!Typy.CzyIstnieje(kategoria, typ))                                            // jeżeli typ nie istnieje, to:
            {
            MessageBox.Show("Próba odwołania do nieistniejącego typu: \"" + kategoria + "\\" + typ + "\"", "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return "";
            }
         else                                                                                   // w przeciwnym wypadku:
            {
            // Category and type are set before WzorceCntrl is created and searched. Szukaj itself
            // receives only the parent window.
            Wzorce.SetKategoria(kategoria);                                                     // procedura statyczna w klasie "Wzorce", która przekazuje nazwę kategorii
            Wzorce.SetTyp(typ);                                                                 // procedura statyczna w klasie "Wzorce" natomiast ta procedura przekazuje nazwę typu

            WzorceCntrl wc = new WzorceCntrl();                                                 // utworzenie obiektu klasy "WzorceCntrl"
            return wc.Szukaj(oknoRodzica);                                                      // zwraca wzorzec wybrany przez użytkownika
            }
         }

      /// <summary>
      /// Procedura wykonuje obsługę tabel w programie: tworzy bądź aktualizuje bazę danych w konfiguracji
      /// </summary>
      public static void TestBazy()
         {
         // This uses the connection set by UstawSrodowisko.
         MenedzerBazyDanych mb = new MenedzerBazyDanych(baza);                                  // utworzenie obiektu klasy "MenedzerBazyDanych" dla aktualnej bazy danych

         // A database without the schema gets it created and skips the version check below.
         if (!mb.CzyJestSchemat())                                                              // jeżeli w bazie nie ma schematu, to zostaje on utworzony, w przeciwnym razie sprawdzana jest wersja bazy danych
            {
            mb.UtworzSchemat();
            }
         else
            {
            // This is a decimal comparison: version 1.2 is updated, while 1.3 or higher is left as
            // is.
            if (mb.DajWersjeBazyDanych() < 1.3M)                                                // jeżeli wersja bazy danych jest niższa od wymaganej (1.3)
               {
               mb.AktualizujBaze();                                                             // to procedura dokonuje aktualizacji bazy danych
               }
            }
         }
      }
   }
