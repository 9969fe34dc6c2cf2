using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace SyvaTia
   {
   /// <summary>
   /// Sprawdzenie licencji: plik SyvaTia.lic w katalogu programu z nazwą firmy i datą ważności, podpisany kluczem
   /// prywatnym producenta. Klasa trzyma tylko klucz publiczny, więc licencję przyjmuje wyłącznie wtedy, gdy podpis
   /// się zgadza, a data ważności nie minęła.
   /// </summary>
   public class RSADecryptor
      {
      private const string KluczPublicznyProducenta = "<RSAKeyValue><Modulus>naAumIs5WkSfVX8YzvmU6QQ2vzZpbSbFgELdJlx99JoKICHRli2I2CDrUnJCvSEzKQAd+ngeYcXnI3jLXVBH/EaY+3gYHxY7oRihGqP2rxSHbUvxlj4AGaKtotDf7xUul/IPDg+XB3Vb5c0acpNbUN7px4TcERtervvCu5v2VCGm/8/vXJ+Zc5TGljuL/XOOWBEfl2G81YFx4zLK0XRTJNhlVGF7LMTbLw7AmF6IsgNr81q9E2rJytei2iagAiGvyDLPyEGgdMrSb5x6n2i89LJAA7ZmUQIPVOM8y5SFKHq2pILg0bz7oJbdt+Q8Bgw9ac7RCmy2rmKBg4XGzE8bnQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

      private const string NazwaPliku = "SyvaTia.lic";

      private static string sciezkaProgramu = "";

      private string nazwaFirmy = "";

      /// <summary>
      /// Ustawia katalog programu, w którym leży plik licencji
      /// </summary>
      public static void RSADefPath(string pAppPath)
         {
         sciezkaProgramu = pAppPath;
         }

      /// <summary>
      /// Sprawdza licencję; true tylko dla pliku z poprawnym podpisem producenta i datą ważności nie wcześniejszą niż dziś
      /// </summary>
      public bool RSATestData()
         {
         nazwaFirmy = "";
         try
            {
            XmlDocument licencja = new XmlDocument();
            licencja.Load(Path.Combine(sciezkaProgramu, NazwaPliku));
            string firma = licencja.SelectSingleNode("/Licencja/Firma").InnerText;
            string waznaDo = licencja.SelectSingleNode("/Licencja/WaznaDo").InnerText;
            byte[] podpis = Convert.FromBase64String(licencja.SelectSingleNode("/Licencja/Podpis").InnerText);
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
               {
               rsa.FromXmlString(KluczPublicznyProducenta);
               if (!rsa.VerifyData(Encoding.UTF8.GetBytes(firma + "\n" + waznaDo), "SHA256", podpis))
                  return false;
               }
            if (DateTime.ParseExact(waznaDo, "yyyy-MM-dd", null) < DateTime.Today)
               return false;
            nazwaFirmy = firma;
            return true;
            }
         catch (Exception)
            {
            return false;
            }
         }

      /// <summary>
      /// Nazwa licencjonowanej firmy z ostatnio sprawdzonej, przyjętej licencji
      /// </summary>
      public string RSADajNazweFirmy()
         {
         return nazwaFirmy;
         }
      }
   }
