/*
 * Wraps a Syncfusion SfBarcode set up for Code128 so callers can set its value, size and caption
 * visibility and render it to a bitmap. The constructor sets every option and gives the control a
 * 128 by 128 size. The properties read and write the control directly, so GetBitmap draws whatever
 * state the last setters left.
 */
using C1.Win.C1BarCode;

using System.Windows.Forms;

using Syncfusion.Windows.Forms.Barcode;
using System.Drawing;

namespace KodKreskowy
{
    public class KodKreskowy
    {
        C1BarCode _c1BarCode;
        SfBarcode _sfBarCode;


        /// <summary>
        /// The caption starts hidden until WyswietlTekst turns it on, and Refresh makes the control
        /// redraw with these settings.
        /// </summary>
        public KodKreskowy(string wartoscKodu)
        {
            _sfBarCode = new SfBarcode();
            _sfBarCode.Text = wartoscKodu;
            _sfBarCode.DisplayText = false;
            _sfBarCode.Symbology = BarcodeSymbolType.Code128;
            _sfBarCode.TextAlignment = BarcodeTextAlignment.Center;
            _sfBarCode.Size = new Size(128, 128);
            _sfBarCode.Refresh();
        }

        public string WartoscKodu
        {
            get
            {
                return _sfBarCode.Text;
            }
            set
            {
                _sfBarCode.Text = value;
            }
        }

        public int Width
        {
            get { return _sfBarCode.Size.Width; }
            // Keeps the current height, so setting Width to 300 on a freshly built object gives a
            // 300 by 128 control.
            set { _sfBarCode.Size = new Size(value, Height); }
        }
        public int Height
        {
            get { return _sfBarCode.Size.Height; }
            // Keeps the current width, so both sizes can be changed one at a time in either order.
            set { _sfBarCode.Size = new Size(Width, value); }
        }
        public Size Size
        {
            get
            {
                return _sfBarCode.Size;
            }
            set
            {
                _sfBarCode.Size = value;
            }
        }

        public bool WyswietlTekst
        {
            get
            {
                return _sfBarCode.DisplayText;
            }
            set
            {
                _sfBarCode.DisplayText = value;
            }
        }

        /// <summary>
        /// Pozyskanie obrazu kodu w formie mapy bitowej
        /// </summary>
        /// <returns>Mapa bitowa</returns>
        public Bitmap GetBitmap()
        {
            // The bitmap takes the control's current size, and DrawToBitmap paints the whole
            // control into it as 24-bit RGB with no alpha channel.
            int width = Width;
            int height = Height;

            Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Rectangle rect = new Rectangle(0, 0, width, height);
            _sfBarCode.DrawToBitmap(bitmap, rect);
            return bitmap;
        }

    }
}
