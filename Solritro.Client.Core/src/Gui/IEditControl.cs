/*
 * Marks GUI controls that edit values, adding no members.
 */
namespace Solritro.Client.Core.Gui
{
    public interface IEditControl : IGuiControl
    {
    }
}
