// Zamiennik (stubs/Syncfusion) kontrolki Syncfusion.Windows.Forms.Barcode.SfBarcode, która jest płatna
// i niedostępna: tylko elementy, których używa KodKreskowy. Paski kodu Code 128 koduje ZXing.Net.
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.OneD;

namespace Syncfusion.Windows.Forms.Barcode
{
    public enum BarcodeSymbolType
    {
        Code128
    }

    public enum BarcodeTextAlignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// Kontrolka rysująca paski kodu Code 128 wartości Text na całą szerokość, a pod nimi tekst,
    /// gdy DisplayText jest ustawione.
    /// </summary>
    public class SfBarcode : Control
    {
        public bool DisplayText { get; set; }
        public BarcodeSymbolType Symbology { get; set; }
        public BarcodeTextAlignment TextAlignment { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rysuj(e.Graphics, ClientRectangle);
        }

        /// <summary>
        /// Rysuje kod w podanym prostokącie bitmapy, bez pokazywania kontrolki
        /// </summary>
        public new void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Rysuj(g, targetBounds);
            }
        }

        private void Rysuj(Graphics g, Rectangle obszar)
        {
            g.FillRectangle(Brushes.White, obszar);
            if (string.IsNullOrEmpty(Text))
                return;

            int wysokoscTekstu = DisplayText ? Font.Height : 0;
            // ZXing dobiera całkowitą szerokość modułu i strefy ciszy do szerokości obszaru.
            ZXing.Common.BitMatrix paski = new Code128Writer().encode(Text, BarcodeFormat.CODE_128, obszar.Width, 1);
            int przesuniecie = (obszar.Width - paski.Width) / 2;
            for (int x = 0; x < paski.Width; x++)
            {
                if (paski[x, 0])
                    g.FillRectangle(Brushes.Black, obszar.X + przesuniecie + x, obszar.Y, 1, obszar.Height - wysokoscTekstu);
            }

            if (DisplayText)
            {
                StringFormat format = new StringFormat();
                format.Alignment = TextAlignment == BarcodeTextAlignment.Left ? StringAlignment.Near
                    : TextAlignment == BarcodeTextAlignment.Right ? StringAlignment.Far : StringAlignment.Center;
                g.DrawString(Text, Font, Brushes.Black, new RectangleF(obszar.X, obszar.Bottom - wysokoscTekstu, obszar.Width, wysokoscTekstu), format);
            }
        }
    }
}
