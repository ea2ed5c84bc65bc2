/*
 * Serves files to a preview browser from an HTTP server bound to the loopback address. Initialize
 * resolves two folders, the project's preview folder and a language-dependent _inline-editing
 * resource folder, and then starts the server on a randomly picked free port if none is running.
 * Each request reaches MyModule.Process, which maps the /files or /_inline-editing prefix onto one
 * of those folders, refuses paths that leave it, and hands the file to checkSendFilePath. Small
 * text files under /files are rewritten by PreviewHelper.RemoveUnwantedHtml; everything else is
 * streamed as stored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using HttpServer;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Code.WebServer
{
	public sealed class PreviewWebHttpServerCodePlex11Manager
	{
		const bool UseLastModifiedHeader = true;

		#region Private fields
		int _port;
		HttpServer.HttpServer _server;
		string _previewBaseFolderPath;
		string _inlineEditingBaseFolderPath;
		#endregion

		#region Server startup/shutdown

		/// <summary>
		/// The field is cleared before Stop is called, so it reads null even if Stop throws, and
		/// the next Initialize creates a fresh server on a newly chosen port.
		/// </summary>
		public void Uninitialize()
		{
			if (_server != null)
			{
				var server = _server;
				_server = null;
				server.Stop();
			}
		}

		/// <summary>
		/// The folder fields are set before the server starts because MyModule reads them through
		/// its owner on every request.
		/// </summary>
		public void Initialize(WebProject webProject)
		{
			_previewBaseFolderPath = PathHelper.SetBackSlashEnd(
				ProducerFileHelper.CheckCreateFolder(
					webProject.Settings.PreviewBaseFolder).FullName, true);

			_inlineEditingBaseFolderPath = PathHelper.Combine(
				MainHost.Current.LanguageDependentApplicationResourcesFolder.FullName,
                "_inline-editing\\");

			checkInitializeHttpServer();
		}

		public string BaseUrl
		{
			get
			{
				return string.Format("http://127.0.0.1:{0}/files", _port);
			}
		}

		public string InlineEditingBaseUrl
		{
			get
			{
				return "/_inline-editing";
			}
		}

		/// <summary>
		/// Runs only while no server exists, so a second Initialize for another project updates the
		/// folders but keeps the running server and its port.
		/// </summary>
		void checkInitializeHttpServer()
		{
			if (_server == null)
			{
				_port = getFreePort();
				_server = new HttpServer.HttpServer(new MyLogWriter());
				_server.Add(new MyModule(this));
				_server.Start(IPAddress.Loopback, _port);
				Trace.WriteLine(string.Format(
					"[Web server] Started local web server for URL '{0}'.",
					BaseUrl));
			}
		}

		#endregion

		#region Path resolution

		/// <summary>
		/// Sends one file, or a 404 when File.Exists is false, which includes the null that
		/// resolveUri returns for escaping paths. With allowTextEdit set and a content type
		/// containing "text", a file below 48 KB (49152 bytes) is read whole, decoded as UTF-8,
		/// passed through RemoveUnwantedHtml and sent with the re-encoded byte count, since the
		/// rewrite changes its size. Other files are streamed in 8192-byte chunks with their
		/// on-disk length; HEAD requests get headers only.
		/// </summary>
		static void checkSendFilePath(
			IHttpRequest request,
			IHttpResponse response,
			string filePath,
			bool allowTextEdit)
		{
			if (File.Exists(filePath))
			{
				string extension = Path.GetExtension(filePath);

				// Script-page extensions become "html" first so MimeHelper gives them an HTML
				// type; ".PHP", for example, becomes "html".
				extension = adjustExtensions(extension);

				response.ContentType = MimeHelper.MapFileExtensionToMimeType(extension);

				bool allowTextEdit2 = allowTextEdit &&
					response.ContentType.IndexOf("text", StringComparison.InvariantCultureIgnoreCase) >= 0;

				using (var stream = new FileStream(
					filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{

					if (!string.IsNullOrEmpty(request.Headers["if-Modified-Since"]))
					{
						if (DateTime.Parse(request.Headers["if-Modified-Since"]).CompareTo(
							File.GetLastWriteTime(filePath)) <= 0)
						{
							response.Status = HttpStatusCode.OK;
						}
					}

					addNeverCache(response);

					if (request.Method != "HEAD" &&
						response.Status != HttpStatusCode.NotModified)
					{
						Trace.WriteLine(string.Format(
							"[Web server] Sending file '{0}'.", filePath));

						long streamLength = stream.Length;

						if (allowTextEdit && allowTextEdit2 && streamLength < 48 * 1024)
						{
							var buf = new byte[streamLength];

							int c = stream.Read(buf, 0, buf.Length);

							if (c > 0)
							{
								string text = Encoding.UTF8.GetString(buf, 0, c);

								text = PreviewHelper.RemoveUnwantedHtml(text);
								
								var bufWithBom = getBytesWithBom(text);

								response.ContentLength = bufWithBom.Length;

								response.SendHeaders();

								response.SendBody(bufWithBom, 0, bufWithBom.Length);
							}
						}
						else
						{
							response.ContentLength = streamLength;

							response.SendHeaders();

							var buf = new byte[8192];

							int c = stream.Read(buf, 0, 8192);
							while (c > 0)
							{
								response.SendBody(buf, 0, c);
								c = stream.Read(buf, 0, 8192);
							}
						}

						Trace.WriteLine(string.Format(
							"[Web server] Sent file '{0}'.", filePath));
					}
					else
					{
						response.ContentLength = 0;
						response.SendHeaders();
						Trace.WriteLine("[Web server] Not sending.");
					}
				}
			}
			else
			{
				send404(response, filePath);
			}
		}

		private static byte[] getBytesWithBom(string text)
		{
			return Encoding.UTF8.GetBytes(text);
		}

		/// <summary>
		/// Lowercasing and dot-stripping only serve the comparison: unlisted extensions come back
		/// exactly as given, so ".PNG" stays ".PNG", and empty or null input is returned unchanged.
		/// </summary>
		private static string adjustExtensions(string extension)
		{
			if (string.IsNullOrEmpty(extension))
				return extension;

			string s = extension.TrimStart('.').ToLowerInvariant();
			switch (s)
			{
				case "html":
				case "php":
				case "asp":
				case "htm":
				case "cfm":
				case "cfml":
				case "aspx":
				case "php3":
				case "php4":
				case "php5":
				case "php6":
				case "phtml":
				case "phtm":
				case "shtml":
				case "shtm":
				case "pl":
                case "jsp":
                case "cgi":

					return "html";

				default:
					return extension;
			}
		}

		private static void addNeverCache(IHttpResponse response)
		{
			response.AddHeader(
				"Last-modified", new DateTime(2005, 1, 1).ToUniversalTime().ToString("r"));
			response.AddHeader(
				"Cache-Control", "no-store, no-cache, must-revalidate, post-check=0, pre-check=0");
			response.AddHeader("Pragma", "no-cache");
		}

		private static void send404(IHttpResponse response, string filePath)
		{
			response.Status = System.Net.HttpStatusCode.NotFound;
			response.SendHeaders();

			response.SendBody(
				Encoding.Default.GetBytes(
					string.Format(Resources.PreviewWebServerCodePlex11Manager_send404_File___0___was_not_found_, filePath)));
		}

		private static string removeUriStart(string uriStart, string uri)
		{
			if (uri.StartsWith(uriStart))
				return uri.Substring(uriStart.Length);
			return uri;
		}

		/// <summary>
		/// Drops everything from the first '?', so "a.html?x=1" gives "a.html".
		/// </summary>
		private static string cleanUriEnd(string uri)
		{
			int i = uri.IndexOf('?');
			if (i >= 0)
				return uri.Substring(0, i);
			return uri;
		}

		/// <summary>
		/// Returns the normalized full path only when it starts with the base folder plus a
		/// trailing backslash, else null. For base "C:\prev\", a path normalizing to
		/// "C:\prev\a.html" is returned, while one normalizing to "C:\x.html" gives null; the
		/// backslash also keeps a sibling such as "C:\prev2" from matching.
		/// </summary>
		private static string resolveUri(string baseFolderPath, string uri)
		{
			string basePath = Path.GetFullPath(baseFolderPath);
			if (!basePath.EndsWith("\\"))
				basePath += "\\";

			string filePath = Path.GetFullPath(
				PathHelper.Combine(baseFolderPath, uri.Replace('/', '\\')));

			if (!filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
				return null;

			return filePath;
		}

		#endregion

		#region Helper objects

		class MyLogWriter : ILogWriter
		{
			#region ILogWriter members

			static void traceLog(string type, string message)
			{
				System.Diagnostics.Trace.WriteLine(string.Format(
					"[Preview web server, {0}] {1}", type, message));
			}

			private static string formatLogMessage(string message)
			{
				return string.Format("[Preview web server] {0}", message);
			}

			public void Write(object source, LogPrio priority, string message)
			{
				traceLog(priority.ToString(), message);
				LogCentral.Current.LogTyped(mapLogType(priority),
					formatLogMessage(message));
			}

			/// <summary>
			/// Info and Trace both become Information; any value outside the listed members throws
			/// ArgumentOutOfRangeException.
			/// </summary>
			private static LogType mapLogType(LogPrio priority)
			{
				switch (priority)
				{
					case LogPrio.Debug:
						return LogType.LogInfoVerbose;
					case LogPrio.Error:
						return LogType.Error;
					case LogPrio.Fatal:
						return LogType.LogInfoVerbose2;
					case LogPrio.Info:
						return LogType.Information;
					case LogPrio.Trace:
						return LogType.Information;
					case LogPrio.Warning:
						return LogType.Warning;
					default:
						throw new ArgumentOutOfRangeException("priority");
				}
			}

			#endregion
		}

		class MyModule : HttpServer.HttpModules.HttpModule
		{
			readonly PreviewWebHttpServerCodePlex11Manager _owner;

			public MyModule(PreviewWebHttpServerCodePlex11Manager owner)
			{
				_owner = owner;
			}

			#region HttpModule members

			/// <summary>
			/// Returning true marks the request as handled. Only /files allows HTML rewriting.
			/// /favicon.ico returns false and is left unhandled here, and any other path is logged
			/// as an error and throws.
			/// </summary>
			public override bool Process(IHttpRequest request, IHttpResponse response, HttpServer.Sessions.IHttpSession session)
			{
				string uriPath = request.Uri.AbsolutePath;

				if (uriPath.StartsWith("/files"))
				{
					string filePath = resolveUri(_owner._previewBaseFolderPath,
						cleanUriEnd(removeUriStart("/files", uriPath)));

					checkSendFilePath(request, response, filePath, true);

					return true;
				}
				else
					if (uriPath.StartsWith("/_inline-editing"))
					{
						string filePath = resolveUri(_owner._inlineEditingBaseFolderPath,
							cleanUriEnd(removeUriStart("/_inline-editing", uriPath)));

						checkSendFilePath(request, response, filePath, false);

						return true;
					}
					else
						if (uriPath.StartsWith("/favicon.ico"))
						{
							return false;
						}
						else
						{
							string message = string.Format(Resources.MyModule_Process_Unexpected_URL___0___requested_, request.Uri);
							LogCentral.Current.LogError(message);
							throw new Exception(message);
						}
			}

			#endregion
		}
		#endregion

		#region Port helper

		/// <summary>
		/// Tries up to 10 random ports from 9000 to 14999 (Random.Next excludes the upper bound)
		/// and throws if none is free. Seeding from a new Guid's hash gives instances created at
		/// the same moment different sequences.
		/// </summary>
		static int getFreePort()
		{
			var r = new Random(Guid.NewGuid().GetHashCode());

			for (int i = 0; i < 10; i++)
			{
				int port = r.Next(9000, 15000);

				if (isPortFree(port))
					return port;
			}

			throw new Exception(Resources.SR_PreviewWebServerManager_getFreePort_Unable_to_acquire_a_free_port);
		}

		/// <summary>
		/// A port counts as taken when any active TCP connection uses it as its local port or any
		/// TCP listener is bound to it.
		/// </summary>
		private static bool isPortFree(int port)
		{
			IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
			TcpConnectionInformation[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();

			foreach (var item in tcpConnInfoArray)
			{
				if (item.LocalEndPoint.Port == port)
					return false;
			}

			foreach (var endPoint in ipGlobalProperties.GetActiveTcpListeners())
			{
				if (endPoint.Port == port)
					return false;
			}

			return true;
		}
		#endregion
	}
}
