/*
 * Prepares the GUI, taking the application name as its only input.
 */
namespace Solritro.Client.Core.Gui
{
    public interface IGuiInitializer
    {
        void Initialize(string appName);
    }
}
