/*
 * Tests the template window reached through Start.WybierzWzorzec, under category FAKTURY and type
 * FV, by scripting its dialogs. The constructor seeds sample data and adds a second type, KOR. It
 * adds templates WZ1 and WZ2 under FV and WZ9 under KOR, and stores the sample .docx as WZ1's
 * document, so WZ2 starts without one. Each test registers Okna handlers first, since
 * WybierzWzorzec returns only after the window closes. The handlers click buttons and record what
 * they see. The asserts then check the stored templates and documents.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using global::SyvaTia;
using Xunit;

namespace Tests.SyvaTia
{
    /// <summary>
    /// Wybór i obsługa wzorców przez Start.WybierzWzorzec, jak woła je program DOK
    /// </summary>
    public class WzorceFrmTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test reads these bytes afresh. The
        /// copy test compares its result against them.
        /// </summary>
        readonly byte[] dokumentWZ1 = System.IO.File.ReadAllBytes(Wzorzec.Docx());

        public WzorceFrmTests()
        {
            Wzorzec.DanePrzykladu();
            // WZ9 sits under type KOR, so it must never appear in the FV list. WZ2 gets no
            // document here, which the edit test relies on.
            BazaSyvaTia.Sql(@"insert into Typy(kategoria, typ, opis, lp) values ('FAKTURY', 'KOR', 'Korekta', 2);
                insert into Wzorce(kategoria, typ, symbol, opis, blokadaEdycji) values
                    ('FAKTURY', 'FV', 'WZ1', 'Faktura', false), ('FAKTURY', 'FV', 'WZ2', 'Faktura bez dokumentu', false), ('FAKTURY', 'KOR', 'WZ9', 'Korekta', false)");
            string plik = Pomocnicze.PlikTymczasowy(".docx");
            System.IO.File.WriteAllBytes(plik, dokumentWZ1);
            // Category and type are set before saving, because ZapiszDokument is given only the
            // symbol and the file.
            Dokumenty.SetKategoria("FAKTURY");
            Dokumenty.SetTyp("FV");
            Dokumenty.ZapiszDokument("WZ1", plik);
        }

        public void Dispose()
        {
            // The flag is static, so it is reset here. Otherwise a test that sets it to true would
            // hide the edit buttons in the tests that follow.
            Wzorce.BezPrawaDoEdycji = false;
            Okna.SprawdzBlad();
        }

        static Infra.Formy.InfraFlexGrid Siatka(Form okno)
        {
            return Okna.Kontrolka<Infra.Formy.InfraFlexGrid>(okno, "dgMain");
        }

        static string[] Symbole(Form okno)
        {
            Infra.Formy.InfraFlexGrid siatka = Siatka(okno);
            // Fixed header rows are skipped. With 1 fixed row and a Count of 3, Range(1, 2) reads
            // the symbols from rows 1 and 2.
            return Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).Select(w => siatka[w, "symbol"].ToString()).ToArray();
        }

        /// <summary>
        /// Wypełnia i zatwierdza okno danych wzorca, gdy się pokaże
        /// </summary>
        static void DaneWzorca(string symbol, string opis)
        {
            Okna.Gdy(f => f.Text == "Wzorzec", okno =>
            {
                // A null symbol leaves the symbol box as the dialog filled it. The change step
                // uses this to keep the existing symbol.
                if (symbol != null)
                    Okna.Kontrolka<TextBox>(okno, "symbol").Text = symbol;
                Okna.Kontrolka<TextBox>(okno, "opis").Text = opis;
                Okna.Kontrolka<Button>(okno, "ok").PerformClick();
            });
        }

        [Fact]
        public void WybierzWzorzec_PokazujeWzorceKategoriiITypuIZwracaWybrany()
        {
            string[] pokazane = null;
            // The handler must be registered before the call, because the window only exists while
            // WybierzWzorzec runs.
            Okna.Gdy<WzorceFrm>(okno =>
            {
                pokazane = Symbole(okno);
                Siatka(okno)._UstawNaWierszu("symbol", "WZ2");
                Okna.Przycisk(okno, "&OK").PerformClick();
            });

            string symbol = Start.WybierzWzorzec("FAKTURY", "FV", null);

            // WZ9 is absent because the list is filtered by type as well as by category.
            Assert.Equal(new[] { "WZ1", "WZ2" }, pokazane);
            Assert.Equal("WZ2", symbol);
        }

        [Fact]
        public void WybierzWzorzec_NieznanaKategoriaAlboTyp_KomunikatIPustyWynik()
        {
            int komunikaty = 0;
            // The handler stays active until the using block ends, so it closes both error boxes.
            // The count of 2 means each unknown name gave one message.
            using (Okna.Zawsze(f => Okna.Komunikat(f, "Błąd!"), okno => { komunikaty++; okno.Close(); }))
            {
                Assert.Equal("", Start.WybierzWzorzec("BRAK", "FV", null));
                Assert.Equal("", Start.WybierzWzorzec("FAKTURY", "BRAK", null));
            }

            Assert.Equal(2, komunikaty);
        }

        [Fact]
        public void WzorceFrm_DopiszZmienKopiujUsun()
        {
            Okna.Gdy<WzorceFrm>(okno =>
            {
                // Each DaneWzorca is queued before its button is clicked, because the click opens
                // the Wzorzec dialog.
                DaneWzorca("WZ3", "Nowy wzór");
                Okna.Przycisk(okno, "&Dopisz").PerformClick();
                DaneWzorca(null, "Zmieniony wzór");
                Okna.Przycisk(okno, "&Zmień").PerformClick();

                Siatka(okno)._UstawNaWierszu("symbol", "WZ1");
                DaneWzorca("WZ1K", "Kopia");
                Okna.Przycisk(okno, "&Kopia").PerformClick();
                // WZ1K comes before WZ2, and WZ3 comes last, although WZ3 was added first.
                Assert.Equal(new[] { "WZ1", "WZ1K", "WZ2", "WZ3" }, Symbole(okno));

                // The Usuń click removes WZ1K, the row still current after Kopia, as the assert
                // below and the checks after the call show.
                Okna.Gdy(f => Okna.Komunikat(f, "Usuwanie"), pytanie => pytanie.DialogResult = DialogResult.Yes);
                Okna.Przycisk(okno, "&Usuń").PerformClick();
                Assert.Equal(new[] { "WZ1", "WZ2", "WZ3" }, Symbole(okno));
                okno.Close();
            });

            Start.WybierzWzorzec("FAKTURY", "FV", null);

            Assert.Equal("Zmieniony wzór", Wzorce.DajObiekt("WZ3").opis);
            Assert.Null(Wzorce.DajObiekt("WZ1K"));
            // Deleting the template also removed its stored document.
            Assert.False(Dokumenty.CzyIstnieje("WZ1K"));
        }

        [Fact]
        public void WzorceFrm_KopiaWzorcaMaKopieJegoDokumentu()
        {
            Okna.Gdy<WzorceFrm>(okno =>
            {
                Siatka(okno)._UstawNaWierszu("symbol", "WZ1");
                DaneWzorca("WZ1K", "Kopia");
                Okna.Przycisk(okno, "&Kopia").PerformClick();
                okno.Close();
            });

            Start.WybierzWzorzec("FAKTURY", "FV", null);

            // Byte equality shows that Kopia duplicated WZ1's document content and did not create
            // a new one.
            Assert.Equal(dokumentWZ1, System.IO.File.ReadAllBytes(Dokumenty.DajDokument("FAKTURY", "FV", "WZ1K")));
        }

        [Fact]
        public void WzorceFrm_EdycjaWzorcaBezDokumentuZapisujeNowyDokument()
        {
            Okna.Gdy<WzorceFrm>(okno =>
            {
                Siatka(okno)._UstawNaWierszu("symbol", "WZ2");
                Okna.Gdy<Edycja>(edycja => Okna.Przycisk(edycja, "&Zapamiętaj ").PerformClick());
                Okna.Przycisk(okno, "&Edytuj wzorzec").PerformClick();
                okno.Close();
            });

            Start.WybierzWzorzec("FAKTURY", "FV", null);

            Assert.True(Wzorce.zapamietajDokument);
            // WZ2 had no document before, so saving from the editor created WZ2.docx and set
            // zapamietajDokument.
            Assert.EndsWith("WZ2.docx", Dokumenty.DajDokument("FAKTURY", "FV", "WZ2"));
        }

        [Fact]
        public void WzorceFrm_BezPrawaDoEdycji_TylkoPodgladWzorca()
        {
            Wzorce.BezPrawaDoEdycji = true;
            bool[] widoczne = null;
            bool zapisDostepny = true;
            Okna.Gdy<WzorceFrm>(okno =>
            {
                // Visibility is read inside the handler, while the window is still open.
                widoczne = new[] { "&Dopisz", "&Zmień", "&Usuń", "&Kopia" }.Select(t => Okna.Przycisk(okno, t).Visible).ToArray();
                Siatka(okno)._UstawNaWierszu("symbol", "WZ1");
                Okna.Gdy<Edycja>(edycja => { zapisDostepny = Okna.Przycisk(edycja, "&Zapamiętaj ").Enabled; edycja.Close(); });
                Okna.Przycisk(okno, "&Pokaż wzorzec").PerformClick();
                okno.Close();
            });

            Start.WybierzWzorzec("FAKTURY", "FV", null);

            Assert.Equal(new[] { false, false, false, false }, widoczne);
            Assert.False(zapisDostepny);
            // With save disabled, the preview left zapamietajDokument false.
            Assert.False(Wzorce.zapamietajDokument);
        }
    }
}
