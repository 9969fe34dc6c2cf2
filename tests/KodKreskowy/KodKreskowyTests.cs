/*
 * Checks the KodKreskowy barcode renderer by decoding its bitmaps with ZXing's BarcodeReader, and
 * checks how Size, Width, Height and WyswietlTekst shape the picture.
 */
using System.Drawing;
using Xunit;
using ZXing;

namespace Tests.KodKreskowy
{
    public class KodKreskowyTests
    {
        [Fact]
        public void GetBitmap_KodCode128OdczytujeSieZPowrotem()
        {
            global::KodKreskowy.KodKreskowy kod = new global::KodKreskowy.KodKreskowy("123456123456");
            kod.Size = new Size(300, 100);

            Bitmap bitmapa = kod.GetBitmap();

            Result odczyt = new BarcodeReader().Decode(bitmapa);
            Assert.Equal(new Size(300, 100), bitmapa.Size);
            Assert.Equal(BarcodeFormat.CODE_128, odczyt.BarcodeFormat);
            Assert.Equal("123456123456", odczyt.Text);
        }

        [Fact]
        public void WidthIHeight_ZmieniajaTylkoSwojBok()
        {
            global::KodKreskowy.KodKreskowy kod = new global::KodKreskowy.KodKreskowy("1");

            kod.Width = 300;
            // Setting only Width keeps the height at 128, the default this test expects, and
            // setting Height then keeps the width at 300.
            Assert.Equal(new Size(300, 128), kod.Size);
            kod.Height = 50;
            Assert.Equal(new Size(300, 50), kod.Size);
        }

        [Fact]
        public void WyswietlTekst_DodajePodpisPodPaskami()
        {
            global::KodKreskowy.KodKreskowy kod = new global::KodKreskowy.KodKreskowy("123456123456");
            kod.Size = new Size(300, 100);
            Bitmap bezPodpisu = kod.GetBitmap();
            kod.WyswietlTekst = true;

            Bitmap zPodpisem = kod.GetBitmap();

            // Bez podpisu paski sięgają dołu; z podpisem dolny wiersz należy do tekstu.
            Assert.Equal(Ciemne(bezPodpisu, 10), Ciemne(bezPodpisu, 99));
            Assert.NotEqual(Ciemne(zPodpisem, 10), Ciemne(zPodpisem, 99));
            Assert.Equal("123456123456", new BarcodeReader().Decode(zPodpisem).Text);
        }

        /// <summary>
        /// Counts pixels in row y whose brightness is below 0.5, taken as dark bar or text pixels.
        /// </summary>
        static int Ciemne(Bitmap bitmapa, int y)
        {
            int ile = 0;
            for (int x = 0; x < bitmapa.Width; x++)
                if (bitmapa.GetPixel(x, y).GetBrightness() < 0.5f) ile++;
            return ile;
        }
    }
}
