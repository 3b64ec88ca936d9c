/*
 * Kinds of GUI control; ModalForm, Dock and ModalDialog reuse View, List and Edit values.
 */
namespace Solritro.Client.Core.Gui
{
    public enum ControlType
    {
        Empty = 0,
        List = 1,
        Edit = 2,
        Print = 3,
        View = 4,
        ModalForm = View,
        Dock = List,
        ModalDialog = Edit
    }
}
