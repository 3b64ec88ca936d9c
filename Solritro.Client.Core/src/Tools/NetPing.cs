using System;
using System.Net.NetworkInformation;
using System.Threading;

namespace Solritro.Client.Core.Tools
{
    public class NetPing : IDisposable
    {
        InternalPingHelperClass ping;

        public NetPing()
        {
            ping = new InternalPingHelperClass();
        }

        /// <summary>
        /// The handler is raised repeatedly while a ping is pending, so the caller can keep the UI
        /// responsive.
        /// </summary>
        public NetPing(EventHandler doevents)
        {
            ping = new InternalPingHelperClass();
            ping.DoEvents += doevents;
        }

        public bool Ping(string host)
        {
            return ping.Ping(host);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && ping != null)
            {
                ping.Dispose();
            }
            ping = null;
        }
        #endregion

        public class InternalPingHelperClass : IDisposable
        {
            public event EventHandler DoEvents;

            public bool Ping(string host)
            {
                using (Ping pinger = new Ping())
                {
                    pinger.PingCompleted += new PingCompletedEventHandler(pinger_PingCompleted);
                    // The reset comes before the send, so neither an earlier call's result nor a
                    // quick completion is lost.
                    _waitResult = null;
                    // Without the caller's synchronization context the completion runs on a pool
                    // thread, so it comes even when the caller's thread waits without DoEvents.
                    var context = SynchronizationContext.Current;
                    SynchronizationContext.SetSynchronizationContext(null);
                    // The timeout is 1000 ms, and the host doubles as the user token.
                    pinger.SendAsync(host, 1000, host);
                    SynchronizationContext.SetSynchronizationContext(context);
                    // Waiting inside the using block keeps the pinger alive until completion.
                    _waitResult = WaitForResult();
                }

                return _waitResult.Value;
            }

            private bool? _waitResult = null;

            private bool WaitForResult()
            {
                // The loop exits only once the completion handler has set a value; the barrier
                // makes each pass read the field anew.
                while (!_waitResult.HasValue)
                {
                    if (DoEvents != null)
                        DoEvents(this, new EventArgs());
                    Thread.MemoryBarrier();
                }

                return _waitResult.Value;
            }

            private void pinger_PingCompleted(object sender, PingCompletedEventArgs e)
            {
                try
                {
                    // Any failure, including a missing Reply, counts as no answer.
                    _waitResult = e.Reply.Status == IPStatus.Success;
                }
                catch
                {
                    _waitResult = false;
                }
            }

            #region IDisposable Members

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                _waitResult = null;
            }
            #endregion
        }

    }
}
