// Zamiennik usługi księgowej: dane serwisu w pamięci (kontrahenci, faktury, korekty, wiersze PKPiR) i konfiguracja
// (rejestry faktur, rodzaje zdarzeń VAT) wczytana z pliku Konfiguracja.xml. Wynik tekstowy "" oznacza sukces,
// w przeciwnym razie jest tekstem błędu.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SelvoVo.SOLVOVIAWebAPI;

namespace LedgerService
{
    [XmlRoot(Namespace = "http://www.ledger-service.example/WebAPI/")]
    public class Konfiguracja
    {
        public SOLVOVIARejestr[] Rejestry;
        public SOLVOVIARodzajZdarzVAT[] RodzajeZdarzenVAT;
    }

    public class Ksiega
    {
        private readonly Konfiguracja konfiguracja;
        private readonly Dictionary<string, SOLVOVIAKontrahent> kontrahenci = new Dictionary<string, SOLVOVIAKontrahent>();
        private readonly List<SOLVOVIAFaktura> faktury = new List<SOLVOVIAFaktura>();
        private readonly List<SOLVOVIAKorekta> korekty = new List<SOLVOVIAKorekta>();
        private readonly List<SOLVOVIAWierszPKPiR> wierszePKPiR = new List<SOLVOVIAWierszPKPiR>();

        public Ksiega(string plikKonfiguracji)
        {
            using (StreamReader plik = new StreamReader(plikKonfiguracji))
            {
                konfiguracja = (Konfiguracja)new XmlSerializer(typeof(Konfiguracja)).Deserialize(plik);
            }
        }

        public string DopiszModyfikujKontrahenta(SOLVOVIAKontrahent kontrahent)
        {
            if (kontrahent == null || string.IsNullOrEmpty(kontrahent.Identyfikator))
                return "Brak identyfikatora kontrahenta";
            kontrahenci[kontrahent.Identyfikator] = kontrahent;
            return "";
        }

        public SOLVOVIAKontrahent DajKontrahenta(string identyfikator)
        {
            SOLVOVIAKontrahent kontrahent;
            if (identyfikator != null && kontrahenci.TryGetValue(identyfikator, out kontrahent))
                return kontrahent;
            return new SOLVOVIAKontrahent { Identyfikator = identyfikator, Error = "Nie znaleziono kontrahenta: " + identyfikator };
        }

        public SOLVOVIAKontrahent[] DajKontrahentow()
        {
            return kontrahenci.Values.OrderBy(k => k.Identyfikator).ToArray();
        }

        public string UsunKontrahenta(string identyfikator)
        {
            if (identyfikator == null || !kontrahenci.Remove(identyfikator))
                return "Nie znaleziono kontrahenta: " + identyfikator;
            return "";
        }

        public SOLVOVIARejestr[] DajRejestryFaktur()
        {
            return konfiguracja.Rejestry;
        }

        public SOLVOVIARodzajZdarzVAT[] RodzajeZdarzenVAT()
        {
            return konfiguracja.RodzajeZdarzenVAT;
        }

        /// <summary>
        /// Zapamiętuje fakturę w jej rejestrze; faktura bez numeru dostaje kolejny numer swojego rejestru i miesiąca
        /// sprzedaży, a faktura z numerem zastępuje zapamiętaną pod tym numerem
        /// </summary>
        public string ZapamietajFakture(SOLVOVIAFaktura faktura)
        {
            string blad = SprawdzRejestrIMiesiac(faktura.rejestr, faktura.rokSprzedazy, faktura.miesSprzedazy);
            if (blad != "")
                return blad;
            if (!faktura.nrFaktury.HasValue)
            {
                faktura.nrFaktury = FakturyMiesiaca(faktura.miesSprzedazy.Value, faktura.rokSprzedazy.Value, faktura.rejestr)
                    .Select(f => f.nrFaktury.Value).DefaultIfEmpty(0).Max() + 1;
            }
            else
            {
                faktury.Remove(DajFakture(faktura.miesSprzedazy.Value, faktura.rokSprzedazy.Value, faktura.rejestr, faktura.nrFaktury.Value));
            }
            faktury.Add(faktura);
            return "";
        }

        public SOLVOVIAFaktura[] DajFakturyWystawioneWMiesiacu(int miesiac, int rok, string rejestr)
        {
            return FakturyMiesiaca(miesiac, rok, rejestr).OrderBy(f => f.nrFaktury).ToArray();
        }

        public string UsunFakture(int miesiac, int rok, string rejestr, int nrFaktury)
        {
            SOLVOVIAFaktura faktura = DajFakture(miesiac, rok, rejestr, nrFaktury);
            if (faktura == null)
                return BrakFaktury(miesiac, rok, rejestr, nrFaktury);
            faktury.Remove(faktura);
            return "";
        }

        /// <summary>
        /// Zapamiętuje korektę zapamiętanej faktury w rejestrze korekty; korekta bez numeru dostaje kolejny numer
        /// swojego rejestru i miesiąca
        /// </summary>
        public string ZapamietajKorekte(SOLVOVIAKorekta korekta)
        {
            string blad = SprawdzRejestrIMiesiac(korekta.rejestrKorekty, korekta.rokKorekty, korekta.miesKorekty);
            if (blad != "")
                return blad;
            if (!korekta.miesSprzedazy.HasValue || !korekta.rokSprzedazy.HasValue || !korekta.nrFaktury.HasValue
                || DajFakture(korekta.miesSprzedazy.Value, korekta.rokSprzedazy.Value, korekta.rejestrFaktury, korekta.nrFaktury.Value) == null)
            {
                return BrakFaktury(korekta.miesSprzedazy, korekta.rokSprzedazy, korekta.rejestrFaktury, korekta.nrFaktury);
            }
            if (!korekta.nrKorekty.HasValue)
            {
                korekta.nrKorekty = korekty.Where(k => k.rejestrKorekty == korekta.rejestrKorekty && k.rokKorekty == korekta.rokKorekty && k.miesKorekty == korekta.miesKorekty)
                    .Select(k => k.nrKorekty.Value).DefaultIfEmpty(0).Max() + 1;
            }
            korekty.Add(korekta);
            return "";
        }

        public string ZapiszWierszPkPiR(SOLVOVIAWierszPKPiR wiersz)
        {
            if (wiersz == null)
                return "Brak wiersza PKPiR";
            wierszePKPiR.Add(wiersz);
            return "";
        }

        private string SprawdzRejestrIMiesiac(string rejestr, int? rok, int? miesiac)
        {
            if (!konfiguracja.Rejestry.Any(r => r.rejestr == rejestr))
                return "Nieznany rejestr: " + rejestr;
            if (!rok.HasValue || !miesiac.HasValue || miesiac < 1 || miesiac > 12)
                return "Brak poprawnego miesiąca i roku";
            return "";
        }

        private IEnumerable<SOLVOVIAFaktura> FakturyMiesiaca(int miesiac, int rok, string rejestr)
        {
            return faktury.Where(f => f.rejestr == rejestr && f.rokSprzedazy == rok && f.miesSprzedazy == miesiac);
        }

        private SOLVOVIAFaktura DajFakture(int miesiac, int rok, string rejestr, int nrFaktury)
        {
            return FakturyMiesiaca(miesiac, rok, rejestr).FirstOrDefault(f => f.nrFaktury == nrFaktury);
        }

        private static string BrakFaktury(int? miesiac, int? rok, string rejestr, int? nrFaktury)
        {
            return "Nie znaleziono faktury " + rejestr + " nr " + nrFaktury + " z " + miesiac + "/" + rok;
        }
    }
}
