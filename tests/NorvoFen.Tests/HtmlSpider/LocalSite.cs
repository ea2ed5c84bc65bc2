/*
 * Serves a fixed map from path-and-query to content type and body through HttpListener on a free
 * local port, recording every requested path. One background thread answers requests one at a time
 * until the listener stops. Dispose or a one-minute timer stops it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using ZetaIpc.Runtime.Helper;

namespace NorvoFen.Tests.HtmlSpider
{
    /// <summary>
    /// A small site served on 127.0.0.1 for one test; it stops when disposed or after a minute.
    /// </summary>
    internal sealed class LocalSite : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, (string ContentType, string Body)> _files;
        private readonly Timer _stopTimer;

        public LocalSite(Dictionary<string, (string ContentType, string Body)> files)
        {
            _files = files;
            BaseUri = new Uri($"http://127.0.0.1:{FreePortHelper.GetFreePort()}/");
            _listener.Prefixes.Add(BaseUri.AbsoluteUri);
            // localhost is registered too, so links to either host name reach this listener while
            // the URLs still differ by host.
            _listener.Prefixes.Add($"http://localhost:{BaseUri.Port}/");
            _listener.Start();
            // The timer stops the listener after a minute even if the test never disposes it, so
            // the port is not held indefinitely.
            _stopTimer = new Timer(_ => Dispose(), null, TimeSpan.FromMinutes(1), Timeout.InfiniteTimeSpan);
            new Thread(serve) { IsBackground = true }.Start();
        }

        public Uri BaseUri { get; }

        public ConcurrentBag<string> RequestedPaths { get; } = new ConcurrentBag<string>();

        private void serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext blocks until a request arrives and throws once the listener is
                    // stopped, which ends the thread.
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                // Lookup keys include any query string; a fragment is never sent, so
                // about.html#team is looked up as /about.html.
                string path = context.Request.Url.PathAndQuery;
                RequestedPaths.Add(path);
                if (_files.TryGetValue(path, out var file))
                {
                    byte[] body = Encoding.UTF8.GetBytes(file.Body);
                    context.Response.ContentType = file.ContentType;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    // Unknown paths are still recorded, then answered with 404.
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _stopTimer.Dispose();
            if (_listener.IsListening)
            {
                _listener.Stop();
            }
        }
    }
}
