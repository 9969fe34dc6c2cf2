/*
 * Exercises the WebAPI client for the ledger service: contractors, invoice registers, VAT event
 * kinds, invoices with corrections, and book rows saved both synchronously and through the Async
 * method with its Completed event. Every call passes the same four credential constants. Write
 * operations report success as an empty string and failures as message text, which the tests
 * compare directly. Because the service keeps data while it runs, the tests rely on the random
 * year and on fresh Guid identifiers to see only their own records.
 */
using System;
using System.Linq;
using System.Threading;
using SelvoVo.SOLVOVIAWebAPI;
using Xunit;

namespace Tests.SelvoVo
{
    /// <summary>
    /// Klient usługi księgowej wobec jej zamiennika (stubs/LedgerService, uruchamianego przez stubs/start.sh).
    /// Zamiennik trzyma dane, dopóki działa, więc każdy test używa własnych identyfikatorów i własnego roku.
    /// </summary>
    public class WebAPITests
    {
        readonly WebAPI api = new WebAPI();
        /// <summary>
        /// Random.Next's upper bound is exclusive, so the year falls from 3000 to 8999. xUnit
        /// creates a new instance for each test, so each test numbers its invoices in its own year,
        /// unaffected by earlier runs.
        /// </summary>
        readonly int rok = new Random().Next(3000, 9000);
        const string U = "uzytkownik", H = "haslo", UA = "api", HA = "hasloApi";

        /// <summary>
        /// Builds an invoice with one line, 2 × 12.5 at 8% VAT. A null nr lets the service assign
        /// the next number, while a given nr stores the invoice under that number.
        /// </summary>
        SOLVOVIAFaktura Faktura(string rejestr, int miesiac, int? nr, string platnik)
        {
            return new SOLVOVIAFaktura
            {
                rejestr = rejestr, rokSprzedazy = rok, miesSprzedazy = miesiac, nrFaktury = nr, platnikNazwa = platnik,
                dataSprzedazy = new DateTime(2026, miesiac, 10),
                pozycje = new[] { new SOLVOVIAPozycjaFaktury { pozycjaFakturowana = "Obiad", ilosc = 2, cena = 12.5m, procentVAT = 8 } }
            };
        }

        int[] Numery(int miesiac, string rejestr)
        {
            // Reads the numbers of the invoices returned for the month; .Value throws if any
            // invoice comes back without a number.
            return api.SOLVOVIADajFakturyWystawioneWMiesiacu(U, H, UA, HA, miesiac, rok, rejestr).Select(f => f.nrFaktury.Value).ToArray();
        }

        [Fact]
        public void Kontrahenci_DopiszZmienCzytajUsun()
        {
            string k1 = Guid.NewGuid().ToString("N"), k2 = Guid.NewGuid().ToString("N");

            Assert.Equal("", api.SOLVOVIADopiszModyfikujKontrahenta(U, H, UA, HA, new SOLVOVIAKontrahent { Identyfikator = k1, NazwaPelna = "Firma Jeden", NIP = "1112223344" }));
            Assert.Equal("", api.SOLVOVIADopiszModyfikujKontrahenta(U, H, UA, HA, new SOLVOVIAKontrahent { Identyfikator = k2, NazwaPelna = "Firma Dwa" }));
            // Using identifier k1 again updates that record, so the name and Email read back next
            // are the new ones.
            Assert.Equal("", api.SOLVOVIADopiszModyfikujKontrahenta(U, H, UA, HA, new SOLVOVIAKontrahent { Identyfikator = k1, NazwaPelna = "Firma Jeden i Syn", Email = "biuro@example.com" }));

            SOLVOVIAKontrahent jeden = api.SOLVOVIADajKontrahenta(U, H, UA, HA, k1);
            Assert.Equal("Firma Jeden i Syn", jeden.NazwaPelna);
            Assert.Equal("biuro@example.com", jeden.Email);
            Assert.Null(jeden.Error);
            SOLVOVIAKontrahent[] wszyscy = api.SOLVOVIADajKontrahentow(U, H, UA, HA);
            Assert.Single(wszyscy, k => k.Identyfikator == k1);
            Assert.Single(wszyscy, k => k.Identyfikator == k2);

            Assert.Equal("", api.SOLVOVIAUsunKontrahenta(U, H, UA, HA, k2));
            Assert.DoesNotContain(api.SOLVOVIADajKontrahentow(U, H, UA, HA), k => k.Identyfikator == k2);
            // A missing contractor doesn't raise an exception: DajKontrahenta returns an object
            // whose Error text contains the identifier.
            Assert.Contains(k2, api.SOLVOVIADajKontrahenta(U, H, UA, HA, k2).Error);
        }

        [Fact]
        public void RejestryIRodzajeZdarzenVAT_PochodzaZKonfiguracjiUslugi()
        {
            SOLVOVIARejestr[] rejestry = api.SOLVOVIADajRejestryFaktur(U, H, UA, HA);
            SOLVOVIARodzajZdarzVAT[] rodzaje = api.SOLVOVIARodzajeZdarzenVAT(U, H, UA, HA);

            // These values come from the service's own configuration, so this test depends on that
            // setup and not on data written by other tests.
            Assert.Equal(new[] { "FV", "KOR" }, rejestry.Select(r => r.rejestr));
            Assert.Equal("Faktury sprzedaży", rejestry[0].nazwa);
            Assert.True(rejestry[0].numeracjaMiesieczna);
            Assert.Equal(new[] { "SPRZ", "ZAK" }, rodzaje.Select(r => r.kodRodzajuZdarzVAT));
            Assert.Equal("Sprzedaż krajowa", rodzaje[0].opis);
        }

        [Fact]
        public void Faktury_ZapiszKorygujUsun()
        {
            Assert.Equal("", api.SOLVOVIAZapamietajFakture(U, H, UA, HA, Faktura("FV", 3, null, "Pierwszy")));
            Assert.Equal("", api.SOLVOVIAZapamietajFakture(U, H, UA, HA, Faktura("FV", 3, null, "Drugi")));

            SOLVOVIAFaktura[] marzec = api.SOLVOVIADajFakturyWystawioneWMiesiacu(U, H, UA, HA, 3, rok, "FV");
            // In a fresh year numbering starts at 1 for the register and month, and the test
            // expects 1 and 2 in the order saved.
            Assert.Equal(new[] { 1, 2 }, marzec.Select(f => f.nrFaktury.Value));
            Assert.Equal(new[] { "Pierwszy", "Drugi" }, marzec.Select(f => f.platnikNazwa));
            Assert.Equal(12.5m, marzec[0].pozycje.Single().cena);

            // The correction is stored in register KOR for month 4 and points at invoice 1 of FV
            // for month 3, which must exist, as the error test with number 99 shows.
            Assert.Equal("", api.SOLVOVIAZapamietajKorekte(U, H, UA, HA, new SOLVOVIAKorekta
            {
                rejestrKorekty = "KOR", rokKorekty = rok, miesKorekty = 4, przyczyna = "rabat",
                rejestrFaktury = "FV", rokSprzedazy = rok, miesSprzedazy = 3, nrFaktury = 1
            }));
            Assert.Equal("", api.SOLVOVIAUsunFakture(U, H, UA, HA, 3, rok, "FV", 2));
            Assert.Equal(new[] { 1 }, Numery(3, "FV"));
        }

        [Fact]
        public void WierszPKPiR_ZapisSynchronicznyIAsynchronicznyZeZdarzeniemCompleted()
        {
            SOLVOVIAWierszPKPiR wiersz = new SOLVOVIAWierszPKPiR { dataZdarzenia = DateTime.Today, nrDow = "FV/1", opis = "sprzedaż obiadów", przychSprzedaz = 25m, mies = 3, rok = rok };
            Assert.Equal("", api.SOLVOVIAZapiszWierszPkPiR(U, H, UA, HA, wiersz));

            SOLVOVIAZapiszWierszPkPiRCompletedEventArgs wynik = null;
            ManualResetEvent koniec = new ManualResetEvent(false);
            // The handler is attached before the Async call so that Completed can't be missed.
            // WaitOne allows 10 seconds, and UserState must come back as the object passed in.
            api.SOLVOVIAZapiszWierszPkPiRCompleted += (s, e) => { wynik = e; koniec.Set(); };
            api.SOLVOVIAZapiszWierszPkPiRAsync(U, H, UA, HA, wiersz, "stan");

            Assert.True(koniec.WaitOne(10000));
            Assert.Null(wynik.Error);
            Assert.Equal("", wynik.Result);
            Assert.Equal("stan", wynik.UserState);
        }

        [Fact]
        public void Numeracja_OsobnaDlaRejestruIMiesiacaAFakturaZNumeremZastepujeZapamietana()
        {
            api.SOLVOVIAZapamietajFakture(U, H, UA, HA, Faktura("FV", 5, null, "maj FV"));
            api.SOLVOVIAZapamietajFakture(U, H, UA, HA, Faktura("FV", 6, null, "czerwiec FV"));
            api.SOLVOVIAZapamietajFakture(U, H, UA, HA, Faktura("KOR", 5, null, "maj KOR"));
            api.SOLVOVIAZapamietajFakture(U, H, UA, HA, Faktura("FV", 5, 1, "maj FV poprawiona"));
            api.SOLVOVIAZapamietajFakture(U, H, UA, HA, Faktura("FV", 5, null, "maj FV druga"));

            // Trace: FV May gets 1, FV June gets 1 and KOR May gets 1. The FV May invoice with nr
            // 1 replaces the first May invoice, and the next unnumbered FV May invoice takes 2.
            Assert.Equal(new[] { 1, 2 }, Numery(5, "FV"));
            Assert.Equal("maj FV poprawiona", api.SOLVOVIADajFakturyWystawioneWMiesiacu(U, H, UA, HA, 5, rok, "FV")[0].platnikNazwa);
            Assert.Equal(new[] { 1 }, Numery(6, "FV"));
            Assert.Equal(new[] { 1 }, Numery(5, "KOR"));
        }

        [Fact]
        public void Bledy_WracajaJakoTekstINieZatrzymujaUslugi()
        {
            Assert.Equal("Nieznany rejestr: XX", api.SOLVOVIAZapamietajFakture(U, H, UA, HA, Faktura("XX", 3, null, "x")));
            Assert.StartsWith("Nie znaleziono faktury", api.SOLVOVIAUsunFakture(U, H, UA, HA, 3, rok, "FV", 99));
            Assert.StartsWith("Nie znaleziono faktury", api.SOLVOVIAZapamietajKorekte(U, H, UA, HA, new SOLVOVIAKorekta
            {
                rejestrKorekty = "KOR", rokKorekty = rok, miesKorekty = 4, rejestrFaktury = "FV", rokSprzedazy = rok, miesSprzedazy = 3, nrFaktury = 99
            }));
            Assert.StartsWith("Nie znaleziono kontrahenta", api.SOLVOVIAUsunKontrahenta(U, H, UA, HA, Guid.NewGuid().ToString("N")));
            Assert.Equal("Brak identyfikatora kontrahenta", api.SOLVOVIADopiszModyfikujKontrahenta(U, H, UA, HA, new SOLVOVIAKontrahent()));

            // The service still answers after the errors above, so those failures didn't stop it.
            Assert.NotEmpty(api.SOLVOVIADajRejestryFaktur(U, H, UA, HA));
        }
    }
}
