/*
 * Checks licence handling in SyvaTia. Without a licence file, the Druk and Edycja window titles
 * start with the demo prefix. A licence file whose signature wasn't made with the producer's key
 * is rejected by RSADecryptor.RSATestData, and the demo title stays.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using global::SyvaTia;
using Xunit;

namespace Tests.SyvaTia
{
    public class LicencjaTests
    {
        /// <summary>
        /// Opens the window on a document name only to read its title; disposing the window closes
        /// it.
        /// </summary>
        static string TytulDruku()
        {
            using (Druk druk = new Druk("wzor.docx"))
            {
                return druk.Text;
            }
        }

        static string TytulEdycji()
        {
            using (Edycja edycja = new Edycja("wzor.docx", "K", "T", "S", false))
            {
                return edycja.Text;
            }
        }

        [Fact]
        public void BezLicencji_TytulyOkienZaczynajaSieOdWersjiDemo()
        {
            BazaSyvaTia.Nowa();

            Assert.Equal("Wersja DEMO - Dokument wzor.docx", TytulDruku());
            Assert.Equal("Wersja DEMO - Edycja wzorca: wzor.docx", TytulEdycji());
        }

        [Fact]
        public void LicencjaZPodpisemInnymNizProducenta_JestOdrzucana()
        {
            string katalog = BazaSyvaTia.Nowa();
            string firma = "Firma Testowa", waznaDo = DateTime.Today.AddYears(1).ToString("yyyy-MM-dd");
            string podpis;
            using (RSACryptoServiceProvider obcyKlucz = new RSACryptoServiceProvider(2048))
            {
                // Signs the company name, a newline and the expiry date with a freshly generated
                // key, so the signature is well formed but can't match the key the program checks
                // against.
                podpis = Convert.ToBase64String(obcyKlucz.SignData(Encoding.UTF8.GetBytes(firma + "\n" + waznaDo), "SHA256"));
            }
            File.WriteAllText(Path.Combine(katalog, "SyvaTia.lic"),
                "<Licencja><Firma>" + firma + "</Firma><WaznaDo>" + waznaDo + "</WaznaDo><Podpis>" + podpis + "</Podpis></Licencja>");

            Assert.False(new RSADecryptor().RSATestData());
            Assert.StartsWith("Wersja DEMO - ", TytulDruku());

            // A second file, whose signature isn't valid for the data, is rejected as well.
            File.WriteAllText(Path.Combine(katalog, "SyvaTia.lic"),
                "<Licencja><Firma>" + firma + "</Firma><WaznaDo>" + waznaDo + "</WaznaDo><Podpis>AAAA</Podpis></Licencja>");
            Assert.False(new RSADecryptor().RSATestData());
        }
    }
}
