using System;
using System.IO;
using System.Xml.Serialization;

namespace INFRAMail
{
    class Program
    {
        /// <summary>
        /// INFRAMail ADRES TEMAT TRESC_HTML [OBRAZEK.jpg]: wysyła e-mail przez serwer SMTP z pliku INFRAMail.xml obok programu
        /// </summary>
        internal static int Main(string[] args)
        {
            Ustawienia ustawienia;
            using (StreamReader plik = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "INFRAMail.xml")))
            {
                ustawienia = (Ustawienia)new XmlSerializer(typeof(Ustawienia)).Deserialize(plik);
            }
            string wynik = Mailer.WyslijEMailHTML(args[0], args[1], args[2], args.Length > 3 ? args[3] : "", ustawienia);
            Console.WriteLine(wynik);
            return wynik.Length == 0 ? 0 : 1;
        }
    }
}
