// Stand-in for the HttpServer library: the response a module fills. Status, headers and
// cookies go out with SendHeaders; a response with no ContentLength set is sent chunked.
namespace HttpServer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net;
    using System.Text;

    public interface IHttpResponse
    {
        HttpStatusCode Status { get; set; }

        string Reason { get; set; }

        string ContentType { get; set; }

        long ContentLength { get; set; }

        ResponseCookies Cookies { get; }

        bool HeadersSent { get; }

        void AddHeader(string name, string value);

        void SendHeaders();

        void SendBody(byte[] body);

        void SendBody(byte[] body, int offset, int count);
    }

    internal sealed class HttpResponse : IHttpResponse
    {
        private readonly HttpListenerResponse _response;
        private readonly List<KeyValuePair<string, string>> _headers = new List<KeyValuePair<string, string>>();
        private long _contentLength;
        private bool _contentLengthSet;

        public HttpResponse(HttpListenerResponse response)
        {
            _response = response;
        }

        public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;

        public string Reason { get; set; }

        public string ContentType { get; set; } = "text/html";

        public long ContentLength
        {
            get => _contentLength;
            set
            {
                _contentLength = value;
                _contentLengthSet = true;
            }
        }

        public ResponseCookies Cookies { get; } = new ResponseCookies();

        public bool HeadersSent { get; private set; }

        public void AddHeader(string name, string value)
        {
            _headers.Add(new KeyValuePair<string, string>(name, value));
        }

        public void SendHeaders()
        {
            if (HeadersSent)
            {
                throw new InvalidOperationException("The headers have already been sent.");
            }

            HeadersSent = true;
            _response.StatusCode = (int)Status;
            if (!string.IsNullOrEmpty(Reason))
            {
                _response.StatusDescription = Reason;
            }

            if (!string.IsNullOrEmpty(ContentType))
            {
                _response.ContentType = ContentType;
            }

            foreach (var header in _headers)
            {
                _response.AddHeader(header.Key, header.Value);
            }

            foreach (var cookie in Cookies)
            {
                // In this stub, every cookie goes out with path=/ and no domain. The HttpServer
                // library's cookies can carry their own path and domain.
                var text = $"{cookie.Name}={cookie.Value}; path=/";
                if (cookie.Expires > DateTime.MinValue)
                {
                    text += "; expires=" + cookie.Expires.ToUniversalTime().ToString("r");
                }

                _response.AppendHeader("Set-Cookie", text);
            }

            if (_contentLengthSet)
            {
                _response.ContentLength64 = _contentLength;
            }
            else
            {
                _response.SendChunked = true;
            }
        }

        public void SendBody(byte[] body)
        {
            SendBody(body, 0, body.Length);
        }

        public void SendBody(byte[] body, int offset, int count)
        {
            if (!HeadersSent)
            {
                SendHeaders();
            }

            _response.OutputStream.Write(body, offset, count);
        }

        internal void SendStatus(HttpStatusCode status, string reason)
        {
            Status = status;
            Reason = reason;
            ContentType = "text/plain";
            var body = Encoding.UTF8.GetBytes(reason);
            ContentLength = body.Length;
            SendBody(body);
        }

        internal void Close()
        {
            try
            {
                if (!HeadersSent)
                {
                    ContentLength = 0;
                    SendHeaders();
                }

                _response.Close();
            }
            catch (Exception x) when (x is HttpListenerException || x is ObjectDisposedException || x is InvalidOperationException)
            {
                // The client has gone away.
            }
        }
    }

    public class ResponseCookie
    {
        /// <summary>
        /// DateTime.MinValue as expiry makes a cookie that lasts for the browser session.
        /// </summary>
        public ResponseCookie(string name, string value, DateTime expires)
        {
            Name = name;
            Value = value;
            Expires = expires;
        }

        public string Name { get; }

        public string Value { get; }

        public DateTime Expires { get; }
    }

    public sealed class ResponseCookies : IEnumerable<ResponseCookie>
    {
        private readonly Dictionary<string, ResponseCookie> _cookies =
            new Dictionary<string, ResponseCookie>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A cookie of the same name is replaced.
        /// </summary>
        public void Add(ResponseCookie cookie)
        {
            _cookies[cookie.Name] = cookie;
        }

        public int Count => _cookies.Count;

        public IEnumerator<ResponseCookie> GetEnumerator() => _cookies.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
