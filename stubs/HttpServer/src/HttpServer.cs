// Stand-in for the HttpServer library: serves HTTP on the address and port given to Start,
// over System.Net.HttpListener. Each request goes to the added modules in order until one
// returns true from Process; when none does the answer is 404, when one throws it is 500.
namespace HttpServer
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Threading.Tasks;
    using global::HttpServer.HttpModules;
    using global::HttpServer.Sessions;

    public class HttpServer
    {
        private readonly List<HttpModule> _modules = new List<HttpModule>();
        private readonly ILogWriter _logWriter;
        private readonly MemorySessionStore _sessions = new MemorySessionStore();
        private HttpListener _listener;

        public HttpServer()
            : this(null)
        {
        }

        public HttpServer(ILogWriter logWriter)
        {
            _logWriter = logWriter;
        }

        public void Add(HttpModule module)
        {
            lock (_modules)
            {
                _modules.Add(module);
            }
        }

        public void Start(IPAddress address, int port)
        {
            // Unlike the HttpServer library, which opens its own socket, this stub serves through
            // System.Net.HttpListener, where a "+" host matches every host name and, on Windows,
            // needs a URL reservation or admin rights.
            var host = address == null || IPAddress.Any.Equals(address) ? "+" : address.ToString();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://{host}:{port}/");
            listener.Start();
            _listener = listener;

            write(LogPrio.Info, $"Listening on http://{host}:{port}/.");
            Task.Run(() => acceptLoop(listener));
        }

        public void Stop()
        {
            var listener = _listener;
            _listener = null;
            if (listener != null)
            {
                write(LogPrio.Info, "Stopping.");
                listener.Close();
            }
        }

        private async Task acceptLoop(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception x) when (x is HttpListenerException || x is ObjectDisposedException || x is InvalidOperationException)
                {
                    // The listener was stopped.
                    return;
                }

                var _ = Task.Run(() => handle(context));
            }
        }

        private void handle(HttpListenerContext context)
        {
            var request = new HttpRequest(context.Request);
            var response = new HttpResponse(context.Response);
            try
            {
                var session = _sessions.GetOrCreate(request, response);

                HttpModule[] modules;
                lock (_modules)
                {
                    modules = _modules.ToArray();
                }

                var processed = false;
                foreach (var module in modules)
                {
                    if (module.Process(request, response, session))
                    {
                        processed = true;
                        break;
                    }
                }

                if (!processed && !response.HeadersSent)
                {
                    write(LogPrio.Warning, $"No module processed {request.Method} {request.Uri}.");
                    response.SendStatus(HttpStatusCode.NotFound, "Not Found");
                }
            }
            catch (Exception x)
            {
                write(LogPrio.Error, $"Processing {request.Method} {request.Uri} failed: {x}");
                if (!response.HeadersSent)
                {
                    try
                    {
                        response.SendStatus(HttpStatusCode.InternalServerError, "Internal Server Error");
                    }
                    catch (Exception)
                    {
                        // The connection is gone; nothing more to tell the client.
                    }
                }
            }
            finally
            {
                response.Close();
            }
        }

        private void write(LogPrio priority, string message)
        {
            _logWriter?.Write(this, priority, message);
        }
    }

    public enum LogPrio
    {
        Trace,
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }

    public interface ILogWriter
    {
        void Write(object source, LogPrio priority, string message);
    }

    /// <summary>
    /// Rewrites the absolute path of a request before the modules look at it.
    /// </summary>
    public delegate void UrlRewrite(ref string absolutePath);
}
