/*
 * Shows a notification from plain text or from an exception.
 */
using System;

namespace Solritro.Client.Core.Gui
{
    public interface INotificationProvider
    {
        void ShowNotification(string text);
        void ShowNotification(Exception ex);
    }
}
