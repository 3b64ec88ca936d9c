using Solritro.Client.Core;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Data.Types;

namespace Tormelio.Client.Win.Forms
{
    /// <summary>
    /// Services of the Tormelio WinForms layer. The message box, log and strings come from the
    /// core service; the start sets the configuration, the controller and the admin actions.
    /// </summary>
    public static class TormelioUI
    {
        #region Properties

        /// <summary>
        /// Null until a TormelioCoreService exists.
        /// </summary>
        public static TormelioCoreService Service
        {
            get { return CoreService.Default as TormelioCoreService; }
        }

        public static IMsgBox MsgBox
        {
            get { return CoreService.Default == null ? null : CoreService.Default.MsgBox; }
        }

        public static IMsgLog MsgLog
        {
            get { return CoreService.Default == null ? null : CoreService.Default.MsgLog; }
        }

        /// <summary>
        /// Null without a core service (for example in the designer).
        /// </summary>
        public static ITormelioStrings Strings
        {
            get { return Service == null ? null : Service.Strings; }
        }

        public static IClientConfiguration Configuration { get; set; }

        public static ITormelioController Controller { get; set; }

        public static IAdminController AdminActions { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// True when the logged-in user holds any of the requested permissions; false when nobody
        /// is logged in.
        /// </summary>
        public static bool CheckPermissions(User.UserPermissions p)
        {
            return User.LoggedInUser != null && User.LoggedInUser.CheckPermissions(p);
        }

        #endregion
    }
}
