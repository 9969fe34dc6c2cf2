namespace SyvaTia
{
    /// <summary>
    /// Rodzaj znacznika wzorca, wynikający z jego funkcji
    /// </summary>
    public enum RodzajZnacznikaEnum
    {
        ZnacznikProsty,
        ZnacznikTablicowy,
        ZnacznikKodKreskowy
    }
}
