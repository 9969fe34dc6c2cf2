using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace KodKreskowyPrzyklad
{
    class Program
    {
        /// <summary>
        /// KodKreskowyPrzyklad WARTOSC PLIK.png [SZEROKOSC WYSOKOSC]: zapisuje kod Code 128 wartości z podpisem do pliku PNG
        /// </summary>
        static void Main(string[] args)
        {
            KodKreskowy.KodKreskowy kod = new KodKreskowy.KodKreskowy(args[0]);
            kod.Size = args.Length > 3 ? new Size(int.Parse(args[2]), int.Parse(args[3])) : new Size(300, 100);
            kod.WyswietlTekst = true;
            kod.GetBitmap().Save(args[1], ImageFormat.Png);
            Console.WriteLine(args[1]);
        }
    }
}
