/*
 * Lets a caller switch an object's event raising on or off.
 */
namespace Solritro.Client.Core.Gui
{
    public interface IEventSupport
    {
        bool EventsEnabled { set; get; }
    }
}
