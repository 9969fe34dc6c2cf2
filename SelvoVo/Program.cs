using System;
using System.Windows.Forms;

namespace SelvoVo
{
    static class Program
    {
        /// <summary>
        /// SelvoVo [NR_EWID]: wybór historii zmian dla placówki o podanym numerze ewidencyjnym (domyślnie 0)
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            DSObiadek dsObiadek = new DSObiadek();
            Wspolne.WczytajObiadek(dsObiadek);
            Application.Run(new FrmZmianyWybor(args.Length > 0 ? int.Parse(args[0]) : 0, dsObiadek));
        }
    }
}
