// Stand-in for ZetaIpc: listens on 127.0.0.1 (HttpListener), hands each request body to ReceivedRequest and
// sends back the handler's Response.
namespace ZetaIpc.Runtime.Server
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using ZetaIpc.Runtime.Helper;

    public partial class IpcServer : IDisposable
    {
        private HttpListener _listener;

        public event EventHandler<ReceivedRequestEventArgs> ReceivedRequest;

        public int Port { get; private set; }

        /// <summary>Starts listening on the port; 0 picks a free one (read it from Port).</summary>
        public void Start(int port)
        {
            Port = port == 0 ? FreePortHelper.GetFreePort() : port;

            _listener = new HttpListener();
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.Start();

            var listener = _listener;
            new Thread(() => listen(listener)) { IsBackground = true, Name = "IpcServer " + Port }.Start();
        }

        public void Stop()
        {
            var listener = _listener;
            _listener = null;
            if (listener == null) return;

            try
            {
                listener.Stop();
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose() => Stop();

        private void listen(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => handle(context));
            }
        }

        private void handle(HttpListenerContext context)
        {
            try
            {
                string request;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request = reader.ReadToEnd();
                }

                var args = new ReceivedRequestEventArgs(request);
                ReceivedRequest?.Invoke(this, args);

                var body = Encoding.UTF8.GetBytes(args.Response ?? string.Empty);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception)
            {
                try
                {
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
