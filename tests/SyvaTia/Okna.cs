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
                akcja(okno);
            };
            zegar.Start();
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
