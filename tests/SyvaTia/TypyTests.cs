/*
 * Checks Typy, the record of a document type keyed by kategoria and typ, with the description opis
 * and the number lp. The tests cover adding, reading, changing and deleting rows, reading all rows
 * into a DataSet, looking rows up, and the string-key interface. Each test starts from a fresh
 * database made in the constructor.
 */
using System.Data;
using global::SyvaTia;
using Xunit;

namespace Tests.SyvaTia
{
    public class TypyTests
    {
        public TypyTests()
        {
            BazaSyvaTia.Nowa();
        }

        [Fact]
        public void Typy_DopiszCzytajZmienUsun()
        {
            Assert.True(new Typy("FAKTURY", "KOR", "Korekta", 2).Dopisz());
            Assert.True(new Typy("FAKTURY", "FV", "Faktura", 2).Dopisz());
            Assert.True(new Typy("FAKTURY", "PROFORMA", "Proforma", 1).Dopisz());
            Assert.True(new Typy("UMOWY", "NAJEM", "Najem", 1).Dopisz());

            DataSet ds = Typy.DajWszystkoSortKategoriaTyp(new DataSet());
            // Within FAKTURY, PROFORMA with lp 1 comes before FV and KOR with lp 2, and FV
            // precedes KOR even though it was added later. This read therefore orders by lp and
            // then typ inside a category.
            Assert.Equal(new[] { "PROFORMA", "FV", "KOR", "NAJEM" }, TypyWKolejnosci(ds.Tables["Typy"]));
            Assert.Equal(4, Typy.DajWszystko(new DataSet()).Tables["Typy"].Rows.Count);
            Assert.True(Typy.CzyIstnieje("FAKTURY", "FV"));

            Typy fv = Typy.DajObiekt("FAKTURY", "FV");
            Assert.Equal("Faktura", fv.opis);
            fv.opis = "Faktura VAT";
            fv.lp = 5;
            Assert.True(fv.Modyfikuj());
            Assert.Equal("Faktura VAT", Typy.DajObiekt("FAKTURY", "FV").opis);
            Assert.Equal(5, Typy.DajObiekt("FAKTURY", "FV").lp);

            Assert.True(fv.Usun());
            // After Usun, DajObiekt returns null rather than an empty object.
            Assert.Null(Typy.DajObiekt("FAKTURY", "FV"));
            Assert.False(Typy.CzyIstnieje("FAKTURY", "FV"));
        }

        [Fact]
        public void Typy_KluczemJestKategoriaITyp()
        {
            new Typy("FAKTURY", "FV", "Faktura", 1).Dopisz();
            new Typy("UMOWY", "FV", "Umowa FV", 1).Dopisz();
            DataTable dt = Typy.DajWszystko(new DataSet()).Tables["Typy"];

            // The table's primary key is the pair (kategoria, typ), so the same typ FV exists once
            // per category.
            Assert.Equal("Umowa FV", dt.Rows.Find(new object[] { "UMOWY", "FV" })["opis"]);
            // SzukajPozWDT returns the row index, here 1 for the second row added, and -1 when the
            // pair is missing.
            Assert.Equal(1, Typy.SzukajPozWDT(new Typy("UMOWY", "FV", "", 0), dt));
            Assert.Equal(-1, Typy.SzukajPozWDT(new Typy("UMOWY", "KOR", "", 0), dt));
            Assert.Equal("FAKTURY", Typy.SzukajPozWDTPoKolumnie("opis", "Faktura", dt).kategoria);
            // An unknown column name gives null instead of an exception.
            Assert.Null(Typy.SzukajPozWDTPoKolumnie("brak", "Faktura", dt));

            Infra.Standardy.IKlasaDziedzinowa klasa = new Typy();
            // The interface key joins kategoria and typ with "\n". A missing pair gives false from
            // I_SprawdzPoprawnosc and "" from I_PobierzOpis.
            Assert.Equal("Umowa FV", ((Typy)klasa.I_PobierzObiekt("UMOWY\nFV")).opis);
            Assert.True(klasa.I_SprawdzPoprawnosc("FAKTURY\nFV"));
            Assert.False(klasa.I_SprawdzPoprawnosc("FAKTURY\nKOR"));
            Assert.Equal("Faktura", klasa.I_PobierzOpis("FAKTURY\nFV"));
            Assert.Equal("", klasa.I_PobierzOpis("FAKTURY\nKOR"));
            // I_DajKlucz produces a key that I_PobierzObiekt and I_SprawdzPoprawnosc accept,
            // closing the round trip.
            string klucz = Typy.DajObiekt("UMOWY", "FV").I_DajKlucz();
            Assert.Equal("Umowa FV", ((Typy)klasa.I_PobierzObiekt(klucz)).opis);
            Assert.True(klasa.I_SprawdzPoprawnosc(klucz));
        }

        static string[] TypyWKolejnosci(DataTable dt)
        {
            string[] typy = new string[dt.Rows.Count];
            for (int i = 0; i < typy.Length; i++)
                typy[i] = dt.Rows[i]["typ"].ToString();
            return typy;
        }
    }
}
