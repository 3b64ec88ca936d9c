/*
 * Implements IMsgLog over a log4net logger named after this class, running messages through
 * string.Format only when arguments are given.
 */
using System;
using log4net;

namespace Solritro.Client.Core.Tools
{
    public class Log4NetLog : IMsgLog
    {
        private readonly ILog log = LogManager.GetLogger(typeof(Log4NetLog));

        #region IMsgLog Members

        public void Info(string message, params object[] p)
        {
            // Without arguments the message is logged unformatted, so text with literal braces
            // such as "{x}" is written as-is instead of making string.Format throw
            // FormatException.
            if (p != null && p.Length > 0)
            {
                log.Info(string.Format(message, p));
            }
            else
            {
                log.Info(message);
            }
        }

        public void Error(string message, params object[] p)
        {
            if (p != null && p.Length > 0)
            {
                log.Error(string.Format(message, p));
            }
            else
            {
                log.Error(message);
            }
        }

        public void Error(string message, Exception ex)
        {
            // The exception goes to log4net as a separate argument so the layout can render it.
            // The overload below instead logs ex.ToString(), stack trace included, as the message.
            log.Error(message, ex);
        }

        public void Error(Exception ex)
        {
            log.Error(ex.ToString());
        }

        public void Debug(string message, params object[] p)
        {
            if (p != null && p.Length > 0)
            {
                log.Debug(string.Format(message, p));
            }
            else
            {
                log.Debug(message);
            }
        }

        public void Warn(string message, params object[] p)
        {
            if (p != null && p.Length > 0)
            {
                log.Warn(string.Format(message, p));
            }
            else
            {
                log.Warn(message);
            }
        }

        #endregion
    }
}
