/*
 * Checks Start.TestBazy on PostgreSQL. On a new database it creates the version 1.3 schema, and a
 * repeat call keeps the data and adds no version row. A hand-built version 1.2 database is brought
 * to 1.3 with its rows kept and its new columns defaulting to false.
 */
using Xunit;

namespace Tests.SyvaTia
{
    public class StartTests
    {
        [Fact]
        public void TestBazy_TworzySchematWersji13ADrugiRazNicNieZmienia()
        {
            BazaSyvaTia.Nowa();
            BazaSyvaTia.Sql("insert into Kategorie(kategoria, opis, lp) values ('FAKTURY', 'Faktury', 1)");

            global::SyvaTia.Start.TestBazy();

            Assert.Equal(1.3m, BazaSyvaTia.Wartosc("select max(wersja) from WersjaBazy"));
            // The second TestBazy adds no version row and leaves the Kategorie row inserted in
            // between.
            Assert.Equal(1L, BazaSyvaTia.Wartosc("select count(*) from WersjaBazy"));
            Assert.Equal(1L, BazaSyvaTia.Wartosc("select count(*) from Kategorie"));
            // PostgreSQL stores unquoted table names in lower case, so information_schema is
            // searched with lower-case names; a count of 9 means every schema table exists.
            Assert.Equal(9L, BazaSyvaTia.Wartosc("select count(*) from information_schema.tables where table_schema = current_schema() and table_name in " +
                "('kategorie', 'typy', 'grupy', 'typygrupy', 'funkcje', 'kolumny', 'wzorce', 'dokumenty', 'wersjabazy')"));
        }

        [Fact]
        public void TestBazy_BazeWersji12DoprowadzaDo13IZachowujeDane()
        {
            BazaSyvaTia.Wyczysc();
            // Version 1.2 has no Grupy, TypyGrupy or Kolumny tables, and Funkcje and Wzorce lack
            // the kodKreskowy, parametr and blokadaEdycji columns read below.
            BazaSyvaTia.Sql(@"create table Kategorie (kategoria varchar(50) primary key);
                create table Typy (kategoria varchar(50), typ varchar(50), opis varchar(200), lp int, primary key (kategoria, typ));
                create table Funkcje (funkcja varchar(50) primary key, funkcjaNazwa varchar(100), opis varchar(200), lp int, grupa varchar(50), tablica boolean);
                create table Wzorce (kategoria varchar(50), typ varchar(50), symbol varchar(50), opis varchar(200), primary key (kategoria, typ, symbol));
                create table Dokumenty (kategoria varchar(50), typ varchar(50), nazwa varchar(50), dokument bytea, primary key (kategoria, typ, nazwa));
                create table WersjaBazy (wersja numeric(4,1));
                insert into WersjaBazy values (1.2);
                insert into Funkcje values ('NAZWISKO', 'Nazwisko', 'Nazwisko klienta', 1, 'KLIENT', false);
                insert into Wzorce values ('FAKTURY', 'FV', 'WZ1', 'Wzór faktury')");
            // Nowa isn't used here because its TestBazy would build the 1.3 schema before the 1.2
            // tables exist, so the connection is set by hand after creating them.
            global::SyvaTia.Start.UstawSrodowisko(BazaSyvaTia.Polaczenie, System.IO.Path.GetTempPath());

            global::SyvaTia.Start.TestBazy();

            Assert.Equal(1.3m, BazaSyvaTia.Wartosc("select max(wersja) from WersjaBazy"));
            global::SyvaTia.Funkcje funkcja = global::SyvaTia.Funkcje.DajObiekt("NAZWISKO");
            Assert.False(funkcja.kodKreskowy);
            Assert.False(funkcja.parametr);
            // The category and type are set before looking up pattern WZ1, which is stored under
            // FAKTURY and FV.
            global::SyvaTia.Wzorce.SetKategoria("FAKTURY");
            global::SyvaTia.Wzorce.SetTyp("FV");
            Assert.False(global::SyvaTia.Wzorce.DajObiekt("WZ1").blokadaEdycji);
            Assert.Equal(0, global::SyvaTia.Kolumny.DajKolumnyTablicy("NAZWISKO").Rows.Count);
            // The 1.2 Kategorie table was created empty, and the upgrade adds no FAKTURY row even
            // though a pattern uses that category.
            Assert.False(global::SyvaTia.Kategorie.CzyIstnieje("FAKTURY"));
        }
    }
}
