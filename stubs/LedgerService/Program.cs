// Zamiennik usługi księgowej: serwer SOAP 1.1 (HttpListener) pod http://127.0.0.1:8085/WebAPI.asmx (także pod nazwą
// localhost, której używa ustawienie klienta) albo pod adresami z argumentów. Operacje, nazwy parametrów i elementów oraz przestrzenie nazw XML bierze
// z klasy klienta SelvoVo.SOLVOVIAWebAPI.WebAPI, więc na łączu jest dokładnie to, co wysyła i czyta klient.
// Logowanie jest zaślepką: każde dane uwierzytelniające przechodzą.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using SelvoVo.SOLVOVIAWebAPI;

namespace LedgerService
{
    class Program
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        private static readonly Dictionary<string, XmlSerializer[]> serializery = new Dictionary<string, XmlSerializer[]>();

        static void Main(string[] args)
        {
            Ksiega ksiega = new Ksiega(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Konfiguracja.xml"));
            // Parametry 0-3 każdej operacji to użytkownik i hasło serwisu oraz API.
            Dictionary<string, Func<object[], object>> operacje = new Dictionary<string, Func<object[], object>>
            {
                { "SOLVOVIADajKontrahenta", p => ksiega.DajKontrahenta((string)p[4]) },
                { "SOLVOVIADajKontrahentow", p => ksiega.DajKontrahentow() },
                { "SOLVOVIADopiszModyfikujKontrahenta", p => ksiega.DopiszModyfikujKontrahenta((SOLVOVIAKontrahent)p[4]) },
                { "SOLVOVIAUsunKontrahenta", p => ksiega.UsunKontrahenta((string)p[4]) },
                { "SOLVOVIADajRejestryFaktur", p => ksiega.DajRejestryFaktur() },
                { "SOLVOVIARodzajeZdarzenVAT", p => ksiega.RodzajeZdarzenVAT() },
                { "SOLVOVIAZapamietajFakture", p => ksiega.ZapamietajFakture((SOLVOVIAFaktura)p[4]) },
                { "SOLVOVIADajFakturyWystawioneWMiesiacu", p => ksiega.DajFakturyWystawioneWMiesiacu((int)p[4], (int)p[5], (string)p[6]) },
                { "SOLVOVIAUsunFakture", p => ksiega.UsunFakture((int)p[4], (int)p[5], (string)p[6], (int)p[7]) },
                { "SOLVOVIAZapamietajKorekte", p => ksiega.ZapamietajKorekte((SOLVOVIAKorekta)p[4]) },
                { "SOLVOVIAZapiszWierszPkPiR", p => ksiega.ZapiszWierszPkPiR((SOLVOVIAWierszPKPiR)p[4]) },
            };

            HttpListener listener = new HttpListener();
            foreach (string prefiks in args.Length > 0 ? args : new[] { "http://127.0.0.1:8085/", "http://localhost:8085/" })
            {
                listener.Prefixes.Add(prefiks);
            }
            listener.Start();
            Console.WriteLine("Usługa księgowa nasłuchuje: " + string.Join(", ", listener.Prefixes) + " (WebAPI.asmx)");
            while (true)
            {
                HttpListenerContext kontekst = listener.GetContext();
                try
                {
                    Obsluz(kontekst, operacje);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Odczytuje wywołanie z koperty SOAP, wykonuje operację i odsyła jej wynik; błąd wraca jako SOAP Fault
        /// </summary>
        private static void Obsluz(HttpListenerContext kontekst, Dictionary<string, Func<object[], object>> operacje)
        {
            MemoryStream odpowiedz = new MemoryStream();
            XmlWriter xml = XmlWriter.Create(odpowiedz, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            xml.WriteStartElement("soap", "Envelope", SoapNs);
            xml.WriteStartElement("soap", "Body", SoapNs);
            try
            {
                using (XmlReader wywolanie = XmlReader.Create(kontekst.Request.InputStream))
                {
                    if (!wywolanie.ReadToFollowing("Body", SoapNs) || !wywolanie.Read() || wywolanie.MoveToContent() != XmlNodeType.Element)
                        throw new InvalidOperationException("Brak wywołania w kopercie SOAP");
                    string nazwa = wywolanie.LocalName;
                    if (!operacje.ContainsKey(nazwa))
                        throw new InvalidOperationException("Nieznana operacja: " + nazwa);
                    XmlSerializer[] serializer = Serializery(nazwa);
                    object wynik = operacje[nazwa]((object[])serializer[0].Deserialize(wywolanie));
                    serializer[1].Serialize(xml, new object[] { wynik });
                }
            }
            catch (Exception ex)
            {
                kontekst.Response.StatusCode = 500;
                xml.WriteStartElement("soap", "Fault", SoapNs);
                xml.WriteElementString("faultcode", "soap:Server");
                xml.WriteElementString("faultstring", (ex.InnerException ?? ex).Message);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.Flush();
            kontekst.Response.ContentType = "text/xml; charset=utf-8";
            kontekst.Response.ContentLength64 = odpowiedz.Length;
            kontekst.Response.OutputStream.Write(odpowiedz.ToArray(), 0, (int)odpowiedz.Length);
            kontekst.Response.Close();
        }

        /// <summary>
        /// Serializatory wywołania i odpowiedzi operacji, zbudowane z metody klienta tak jak robi to klient
        /// (dokument, literal, wrapped)
        /// </summary>
        private static XmlSerializer[] Serializery(string nazwa)
        {
            XmlSerializer[] serializer;
            if (!serializery.TryGetValue(nazwa, out serializer))
            {
                MethodInfo metoda = typeof(WebAPI).GetMethod(nazwa);
                SoapDocumentMethodAttribute soap = (SoapDocumentMethodAttribute)metoda.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), false)[0];
                XmlReflectionImporter importer = new XmlReflectionImporter();
                XmlReflectionMember[] parametry = metoda.GetParameters()
                    .Select(p => new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType }).ToArray();
                XmlReflectionMember[] wynik = { new XmlReflectionMember { MemberName = nazwa + "Result", MemberType = metoda.ReturnType } };
                serializer = XmlSerializer.FromMappings(new XmlMapping[]
                {
                    importer.ImportMembersMapping(nazwa, soap.RequestNamespace, parametry, true),
                    importer.ImportMembersMapping(nazwa + "Response", soap.ResponseNamespace, wynik, true)
                });
                serializery[nazwa] = serializer;
            }
            return serializer;
        }
    }
}
