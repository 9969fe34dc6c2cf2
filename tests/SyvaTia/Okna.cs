using System;
using System.Linq;
using System.Windows.Forms;

namespace Tests.SyvaTia
{
    /// <summary>
    /// Obsługa okien modalnych w testach: akcja wykonywana, gdy pokaże się okno spełniające warunek
    /// </summary>
    static class Okna
    {
        /// <summary>
        /// Wyjątek z akcji na oknie; po nim wszystkie okna są ukrywane, co kończy ich pętle modalne, zamiast czekać
        /// w nich w nieskończoność
        /// </summary>
        private static Exception blad;
        private static Timer odpowiedzi;

        private static void Wykonaj(Action<Form> akcja, Form okno)
        {
            try
            {
                akcja(okno);
            }
            catch (Exception e)
            {
                blad = blad ?? e;
                // Ukrycie okna modalnego wywołuje jego FormClosing, a pytania zadawane wtedy dostają odpowiedź "Nie".
                if (odpowiedzi == null)
                    odpowiedzi = Zawsze(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.No);
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    f.Hide();
            }
        }

        /// <summary>
        /// Rzuca wyjątek, który wystąpił w akcji na oknie od ostatniego sprawdzenia
        /// </summary>
        internal static void SprawdzBlad()
        {
            Exception e = blad;
            blad = null;
            if (odpowiedzi != null)
                odpowiedzi.Dispose();
            odpowiedzi = null;
            if (e != null)
                throw new InvalidOperationException("Błąd w akcji na oknie", e);
        }

        internal static void Gdy(Func<Form, bool> warunek, Action<Form> akcja)
        {
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += delegate
            {
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && warunek(f));
                if (okno == null)
                    return;
                zegar.Stop();
                zegar.Dispose();
                Wykonaj(akcja, okno);
            };
            zegar.Start();
        }

        /// <summary>
        /// Wykonuje akcję na każdym widocznym oknie spełniającym warunek, co 50 ms, dopóki zegar nie zostanie zwolniony
        /// </summary>
        internal static Timer Zawsze(Func<Form, bool> warunek, Action<Form> akcja)
        {
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += delegate
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.Visible && warunek(f)).ToList())
                    Wykonaj(akcja, okno);
            };
            zegar.Start();
            return zegar;
        }

        internal static void Gdy<T>(Action<T> akcja) where T : Form
        {
            Gdy(f => f is T, f => akcja((T)f));
        }

        /// <summary>
        /// Okno komunikatu (MessageBox) o podanym tytule
        /// </summary>
        internal static bool Komunikat(Form okno, string tytul)
        {
            return okno.GetType().Name == "MessageBoxForm" && okno.Text == tytul;
        }

        internal static T Kontrolka<T>(Control okno, string nazwa) where T : Control
        {
            return (T)okno.Controls.Find(nazwa, true).First();
        }

        /// <summary>
        /// Dokument Worda w kontrolce winWordControl okna Druk albo Edycja
        /// </summary>
        internal static Word.Document Dokument(Form okno)
        {
            return Kontrolka<global::WinWordControl.WinWordControl>(okno, "winWordControl").document;
        }

        /// <summary>
        /// Cały tekst dokumentu
        /// </summary>
        internal static string Tekst(Word.Document doc)
        {
            object start = 0, koniec = int.MaxValue;
            return doc.Range(ref start, ref koniec).Text;
        }

        internal static Button Przycisk(Control okno, string tekst)
        {
            return Wszystkie(okno).OfType<Button>().First(b => b.Text == tekst);
        }

        private static System.Collections.Generic.IEnumerable<Control> Wszystkie(Control okno)
        {
            foreach (Control c in okno.Controls)
            {
                yield return c;
                foreach (Control d in Wszystkie(c))
                    yield return d;
            }
        }
    }
}
