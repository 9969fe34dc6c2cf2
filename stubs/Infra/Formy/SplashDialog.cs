// Zamiennik (stubs/Infra) okienka SplashDialog: tytuł i napis pokazywane podczas długiej operacji.
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    public class SplashDialog
    {
        private readonly string tytul;
        private string napis;
        private Form okno;
        private Label etykieta;

        public SplashDialog(string pTytul, string pNapis)
        {
            tytul = pTytul;
            napis = pNapis;
        }

        public string Napis
        {
            get { return napis; }
            set
            {
                napis = value;
                if (etykieta != null)
                    etykieta.Text = value;
            }
        }

        public bool Visible
        {
            get { return okno != null && okno.Visible; }
        }

        public void Show()
        {
            if (okno == null || okno.IsDisposed)
            {
                okno = new Form { Text = tytul, FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterScreen, Size = new Size(300, 100) };
                etykieta = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = napis };
                okno.Controls.Add(etykieta);
            }
            okno.Show();
            okno.Refresh();
        }

        public void Hide()
        {
            if (okno != null)
                okno.Hide();
        }

        public void UnHide()
        {
            if (okno != null && !okno.IsDisposed)
                okno.Show();
        }

        public void Close()
        {
            if (okno != null)
                okno.Close();
            okno = null;
            etykieta = null;
        }
    }
}
