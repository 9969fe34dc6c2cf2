// Zamiennik (stubs/ComponentOne) kontrolki C1.Win.C1BarCode.C1BarCode: kod deklaruje tylko jej pole.
using System.Windows.Forms;

namespace C1.Win.C1BarCode
{
    public class C1BarCode : Control
    {
    }
}
