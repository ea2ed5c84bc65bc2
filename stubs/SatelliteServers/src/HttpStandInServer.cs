// Stand-in server base: an HttpListener on 127.0.0.1 at a free port, answering requests on a
// background thread until disposed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NorvoFen.SatelliteServers
{
    public abstract class HttpStandInServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;

        protected HttpStandInServer(string rootFolderPath)
        {
            Store = new LocalFileStore(rootFolderPath);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUri = new Uri("http://127.0.0.1:" + Port + "/");
            _listener.Prefixes.Add(BaseUri.ToString());
            _listener.Start();
            _thread = new Thread(serve) { IsBackground = true, Name = GetType().Name };
            _thread.Start();
        }

        public LocalFileStore Store { get; }
        public int Port { get; }
        public Uri BaseUri { get; }

        /// <summary>Number of requests answered so far.</summary>
        public int RequestCount { get; private set; }

        private void serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    int status;
                    string contentType;
                    var answer = Answer(context.Request.Url.AbsolutePath, body, out status, out contentType);
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = contentType;
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    RequestCount++;
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    var bytes = Encoding.UTF8.GetBytes(ex.Message);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        protected abstract string Answer(string path, string body, out int status, out string contentType);

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
