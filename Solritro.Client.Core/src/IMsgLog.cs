/*
 * Logging at info, debug, warning and error levels; messages take format arguments through params,
 * and errors may carry an exception.
 */
using System;

namespace Solritro.Client.Core
{
    public interface IMsgLog
    {
        void Info(string message, params object[] p);
        void Debug(string message, params object[] p);
        void Warn(string message, params object[] p);
        void Error(string message, params object[] p);
        void Error(string message, Exception ex);
        void Error(Exception ex);
    }
}
