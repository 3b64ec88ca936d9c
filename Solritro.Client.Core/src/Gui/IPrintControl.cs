/*
 * A GUI control that also exposes its print control as object.
 */
namespace Solritro.Client.Core.Gui
{
    public interface IPrintControl : IGuiControl
    {
        object PrintControl { get; }
    }
}
