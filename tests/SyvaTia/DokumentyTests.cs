/*
 * Tests how Dokumenty stores template files in the database under the kategoria and typ set
 * through its static setters, writes them back to disk and deletes them. It also tests how Wzorce
 * picks a file extension from a file's first bytes. The constructor recreates the database before
 * each test, so saved keys never carry over between tests. The static kategoria and typ are set
 * again by every test that saves.
 */
using System.IO;
using global::SyvaTia;
using Xunit;

namespace Tests.SyvaTia
{
    public class DokumentyTests
    {
        public DokumentyTests()
        {
            BazaSyvaTia.Nowa();
        }

        [Fact]
        public void Dokumenty_ZapiszPobierzZastapUsun()
        {
            string docx = Pomocnicze.UtworzDocx("Wzór umowy");
            byte[] tresc = File.ReadAllBytes(docx);
            Dokumenty.SetKategoria("UMOWY");
            Dokumenty.SetTyp("NAJEM");

            Assert.True(Dokumenty.ZapiszDokument("WZ_NAJEM", docx));
            // Saving takes the file over: once it is in the database, the source file is removed
            // from disk.
            Assert.False(File.Exists(docx));
            Assert.True(Dokumenty.CzyIstnieje("WZ_NAJEM"));

            string plik = Dokumenty.DajDokument("UMOWY", "NAJEM", "WZ_NAJEM");
            // DajDokument writes the stored bytes to the temp folder as the key plus an extension,
            // here ".docx" because the content is a docx.
            Assert.Equal(Path.Combine(Path.GetTempPath(), "WZ_NAJEM.docx"), Path.GetFullPath(plik));
            Assert.Equal(tresc, File.ReadAllBytes(plik));

            byte[] nowa = File.ReadAllBytes(Pomocnicze.UtworzDocx("Nowy wzór umowy"));
            File.WriteAllBytes(plik, nowa);
            // The one-argument overload saves back the file that DajDokument wrote for this key,
            // so the bytes written into it just before replace the stored ones.
            Assert.True(Dokumenty.ZapiszDokument("WZ_NAJEM"));
            Assert.Equal(nowa, File.ReadAllBytes(Dokumenty.DajDokument("WZ_NAJEM")));

            Assert.True(Dokumenty.UsunDokument("WZ_NAJEM"));
            Assert.False(Dokumenty.CzyIstnieje("WZ_NAJEM"));
            // Once the document is deleted, the key yields an empty path rather than a file.
            Assert.Equal("", Dokumenty.DajDokument("WZ_NAJEM"));
        }

        [Fact]
        public void ZapiszDokument_BladBazyZostawiaPlikNaDysku()
        {
            string docx = Pomocnicze.UtworzDocx("Poprawiony wzór");
            byte[] tresc = File.ReadAllBytes(docx);
            Dokumenty.SetKategoria("UMOWY");
            Dokumenty.SetTyp("NAJEM");
            // The connection string gets an extra port setting so the database cannot be used and
            // the save has to fail.
            Dokumenty.SetBaza(Infra.Bazy.FabrykaDostepu.DajDostepBd(BazaSyvaTia.Polaczenie + ";Port=1"));

            Assert.False(Dokumenty.ZapiszDokument("WZ_NAJEM", docx));

            // A failed save must leave the source file untouched, unlike the successful save
            // above, which removes it.
            Assert.Equal(tresc, File.ReadAllBytes(docx));
        }

        [Fact]
        public void DajDokument_PlikOLEZapisujeJakoDoc()
        {
            string ole = Pomocnicze.PlikTymczasowy(".bin");
            File.WriteAllBytes(ole, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 1, 2, 3 });
            Dokumenty.SetKategoria("UMOWY");
            Dokumenty.SetTyp("NAJEM");
            Dokumenty.ZapiszDokument("WZ_STARY", ole);

            // The extension comes from the content, not from the ".bin" name of the source file.
            Assert.EndsWith("WZ_STARY.doc", Dokumenty.DajDokument("WZ_STARY"));
        }

        [Fact]
        public void DajRozszerzenie_RozpoznajeRodzajPoPierwszychBajtach()
        {
            Assert.Equal(".docx", Wzorce.DajRozszerzenie(new byte[] { 0x50, 0x4B, 0x03, 0x04, 0 }, ".x"));
            Assert.Equal(".doc", Wzorce.DajRozszerzenie(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }, ".x"));
            Assert.Equal(".rtf", Wzorce.DajRozszerzenie(System.Text.Encoding.ASCII.GetBytes("{\\rtf1 tekst}"), ".x"));
            // Two bytes that begin like a docx are not enough, and too-short or null input falls
            // back to the given default.
            Assert.Equal(".x", Wzorce.DajRozszerzenie(new byte[] { 0x50, 0x4B }, ".x"));
            Assert.Equal(".x", Wzorce.DajRozszerzenie(null, ".x"));
        }
    }
}
