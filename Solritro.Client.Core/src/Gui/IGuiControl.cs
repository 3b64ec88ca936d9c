/*
 * A GUI control with data actions, an id, the underlying control as object and a popup-mode
 * switch.
 */
using System;

namespace Solritro.Client.Core.Gui
{
    public interface IGuiControl : IDataActions, IDisposable
    {
        int ControlId { get; }
        object GuiControl { get; }
        bool PopupModeEnabled { set; get; }
    }
}
