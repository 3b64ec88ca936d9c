// Stand-in for the publisher's licence server: an HTTP listener that reads activation requests
// (GET <prefix>activate?computer=<ComputerID>&software=<SoftwareID>) and refuses every one of them.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenceServerStandIn
{
    public class LicenceServer : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:8731/";

        private readonly HttpListener listener = new HttpListener();
        private readonly Thread worker;

        /// <summary>Number of requests answered so far.</summary>
        public int Requests { get; private set; }

        /// <param name="prefix">Address to listen on, e.g. "http://127.0.0.1:8731/".</param>
        public LicenceServer(string prefix)
        {
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            listener.Start();
            worker = new Thread(Serve) { IsBackground = true, Name = "licence server" };
            worker.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            string computer = request.QueryString["computer"];
            string software = request.QueryString["software"];
            int status;
            string text;
            if (!request.Url.AbsolutePath.TrimEnd('/').EndsWith("/activate", StringComparison.OrdinalIgnoreCase))
            {
                status = 404;
                text = "Unknown request " + request.Url.AbsolutePath;
            }
            else if (string.IsNullOrEmpty(computer) || string.IsNullOrEmpty(software))
            {
                status = 400;
                text = "Activation request without hardware ID or product key.";
            }
            else
            {
                status = 403;
                text = string.Format("Activation refused: product key {0} is not registered for hardware ID {1}.", software, computer);
            }
            Console.WriteLine("{0:u} {1} {2}: {3}", DateTime.Now, request.RemoteEndPoint, request.Url.PathAndQuery, status);
            Requests++;
            byte[] body = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            using (Stream output = context.Response.OutputStream)
                output.Write(body, 0, body.Length);
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }

        /// <summary>Runs the server until the process is ended. Argument: the address to listen on.</summary>
        public static int Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            using (new LicenceServer(prefix))
            {
                Console.WriteLine("Licence server stand-in listening on {0}", prefix);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
