/*
 * Answers requests for the documents and local files registered on the owning WebServer. The path
 * segment after the document or local-file prefix is the owner ID, looked up under the server's
 * lock. A document is sent as UTF-8 HTML with its extra headers, and a file as raw bytes typed by
 * its extension. Returning false marks the request as unhandled here.
 */
namespace NorvoFen.RuntimeGui.ExtendedWebServer
{
	using System;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Web;
	using HttpServer;
	using HttpServer.HttpModules;
	using HttpServer.Sessions;

	/// <summary>
	/// The base of a <see cref="WebServer"/>'s module: it answers the documents and files set on
	/// the server; a derived module answers its own URLs first and hands the rest to this one.
	/// </summary>
	public class MyHttpModule : HttpModule
	{
		public MyHttpModule(WebServer owner)
		{
			Owner = owner;
		}

		protected WebServer Owner { get; }

		public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
		{
			var path = request.Uri.AbsolutePath;

			if (path.StartsWith(WebServer.DocumentUriStart, StringComparison.OrdinalIgnoreCase))
			{
				// Only the owner ID is used; the number after it is ignored, so an older URL of
				// the same owner gets that owner's current document.
				if (!Owner.TryGetDocument(ownerID(path, WebServer.DocumentUriStart), out var document)) return false;

				if (document.Headers != null)
				{
					foreach (var header in document.Headers)
					{
						response.AddHeader(header.Key, header.Value);
					}
				}
				SendText(response, document.Html, HttpStatusCode.OK, @"text/html");
				return true;
			}

			if (path.StartsWith(WebServer.LocalFileUriStart, StringComparison.OrdinalIgnoreCase))
			{
				// A file deleted after it was set makes this return false instead of failing in
				// ReadAllBytes.
				if (!Owner.TryGetLocalFile(ownerID(path, WebServer.LocalFileUriStart), out var filePath) || !File.Exists(filePath)) return false;

				var bytes = File.ReadAllBytes(filePath);
				response.Status = HttpStatusCode.OK;
				response.ContentType = MimeMapping.GetMimeMapping(filePath);
				response.ContentLength = bytes.Length;
				response.SendHeaders();
				response.SendBody(bytes, 0, bytes.Length);
				return true;
			}

			return false;
		}

		protected static void SendText(IHttpResponse response, string text, HttpStatusCode status, string contentType = @"text/plain")
		{
			var bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
			response.Status = status;
			response.ContentType = contentType + @"; charset=utf-8";
			response.ContentLength = bytes.Length;
			response.SendHeaders();
			response.SendBody(bytes, 0, bytes.Length);
		}

		private static string ownerID(string path, string start)
		{
			// For example, "/zps-document/7/12.html" gives "7"; with no further slash the whole
			// rest is the ID.
			var rest = path.Substring(start.Length);
			var slash = rest.IndexOf('/');
			return slash < 0 ? rest : rest.Substring(0, slash);
		}
	}
}
