/*
 * Holds which save and print-preview actions are enabled, for the main form.
 */
namespace Solritro.Client.Core.Gui
{
    public class ActionsStatus
    {
        public bool SaveActionIsEnabled { get; set; }

        public bool PrintPreviewActionIsEnabled { get; set; }

        public PrintPreviewAction[] PrintPreviewActions { get; set; }
    }
}
