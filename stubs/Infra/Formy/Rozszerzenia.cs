// Zamiennik (stubs/Infra) rozszerzeń tekstu frameworka Infra.
namespace Infra.Formy
{
    public static class Rozszerzenia
    {
        /// <summary>
        /// Fragment tekstu od start o długości length, przycięty do granic tekstu; z przytnijSpacje bez spacji na końcach
        /// </summary>
        public static string Substr(this string tekst, int start, int length, bool przytnijSpacje)
        {
            if (start >= tekst.Length || length <= 0)
                return "";
            start = System.Math.Max(start, 0);
            string wynik = tekst.Substring(start, System.Math.Min(length, tekst.Length - start));
            return przytnijSpacje ? wynik.Trim() : wynik;
        }
    }
}
