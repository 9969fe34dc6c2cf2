/*
 * UI tests of FrmZmianyWybor against a live PostgreSQL database. The constructor resets Obiadek
 * and ObiadekInfo to fixed rows before every test. Wybierz drives the selection form, clicks OK
 * and uses a timer to close the FrmZmiany that appears. The assertions check the ObiadekInfo rows
 * the form loaded into the dataset.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using SelvoVo;
using Xunit;

namespace Tests.SelvoVo
{
    /// <summary>
    /// Wymaga stubs/start.sh: baza selvovo ze schematem Baza.sql. Każdy test zaczyna od tych samych wierszy.
    /// </summary>
    public class FrmZmianyWyborTests
    {
        /// <summary>
        /// Dates are relative to today, and Wybierz sets the period start to 30 days back, so
        /// results do not depend on the calendar date.
        /// </summary>
        static readonly DateTime Dzis = DateTime.Today;

        public FrmZmianyWyborTests()
        {
            using (NpgsqlConnection polaczenie = new NpgsqlConnection("Host=127.0.0.1;Database=selvovo;Username=enterprise;Password=enterprise"))
            {
                polaczenie.Open();
                // The data has three facilities, with P2 locked, and six changes. One change lies
                // 60 days back, one is at 23:00 today, and one belongs to P9, which is absent from
                // Obiadek.
                NpgsqlCommand sql = new NpgsqlCommand(@"delete from ObiadekInfo; delete from Obiadek;
                    insert into Obiadek values ('P1','A','ul. Lipowa 1',12,'2.1',false), ('P2','B','ul. Polna 5',13,'2.0',true), ('P3','C','ul. Krotka 2',14,'1.9',false);
                    insert into ObiadekInfo(idobiadek, przedszkole, datazmiany, ktozmienil, popdatawersji, popsprzedawca, popwersja, zmiana) values
                      ('P1','A',@d2,'anna',@d60,'Firma X','2.0','zmiana wersji'),
                      ('P1','A',@d5,'jan',null,null,'1.9','zmiana adresu'),
                      ('P1','A',@d60,'jan',null,null,'1.5','stara zmiana'),
                      ('P2','B',@d3,'ewa',null,null,'1.9','blokada'),
                      ('P3','C',@d0,'jan',null,null,'1.8','wieczorna zmiana'),
                      ('P9','Z',@d4,'jan',null,null,'1.0','placowka usunieta')", polaczenie);
                // A change at 23:00 today checks that the whole last day of the period is
                // included.
                sql.Parameters.AddWithValue("d0", Dzis.AddHours(23));
                sql.Parameters.AddWithValue("d2", Dzis.AddDays(-2).AddHours(10));
                sql.Parameters.AddWithValue("d3", Dzis.AddDays(-3));
                sql.Parameters.AddWithValue("d4", Dzis.AddDays(-4));
                sql.Parameters.AddWithValue("d5", Dzis.AddDays(-5));
                sql.Parameters.AddWithValue("d60", Dzis.AddDays(-60));
                sql.ExecuteNonQuery();
            }
        }

        static T Kontrolka<T>(Control okno, string nazwa) where T : Control
        {
            // The search runs through nested controls. Single throws if the name is missing or
            // appears twice.
            return (T)okno.Controls.Find(nazwa, true).Single();
        }

        /// <summary>
        /// Otwiera wybór jak Program (Obiadek wczytany z bazy), ustawia go, naciska O.K. i zamyka pokazane
        /// okno FrmZmiany, wcześniej wykonując na nim podaną akcję. Zwraca zbiór danych, który pokazało FrmZmiany.
        /// </summary>
        static DSObiadek Wybierz(int nrEwid, Action<FrmZmianyWybor> ustaw, Action<FrmZmiany> wOknieZmian = null)
        {
            DSObiadek ds = new DSObiadek();
            Wspolne.WczytajObiadek(ds);
            using (FrmZmianyWybor wybor = new FrmZmianyWybor(nrEwid, ds))
            {
                wybor.Show();
                // DoEvents lets the form finish showing before its controls are changed.
                Application.DoEvents();
                Kontrolka<DateTimePicker>(wybor, "dtpDataOd").Value = Dzis.AddDays(-30);
                ustaw(wybor);

                // A WinForms timer ticks on the UI thread's message loop, so it can act while the
                // OK click keeps FrmZmiany open. Every 50 ms it looks for a visible FrmZmiany.
                Timer zegar = new Timer { Interval = 50 };
                zegar.Tick += delegate
                {
                    FrmZmiany zmiany = Application.OpenForms.OfType<FrmZmiany>().FirstOrDefault();
                    if (zmiany == null || !zmiany.Visible)
                        return;
                    zegar.Stop();
                    if (wOknieZmian != null)
                        wOknieZmian(zmiany);
                    zmiany.Close();
                };
                zegar.Start();
                try
                {
                    Kontrolka<Button>(wybor, "btnOK").PerformClick();
                }
                finally
                {
                    // The timer is disposed even if the click throws, so it cannot tick into the
                    // next test.
                    zegar.Dispose();
                }
            }
            // FrmZmiany filled this same dataset, so its rows are read from ds.ObiadekInfo.
            return ds;
        }

        static void Okres(FrmZmianyWybor wybor, bool tylkoOstatni, bool bezBlokad)
        {
            Kontrolka<RadioButton>(wybor, "rbnDaty").Checked = true;
            Kontrolka<CheckBox>(wybor, "cbxUsunDuplikaty").Checked = tylkoOstatni;
            Kontrolka<CheckBox>(wybor, "cbxBezBlokad").Checked = bezBlokad;
        }

        static string[] Zmiany(DSObiadek ds)
        {
            // Rows keep the order in which the form added them.
            return ds.ObiadekInfo.Select(r => r.IdObiadek + " " + r.Zmiana).ToArray();
        }

        [Fact]
        public void Jednostka_PokazujeCalaHistoriePlacowkiTakzeSprzedOkresu()
        {
            DSObiadek ds = Wybierz(12, wybor => Assert.Equal("12", Kontrolka<TextBox>(wybor, "tbxNrEwid").Text));

            // NrEwid 12 is P1. All three of its changes appear newest first, including the one 60
            // days back that lies outside the 30-day period.
            Assert.Equal(new[] { "P1 zmiana wersji", "P1 zmiana adresu", "P1 stara zmiana" }, Zmiany(ds));
            DSObiadek.ObiadekInfoRow pierwszy = ds.ObiadekInfo.ElementAt(0);
            Assert.Equal("ul. Lipowa 1", pierwszy.NazwaAdres);
            Assert.Equal(12, pierwszy.NrEwid);
            Assert.Equal("2.1", pierwszy.AktWersja);
            Assert.Equal(Dzis.AddDays(-60), pierwszy.PopDataWersji);
            // The second change has no earlier version date in the database, and its row holds
            // DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, ds.ObiadekInfo.ElementAt(1).PopDataWersji);
        }

        [Fact]
        public void Okres_OstatniWpisBezBlokad_NajnowszaZmianaKazdejOdblokowanejPlacowki()
        {
            DSObiadek ds = Wybierz(0, wybor => Okres(wybor, true, true));

            // With both options set, locked P2 and unknown P9 drop out, and each facility keeps
            // only its newest change in the period.
            Assert.Equal(new[] { "P1 zmiana wersji", "P3 wieczorna zmiana" }, Zmiany(ds));
        }

        [Fact]
        public void Okres_BezOpcji_WszystkieZmianyZnanychPlacowekZOkresuWlacznieZOstatnimDniem()
        {
            DSObiadek ds = Wybierz(0, wybor => Okres(wybor, false, false));

            // With no options, every in-period change of a known facility is listed. P1's 60-day
            // change is out of range, and P3's change at 23:00 today is kept.
            Assert.Equal(new[] { "P1 zmiana wersji", "P1 zmiana adresu", "P2 blokada", "P3 wieczorna zmiana" }, Zmiany(ds));
        }

        [Fact]
        public void PowrotDoTrybuPlacowki_WpisujeZero()
        {
            DSObiadek ds = Wybierz(12, wybor =>
            {
                Kontrolka<RadioButton>(wybor, "rbnDaty").Checked = true;
                Kontrolka<RadioButton>(wybor, "rbnPrzedszkole").Checked = true;
                // Switching back to facility mode writes "0". No facility has NrEwid 0, so the
                // list comes out empty.
                Assert.Equal("0", Kontrolka<TextBox>(wybor, "tbxNrEwid").Text);
            });

            Assert.Empty(Zmiany(ds));
        }

        [Fact]
        public void DoExcela_ZapisujeListeDoArkusza()
        {
            // Going back one second tolerates the granularity of file timestamps.
            DateTime poczatek = DateTime.Now.AddSeconds(-1);

            Wybierz(12, wybor => { }, zmiany =>
            {
                try
                {
                    // The export writes the file and then opens it. Opening may throw
                    // Win32Exception, which is caught so the written file can still be checked.
                    Kontrolka<Button>(zmiany, "btnExcel").PerformClick();
                }
                catch (Win32Exception)
                {
                    // Mono 6.8 nie przekazuje istniejącego pliku dokumentu do xdg-open ("Access denied").
                }
            });

            // This takes the newest matching temporary file written since the test began. Last
            // throws if there is none.
            string xlsx = new DirectoryInfo(Path.GetTempPath()).GetFiles("infraFlexGrid1_*.xlsx")
                .Where(f => f.LastWriteTime >= poczatek).OrderBy(f => f.LastWriteTime).Last().FullName;
            using (ClosedXML.Excel.XLWorkbook skoroszyt = new ClosedXML.Excel.XLWorkbook(xlsx))
            {
                ClosedXML.Excel.IXLWorksheet arkusz = skoroszyt.Worksheet(1);
                // Column 2 holds IdObiadek and column 8 holds Zmiana. An empty fifth row proves
                // exactly three changes were written.
                Assert.Equal("IdObiadek", arkusz.Cell(1, 2).GetString());
                Assert.Equal("zmiana wersji", arkusz.Cell(2, 8).GetString());
                Assert.Equal("zmiana adresu", arkusz.Cell(3, 8).GetString());
                Assert.Equal("stara zmiana", arkusz.Cell(4, 8).GetString());
                Assert.True(arkusz.Cell(5, 8).IsEmpty());
            }
        }
    }
}
