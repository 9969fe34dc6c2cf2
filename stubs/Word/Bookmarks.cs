// Zastępca (stand-in) Microsoft Word: zakładki dokumentu.
using System.Collections;
using System.Collections.Generic;

namespace Word
{
    public class Bookmarks : IEnumerable
    {
        private readonly Document dokument;
        private readonly List<Bookmark> lista;

        internal Bookmarks(Document pDokument, List<Bookmark> pLista)
        {
            dokument = pDokument;
            lista = pLista;
        }

        public int Count
        {
            get { return lista.Count; }
        }

        /// <summary>
        /// Dodaje zakładkę obejmującą zakres; zakładka o tej samej nazwie zostaje zastąpiona
        /// </summary>
        public Bookmark Add(string Name, ref object Range)
        {
            Range zakres = (Range)Range;
            dokument.tresc.zakladki.RemoveAll(b => b.Name == Name);
            Bookmark zakladka = new Bookmark(dokument, Name, dokument.tresc.NowaPozycja(zakres.Start, false), dokument.tresc.NowaPozycja(zakres.End, false));
            dokument.tresc.zakladki.Add(zakladka);
            return zakladka;
        }

        /// <summary>
        /// Czy dokument ma zakładkę o tej nazwie
        /// </summary>
        public bool Exists(string Name)
        {
            return lista.Exists(b => b.Name == Name);
        }

        /// <summary>
        /// Wylicza zakładki z chwili wywołania, więc można je w pętli zmieniać i usuwać
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new List<Bookmark>(lista).GetEnumerator();
        }
    }

    public class Bookmark
    {
        private readonly Document dokument;
        private readonly Pozycja poczatek;
        private readonly Pozycja koniec;

        internal Bookmark(Document pDokument, string pNazwa, Pozycja pPoczatek, Pozycja pKoniec)
        {
            dokument = pDokument;
            Name = pNazwa;
            poczatek = pPoczatek;
            koniec = pKoniec;
        }

        public string Name { get; private set; }

        public Range Range
        {
            get { return new Range(dokument, poczatek.wartosc, koniec.wartosc); }
        }

        public void Select()
        {
            Range.Select();
        }

        public void Delete()
        {
            dokument.tresc.zakladki.Remove(this);
        }
    }
}
