using Solritro.Client.Core.Tools;

namespace Solritro.Client.Core
{
    /// <summary>
    /// Class, representing object to access client services
    /// and their methods.
    /// </summary>
    internal static class CoreUI
    {
        /// <summary>
        /// Gets the core service.
        /// </summary>
        public static CoreService Service
        {
            get { return CoreService.Default; }
        }

        /// <summary>
        /// Gets the message box service.
        /// </summary>
        /// <value>The message box service.</value>
        public static IMsgBox MsgBox
        {
            get
            {
                if (Service == null)
                    return null;

                return Service.MsgBox;
            }
        }

        /// <summary>
        /// Gets the message log service.
        /// </summary>
        /// <value>The message log service.</value>
        public static IMsgLog MsgLog
        {
            get
            {
                if (Service == null)
                    return null;

                return Service.MsgLog;
            }
        }

        /// <summary>
        /// Gets the strings provider.
        /// </summary>
        /// <value>The strings.</value>
        public static ICoreStrings Strings
        {
            get
            {
                if (Service == null)
                    return null;

                return Service.Strings;
            }
        }
    }
}
