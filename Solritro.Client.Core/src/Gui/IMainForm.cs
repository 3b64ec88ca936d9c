/*
 * The main window: it holds one control in its container and swaps it through ReplaceControl. It
 * also updates the active group and the visibility and status of actions, holds the print objects
 * and shows or hides a wait form.
 */
using System;

namespace Solritro.Client.Core.Gui
{
    public interface IMainForm
    {
        event EventHandler BeforeLoad;
        event EventHandler AfterLoad;

        int ActiveGroup { get; }
        ActionsVisibility Actions { get; }

        IGuiControl ControlInContainer { get; }
        void ReplaceControl(IGuiControl ctl);

        void UpdateLayout(int activeGroup, ActionsVisibility actionsVisibility);
        void UpdateActionsStatus(ActionsStatus info);

        object PrintPreviewController { get; }
        object PrintControl { get; set; }

        void ShowWaitForm();
        void HideWaitForm();
    }
}
