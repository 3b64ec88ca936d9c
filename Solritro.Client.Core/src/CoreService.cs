/*
 * Holds the message box, log and strings services and publishes one process-wide instance through
 * the static Default property. Constructing a second instance while Default is set throws, and
 * Dispose clears the services and Default so a new instance can be built.
 */
using System;

namespace Solritro.Client.Core
{
    public class CoreService : IDisposable
    {
        public static CoreService Default { get; private set; }

        public CoreService(IMsgBox msgBox, IMsgLog log, ICoreStrings strings)
        {
            Strings = strings;
            MsgBox= msgBox;
            MsgLog = log;

            // This check runs after the fields are assigned, so Default keeps pointing at the
            // first instance.
            if (CoreService.Default != null)
                throw new NotSupportedException("Service instance already initialized");

            Default = this;
        }

        public ICoreStrings Strings { get; private set; }
        public IMsgBox MsgBox { get; private set; }
        public IMsgLog MsgLog { get; private set; }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (CoreService.Default != null)
            {
                CoreService.Default.Strings = null;
                CoreService.Default.MsgBox = null;
                CoreService.Default.MsgLog = null;
                // Resetting Default to null is what lets a later constructor succeed.
                CoreService.Default = null;
            }
        }

        #endregion

        /// <summary>
        /// Replaces only Strings; MsgBox and MsgLog stay as they are.
        /// </summary>
        public virtual void UpdateLanguage(ICoreStrings strings)
        {
            Strings = strings;
        }
    }
}
