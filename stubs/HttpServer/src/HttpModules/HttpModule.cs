// Stand-in for the HttpServer library: a part of the server that may answer a request.
namespace HttpServer.HttpModules
{
    using global::HttpServer.Sessions;

    public abstract class HttpModule
    {
        /// <summary>
        /// Returns true when this module has answered the request, so no later module sees it.
        /// </summary>
        public abstract bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session);
    }
}
