// Stand-in for the licence server's LicensingAndActivationService (SOAP 1.1 over HTTP): it listens
// on 127.0.0.1 only, has issued no keys and so refuses every ActivateLicense and DeactivateLicense
// call with a SOAP fault that carries "ErrorCode:[KeyDoesNotExist]", the form the client parses.
// It stops by itself after its lifetime, or when disposed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace NorvoFen.LicenseServer
{
    public sealed class LicenseServerStandIn : IDisposable
    {
        public const string RefusalErrorCode = "KeyDoesNotExist";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Timer _lifetimeTimer;
        private readonly ManualResetEvent _stopped = new ManualResetEvent(false);

        /// <param name="port">0 picks a free port.</param>
        public LicenseServerStandIn(int port, TimeSpan lifetime)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + "/WebServices/LicensingAndActivationService.asmx";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(serve) { IsBackground = true, Name = nameof(LicenseServerStandIn) }.Start();
            _lifetimeTimer = new Timer(_ => Dispose(), null, lifetime, Timeout.InfiniteTimeSpan);
        }

        public string Url { get; }

        /// <summary>Number of calls refused so far.</summary>
        public int RefusedCount { get; private set; }

        public void WaitUntilStopped()
        {
            _stopped.WaitOne();
        }

        public void Dispose()
        {
            _lifetimeTimer?.Dispose();
            if (_listener.IsListening)
            {
                _listener.Close();
            }
            _stopped.Set();
        }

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
                    refuse(context);
                }
                catch (Exception)
                {
                    // The client went away; serve the next one.
                }
            }
        }

        private void refuse(HttpListenerContext context)
        {
            using (var reader = new StreamReader(context.Request.InputStream))
            {
                reader.ReadToEnd();
            }
            var action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
            var operation = action.Substring(action.LastIndexOf('/') + 1);
            RefusedCount++;

            var fault =
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>" +
                "<faultcode>soap:Server</faultcode>" +
                "<faultstring>" + SecurityElement.Escape(operation + " refused. ErrorCode:[" + RefusalErrorCode + "]") + "</faultstring>" +
                "<detail /></soap:Fault></soap:Body></soap:Envelope>";
            var body = Encoding.UTF8.GetBytes(fault);
            context.Response.StatusCode = 500;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
