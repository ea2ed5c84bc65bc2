// Stand-in for the HttpServer library: the request a module gets. The body is read into
// memory, so modules can seek in it.
namespace HttpServer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Linq;
    using System.Net;

    public interface IHttpRequest
    {
        Uri Uri { get; }

        string Method { get; }

        NameValueCollection Headers { get; }

        RequestCookies Cookies { get; }

        HttpInput QueryString { get; }

        Stream Body { get; }
    }

    internal sealed class HttpRequest : IHttpRequest
    {
        public HttpRequest(HttpListenerRequest request)
        {
            Uri = request.Url;
            Method = request.HttpMethod;
            Headers = request.Headers;
            Cookies = new RequestCookies(request.Cookies.Cast<Cookie>().Select(c => new RequestCookie(c.Name, c.Value)));
            QueryString = new HttpInput(request.QueryString.AllKeys
                .Where(k => k != null)
                .Select(k => new HttpInputItem(k, request.QueryString[k])));

            var body = new MemoryStream();
            if (request.HasEntityBody)
            {
                request.InputStream.CopyTo(body);
            }

            body.Position = 0;
            Body = body;
        }

        public Uri Uri { get; }

        public string Method { get; }

        public NameValueCollection Headers { get; }

        public RequestCookies Cookies { get; }

        public HttpInput QueryString { get; }

        public Stream Body { get; }
    }

    public class RequestCookie
    {
        public RequestCookie(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    public sealed class RequestCookies : IEnumerable<RequestCookie>
    {
        private readonly List<RequestCookie> _cookies;

        internal RequestCookies(IEnumerable<RequestCookie> cookies)
        {
            _cookies = cookies.ToList();
        }

        /// <summary>
        /// Null when the request has no cookie of that name.
        /// </summary>
        public RequestCookie this[string name] =>
            _cookies.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

        public int Count => _cookies.Count;

        public IEnumerator<RequestCookie> GetEnumerator() => _cookies.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class HttpInputItem
    {
        public HttpInputItem(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    public sealed class HttpInput : IEnumerable<HttpInputItem>
    {
        private readonly List<HttpInputItem> _items;

        internal HttpInput(IEnumerable<HttpInputItem> items)
        {
            _items = items.ToList();
        }

        public IEnumerator<HttpInputItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
