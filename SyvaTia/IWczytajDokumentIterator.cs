namespace SyvaTia
{
    /// <summary>
    /// Źródło dokumentów korespondencji seryjnej, dostarczane przez program-gospodarza
    /// </summary>
    public interface IWczytajDokumentIterator
    {
        /// <summary>
        /// Zapamiętuje w Druk znaczniki następnego dokumentu serii; false, gdy seria się skończyła
        /// </summary>
        bool WczytajNastepnyDokument(Druk druk);

        /// <summary>
        /// Wywoływana po wydrukowaniu lub zapamiętaniu dokumentu serii
        /// </summary>
        void ZapiszDokument(Druk druk);
    }
}
