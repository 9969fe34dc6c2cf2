/*
 * Stores documents as binary blobs in a Dokumenty table keyed by category, type and name, and
 * moves them through files in the temp folder. All state is static and shared. SetBaza must be
 * called before any query. SetKategoria and SetTyp, or the three-argument DajDokument, fix the
 * category and type that every later lookup, save and delete uses. DajDokument writes a stored
 * blob to a temp file, and ZapiszDokument reads that file back through SetDokument, deletes it,
 * then updates or inserts the row.
 */
using System;
using System.Data;
using System.IO;
using System.Resources;
using Infra;
using Infra.Bazy;

namespace SyvaTia
{
    public class Dokumenty
    {
        /// <summary>
        /// Category and type start as empty strings and keep their last value across calls, while
        /// dokument holds the bytes that SetDokument last read for the save that follows.
        /// </summary>
        private static string kategoria = "";
        private static string typ = "";
        private static byte[] dokument = null;

        private static DostepBd baza;
        private static string katalogRoboczy;
        /// <summary>
        /// Ustawienie bazy danych
        /// </summary>
        public static void SetBaza(Infra.Bazy.DostepBd pBaza)
        {
            baza = pBaza;
        }
        /// <summary>
        /// Ustawienie kategorii
        /// </summary>
        public static void SetKategoria(string pKategoria)
        {
            kategoria = pKategoria;
        }
        /// <summary>
        /// Ustawienie typu
        /// </summary>
        public static void SetTyp(string pTyp)
        {
            typ = pTyp;
        }

        /// <summary>
        /// Odczyt dokumentu ze ścieżki
        /// </summary>
        private static bool SetDokument(string nazwaDok)
        {
            // An empty or whitespace path, or a file that does not exist, clears dokument and
            // returns false before any open is tried.
            if (nazwaDok.Trim() == "")
            {
                dokument = null;
                return false;
            }

            if (!File.Exists(nazwaDok))
            {
                dokument = null;
                return false;
            }

            FileStream fs = null;
            Boolean bOpen = false;
            int jKopia = 0;

            #region Odczyt pliku.
            // jKopia is tested before it is incremented, so values 0 through 10 pass and the file
            // gets up to 11 open attempts, with a one-second pause after each failure.
            while (!bOpen && !(jKopia++ > 10))
            {
                try
                {
                    // FileShare.None makes the open fail while any other handle to the file is
                    // still open, and that failure is what the loop waits out.
                    fs = new FileStream(nazwaDok, FileMode.Open, FileAccess.Read, FileShare.None);
                    bOpen = true;
                }
                catch
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }

            if (!bOpen)
            {
                dokument = null;
                return false;
            }

            BinaryReader br = new BinaryReader(fs);
            dokument = br.ReadBytes((int)fs.Length);
            br.Close();
            fs.Close();

            try
            {
                // The file is removed once its bytes are in memory, and a failed delete is
                // ignored, so the method still returns true.
                File.Delete(nazwaDok);
            }
            catch { }
            #endregion
            return true;
        }

        #region Funkcje publiczne.
        /// <summary>
        /// Sprawdzenie czy istnieje
        /// </summary>
        public static bool CzyIstnieje(string pNazwa)
        {
            int ile = 0;
            // Each parameter is passed as a value, DbType and length triple in @0, @1, @2 order,
            // and the current static category and type scope the match.
            ile = baza.PolDajInt(@"select count(*) 
                                        from Dokumenty 
                                                where kategoria=@0 and typ=@1 and nazwa=@2",
                                        kategoria, DbType.AnsiString, kategoria.Length,
                                        typ, DbType.AnsiString, typ.Length,
                                        pNazwa, DbType.AnsiString, pNazwa.Length);

            return ile>0;
        }
        /// <summary>
        /// Wydobycie dokumentu
        /// </summary>
        public static string DajDokument(string pKategoria, string pTyp, string pNazwa)
        {
            SetKategoria(pKategoria);
            SetTyp(pTyp);
            return DajDokument(pNazwa);
        }

        /// <summary>
        /// Wydobycie dokumentu
        /// </summary>
        public static string DajDokument(string pNazwa)
        {
            DataTable oTabela = baza.PolDajDT_DA(
                @"select dokument 
                        from Dokumenty 
                            where kategoria=@0 and typ=@1 and nazwa=@2",
                                            kategoria, DbType.AnsiString, kategoria.Length,
                                            typ, DbType.AnsiString, typ.Length,
                                            pNazwa, DbType.AnsiString, pNazwa.Length);

            // A missing row returns an empty string, and so does a null or empty blob further
            // down.
            if (oTabela.Rows.Count == 0)
                return "";

            byte[] dokument = null;
            // A failed cast, such as on a database null, leaves this local dokument null. The
            // local shadows the static field, so the method ends with an empty string.
            try
            {
                dokument = (byte[])oTabela.Rows[0]["dokument"];
            }
            catch {; }

            string nazwaDok = "";

            // The extension comes from Wzorce.DajRozszerzenie, given the bytes and ".docx". The
            // temp folder gets a trailing backslash if it lacks one, so a name Umowa with a temp
            // folder C:\Temp becomes C:\Temp\Umowa plus that extension.
            String rozszerzeniePliku = Wzorce.DajRozszerzenie(dokument, ".docx");
            katalogRoboczy = System.IO.Path.GetTempPath();
            if (!katalogRoboczy.EndsWith(@"\")) katalogRoboczy = katalogRoboczy + @"\";
            nazwaDok = katalogRoboczy + pNazwa + rozszerzeniePliku;


            if (dokument != null && dokument.Length != 0)
            {
                // Any older copy is deleted first, because OpenOrCreate alone would keep stale
                // trailing bytes when the old file was longer.
                if (File.Exists(nazwaDok))
                {
                    File.Delete(nazwaDok);
                }
                FileStream fs = new FileStream(nazwaDok, FileMode.OpenOrCreate, FileAccess.Write);
                fs.Write(dokument, 0, dokument.Length);
                fs.Close();
            }
            else
                return "";
            return nazwaDok;
        }

        /// <summary>
        /// Zapisanie dokumentu
        /// </summary>
        public static bool ZapiszDokument(string pNazwa)
        {
            // Builds the same temp path that DajDokument writes to when the extension it picked
            // was .docx, so a document fetched, edited and saved under the same name comes back
            // from that file.
            string nazwaDok = System.IO.Path.GetTempPath();
            if (!nazwaDok.EndsWith(@"\")) nazwaDok = nazwaDok + @"\";
            nazwaDok = nazwaDok + pNazwa + ".docx";

            return ZapiszDokument(pNazwa, nazwaDok);
        }

        /// <summary>
        /// Zapisanie Dokumentu
        /// </summary>
        public static bool ZapiszDokument(string pNazwa, string pNazwaDok)
        {
            // A failed read returns false with the database untouched, and after a successful read
            // the file has already been deleted.
            if (!SetDokument(pNazwaDok))
                return false;

            try
            {
                // Update or insert is chosen by a separate count. The two statements number their
                // parameters differently, so the blob comes first in the update and last in the
                // insert.
                if (CzyIstnieje(pNazwa))
                {
                    baza.PolBezW(
                        @"update Dokumenty
                                set dokument=@0 
                                        where kategoria=@1 and typ=@2 and nazwa=@3",
                                                    dokument, DbType.Binary, dokument.Length,
                                                    kategoria, DbType.AnsiString, kategoria.Length,
                                                    typ, DbType.AnsiString, typ.Length,
                                                    pNazwa, DbType.AnsiString, pNazwa.Length);
                }
                else
                {
                    baza.PolBezW(
                        @"insert into Dokumenty(kategoria, typ, nazwa, dokument)
                            values (@0, @1, @2, @3)",
                        kategoria, DbType.AnsiString, kategoria.Length,
                        typ, DbType.AnsiString, typ.Length,
                        pNazwa, DbType.AnsiString, pNazwa.Length,
                        dokument, DbType.Binary, dokument.Length);
                }
            }
            catch
            {
                // SetDokument deleted the file once it was read; it is written back so the
                // edited content is not lost.
                File.WriteAllBytes(pNazwaDok, dokument);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Usunięcie Dokumentu
        /// </summary>
        public static bool UsunDokument(string pNazwa)
        {
            // Deletes by the current category and type plus pNazwa. Any exception becomes false,
            // and true is returned whether or not a row matched.
            try
            {
                baza.PolBezW(
                    @"delete from Dokumenty 
                            where kategoria=@0 and typ=@1 and nazwa=@2",
                            kategoria, DbType.AnsiString, kategoria.Length,
                            typ, DbType.AnsiString, typ.Length,
                            pNazwa, DbType.AnsiString, pNazwa.Length);

            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
