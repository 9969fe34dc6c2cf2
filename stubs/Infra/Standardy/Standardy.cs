// Zamiennik (stubs/Infra) przestrzeni Infra.Standardy frameworka Infra: interfejs klas danych, okna komunikatów
// i wypisywanie błędów na Trace.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Infra.Standardy
{
    /// <summary>
    /// Klasa danych, której obiekty wskazuje tekstowy klucz
    /// </summary>
    public interface IKlasaDziedzinowa
    {
        IKlasaDziedzinowa I_PobierzObiekt(string klucz);
        bool I_SprawdzPoprawnosc(string klucz);
        string I_PobierzOpis(string klucz);
        string I_DajKlucz();
    }

    /// <summary>
    /// Typowe okna komunikatów
    /// </summary>
    public static class OknaDialogowe
    {
        public static void AsteriskSzablon(string tekst, string tytul)
        {
            MessageBox.Show(tekst, tytul, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static DialogResult Usunac(IWin32Window okno)
        {
            return MessageBox.Show(okno, "Czy usunąć wybraną pozycję?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static void UsuniecieNiePowiodloSie(IWin32Window okno, Exception blad)
        {
            MessageBox.Show(okno, "Usunięcie nie powiodło się: " + blad.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ErrorSzablon(string tekst)
        {
            ErrorSzablon(tekst, "Błąd");
        }

        public static void ErrorSzablon(string tekst, string tytul)
        {
            MessageBox.Show(tekst, tytul, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ErrorSzablon(string tekst, string tytul, IWin32Window okno, Exception blad)
        {
            MessageBox.Show(okno, tekst + Environment.NewLine + blad.Message, tytul, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class KonsolaBledow
    {
        /// <summary>
        /// Wypisuje miejsce i opis błędu na Trace
        /// </summary>
        public static void WypiszBladNaTrace(string miejsce, Exception blad)
        {
            Trace.WriteLine(miejsce + ": " + blad, "Błąd");
        }
    }
}
