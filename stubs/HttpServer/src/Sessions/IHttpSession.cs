// Stand-in for the HttpServer library: values kept for one browser across its requests. The
// browser is known by a session cookie that the server sets on its first request.
namespace HttpServer.Sessions
{
    using System;
    using System.Collections.Concurrent;

    public interface IHttpSession
    {
        string Id { get; }

        object this[string name] { get; set; }
    }

    internal sealed class MemorySession : IHttpSession
    {
        private readonly ConcurrentDictionary<string, object> _values = new ConcurrentDictionary<string, object>();

        public MemorySession(string id)
        {
            Id = id;
        }

        public string Id { get; }

        public object this[string name]
        {
            get => _values.TryGetValue(name, out var value) ? value : null;
            set => _values[name] = value;
        }
    }

    internal sealed class MemorySessionStore
    {
        private const string CookieName = "__httpserver_session";

        /// <summary>
        /// This stub never expires or removes a session, so each one lasts as long as the server;
        /// the library's memory store drops sessions left idle too long.
        /// </summary>
        private readonly ConcurrentDictionary<string, MemorySession> _sessions = new ConcurrentDictionary<string, MemorySession>();

        public IHttpSession GetOrCreate(IHttpRequest request, IHttpResponse response)
        {
            var id = request.Cookies[CookieName]?.Value;
            if (id != null && _sessions.TryGetValue(id, out var existing))
            {
                return existing;
            }

            var session = new MemorySession(Guid.NewGuid().ToString("N"));
            _sessions[session.Id] = session;
            response.Cookies.Add(new ResponseCookie(CookieName, session.Id, DateTime.MinValue));
            return session;
        }
    }
}
