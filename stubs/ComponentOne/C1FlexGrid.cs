// Zamiennik (stubs/ComponentOne) wyliczenia C1.Win.C1FlexGrid.KeyActionEnum: zachowanie siatki po Enter i Tab.
namespace C1.Win.C1FlexGrid
{
    public enum KeyActionEnum
    {
        None,
        MoveDown,
        MoveAcross,
        MoveAcrossOut
    }
}
