/*
 * Contract for admin actions: activating the application, fixing data integrity, and changing
 * language by a language code string.
 */
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;

namespace Tormelio.Client.Core
{
    public interface IAdminController
    {
        void ActivateApplication();
        void FixDataIntegrity();
        void ChangeLanguage(string langCode);
    }
}
