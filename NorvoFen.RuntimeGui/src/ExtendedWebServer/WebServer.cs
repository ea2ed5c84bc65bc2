namespace NorvoFen.RuntimeGui.ExtendedWebServer
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Runtime.CompilerServices;
	using EltaTor.Logging;
	using HttpServer.HttpModules;
	using ZetaLongPaths;

	/// <summary>
	/// A small web server on this machine (127.0.0.1, a free port) for the program's own
	/// browsers. A derived server answers its URLs in the module it creates
	/// (<see cref="CreateModule"/>); HTML texts and local files handed to
	/// <see cref="SetDocumentText"/> and <see cref="SetLocalFile(object,string)"/> are served
	/// under URLs of their own.
	/// </summary>
	public abstract partial class WebServer
	{
		internal const string DocumentUriStart = @"/zps-document/";
		internal const string LocalFileUriStart = @"/zps-local-file/";

		private readonly object _lock = new object();
		private readonly ConditionalWeakTable<object, object> _ownerIDs = new ConditionalWeakTable<object, object>();
		private readonly Dictionary<string, ServedDocument> _documents = new Dictionary<string, ServedDocument>();
		private readonly Dictionary<string, string> _localFiles = new Dictionary<string, string>();
		private int _nextID;
		private global::HttpServer.HttpServer _server;

		protected WebServer(string instanceName)
		{
			InstanceName = instanceName;
		}

		public string InstanceName { get; }

		public int Port { get; private set; }

		public bool IsInitialized => _server != null;

		/// <summary>The server's root URL, ending with a slash; null before <see cref="Initialize"/>.</summary>
		public string CoreBaseFullAbsoluteUrl { get; private set; }

		/// <summary>The module that answers this server's requests.</summary>
		protected abstract HttpModule CreateModule();

		/// <summary>Starts the server on a free port of this machine; a started one keeps running.</summary>
		public void Initialize()
		{
			lock (_lock)
			{
				if (_server != null) return;

				Port = getFreePort();
				CoreBaseFullAbsoluteUrl = $"http://127.0.0.1:{Port}/";
				var server = new global::HttpServer.HttpServer();
				server.Add(CreateModule());
				server.Start(IPAddress.Loopback, Port);
				_server = server;
			}
		}

		public void Uninitialize()
		{
			lock (_lock)
			{
				if (_server == null) return;

				LogCentral.Current.Info($"[Web server {InstanceName}] Stopping.");
				_server.Stop();
				_server = null;
				CoreBaseFullAbsoluteUrl = null;
				_documents.Clear();
				_localFiles.Clear();
			}
		}

		/// <summary>
		/// Serves the HTML under a new URL and returns it. The document an owner set before is
		/// dropped, so each owner has one.
		/// </summary>
		public string SetDocumentText(object owner, string html, Dictionary<string, string> additionalHeaders = null)
		{
			lock (_lock)
			{
				var ownerID = getOwnerID(owner);
				_documents[ownerID] = new ServedDocument(++_nextID, html ?? string.Empty, additionalHeaders);
				return $"{CoreBaseFullAbsoluteUrl}{DocumentUriStart.TrimStart('/')}{ownerID}/{_nextID}.html";
			}
		}

		/// <summary>Serves a file of this machine and returns its URL.</summary>
		public string SetLocalFile(object owner, string filePath)
		{
			lock (_lock)
			{
				var ownerID = getOwnerID(owner);
				_localFiles[ownerID] = filePath;
				return $"{CoreBaseFullAbsoluteUrl}{LocalFileUriStart.TrimStart('/')}{ownerID}/{Uri.EscapeDataString(Path.GetFileName(filePath) ?? string.Empty)}";
			}
		}

		public string SetLocalFile(object owner, ZlpFileInfo filePath)
		{
			return SetLocalFile(owner, filePath.FullName);
		}

		/// <summary>
		/// The path with the first of the given starts that it begins with removed, without a
		/// leading slash.
		/// </summary>
		public static string RemoveUriStart(string[] starts, string uri)
		{
			foreach (var start in starts)
			{
				if (uri.StartsWith(start, StringComparison.OrdinalIgnoreCase))
				{
					uri = uri.Substring(start.Length);
					break;
				}
			}

			return uri.TrimStart('/');
		}

		/// <summary>
		/// The path without query and fragment; a folder (empty or ending with a slash) names its
		/// index.html.
		/// </summary>
		public static string CleanUriEnd(string uri)
		{
			var end = uri.IndexOfAny(new[] { '?', '#' });
			if (end >= 0) uri = uri.Substring(0, end);

			return uri.Length == 0 || uri.EndsWith("/") ? uri + @"index.html" : uri;
		}

		internal bool TryGetDocument(string ownerID, out ServedDocument document)
		{
			lock (_lock)
			{
				return _documents.TryGetValue(ownerID, out document);
			}
		}

		internal bool TryGetLocalFile(string ownerID, out string filePath)
		{
			lock (_lock)
			{
				return _localFiles.TryGetValue(ownerID, out filePath);
			}
		}

		private string getOwnerID(object owner)
		{
			if (owner == null) return (++_nextID).ToString();
			return (string)_ownerIDs.GetValue(owner, _ => (++_nextID).ToString());
		}

		private static int getFreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			try
			{
				return ((IPEndPoint)listener.LocalEndpoint).Port;
			}
			finally
			{
				listener.Stop();
			}
		}

		internal sealed class ServedDocument
		{
			public ServedDocument(int id, string html, Dictionary<string, string> headers)
			{
				ID = id;
				Html = html;
				Headers = headers;
			}

			public int ID { get; }

			public string Html { get; }

			public Dictionary<string, string> Headers { get; }
		}
	}
}
