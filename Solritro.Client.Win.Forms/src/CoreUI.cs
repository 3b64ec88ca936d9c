/*
 * Static shortcuts to CoreService.Default and to its message box, message log and strings; each of
 * the three returns null when there is no default service.
 */
using Solritro.Client.Core;

namespace Solritro.Client.Win.Forms
{
    class CoreUI
    {
        public static CoreService Service
        {
            get { return CoreService.Default; }
        }

        public static IMsgBox MsgBox
        {
            get { return Service == null ? null : Service.MsgBox; }
        }

        public static IMsgLog MsgLog
        {
            get { return Service == null ? null : Service.MsgLog; }
        }

        public static ICoreStrings Strings
        {
            get { return Service == null ? null : Service.Strings; }
        }
    }
}
