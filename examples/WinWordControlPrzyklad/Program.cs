using System;
using System.Windows.Forms;

namespace WinWordControlPrzyklad
{
    class Program
    {
        /// <summary>
        /// WinWordControlPrzyklad DOKUMENT ZAPISZ_JAKO: wczytuje dokument (nowy, gdy pliku nie ma), a po pokazaniu
        /// okna zapisuje go pod drugą nazwą, jako PDF gdy kończy się ona na .pdf, i zamyka okno
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form okno = new Form();
            WinWordControl.WinWordControl word = new WinWordControl.WinWordControl();
            word.Dock = DockStyle.Fill;
            okno.Controls.Add(word);
            word.LoadDocument(args[0], false, false);
            okno.Shown += delegate
            {
                if (args[1].EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                    word.SaveDocumentAsPDF(args[1]);
                else
                    word.SaveDocument(args[1]);
                okno.Close();
            };
            Application.Run(okno);
            word.CloseControl();
        }
    }
}
