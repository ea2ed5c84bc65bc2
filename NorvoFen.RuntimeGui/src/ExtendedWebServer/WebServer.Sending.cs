namespace NorvoFen.RuntimeGui.ExtendedWebServer
{
	using System.Collections.Generic;
	using System.Net;
	using System.Text;
	using EltaTor.Logging;
	using HttpServer;

	public abstract partial class WebServer
	{
		/// <summary>Tells the browser not to keep the answer (the previews change all the time).</summary>
		public static void AddNeverCache(IHttpResponse response)
		{
			response.AddHeader(@"Cache-Control", @"no-cache, no-store, must-revalidate");
			response.AddHeader(@"Pragma", @"no-cache");
			response.AddHeader(@"Expires", @"0");
		}

		/// <summary>Adds the headers, if there are any.</summary>
		public static void CheckAddHeaders(IHttpResponse response, Dictionary<string, string> additionalHeaders)
		{
			if (additionalHeaders == null) return;
			foreach (var header in additionalHeaders)
			{
				response.AddHeader(header.Key, header.Value);
			}
		}

		/// <summary>The text as UTF-8 bytes, with the byte order mark in front (once, also for a text read with its mark).</summary>
		public static byte[] GetBytesWithBom(string text)
		{
			var preamble = Encoding.UTF8.GetPreamble();
			var body = Encoding.UTF8.GetBytes((text ?? string.Empty).TrimStart('\uFEFF'));
			var bytes = new byte[preamble.Length + body.Length];
			preamble.CopyTo(bytes, 0);
			body.CopyTo(bytes, preamble.Length);
			return bytes;
		}

		/// <summary>Answers that the file is not there.</summary>
		public static void Send404(string instanceName, IHttpResponse response, string filePath)
		{
			LogCentral.Current.Info($"[Web server {instanceName}] File '{filePath}' not found, sending 404.");
			SendStatusCode(HttpStatusCode.NotFound, @"Not Found", instanceName, response, null);
		}

		/// <summary>Answers with the status only.</summary>
		public static void SendStatusCode(HttpStatusCode statusCode, string statusDescription, string instanceName, IHttpResponse response, Dictionary<string, string> additionalHeaders)
		{
			response.Status = statusCode;
			response.Reason = statusDescription;
			AddNeverCache(response);
			CheckAddHeaders(response, additionalHeaders);
			response.ContentLength = 0;
			response.SendHeaders();
		}
	}
}
