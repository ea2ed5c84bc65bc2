/*
 * Checks whether a web server runs PHP with what the website needs. Test writes the PHP script to
 * a temporary local folder, sends it through an engine the caller has opened, and downloads it
 * through the website's address. The answer goes to Parse, which fills a
 * WebServerAvailableCapabilities. Afterwards the script is removed from the server and the local
 * folder is deleted, whether the run succeeded, failed or was canceled.
 */
namespace NorvoFen.RuntimeBusinessLogic.Publishing.Requirements
{
	using System;
	using System.IO;
	using System.Net;
	using System.Text;
	using EltaTor.Common.IO;
	using EltaTor.Logging;
	using Newtonsoft.Json.Linq;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using SyvaZa.Runtime.Main;
	using SyvaZa.Runtime.Protocols.Base;

	/// <summary>
	/// Tests what the web server of a publishing server offers: places a small PHP script into the
	/// website's folder through the (open) publishing engine, fetches it through the website's
	/// address and reads what it reports; the script is removed again afterwards.
	/// </summary>
	public sealed class WebServerRequirementsTestController
	{
		/// <summary>
		/// Appears in the script's file name, in its probe file and in its JSON answer; Parse
		/// accepts an answer only when the answer's marker equals this value.
		/// </summary>
		internal const string ScriptMarker = @"zp-requirements-test";

		/// <summary>The script; it answers with one line of JSON.</summary>
		internal const string ScriptText =
			"<?php\n" +
			"header('Content-Type: application/json');\n" +
			"$probe = __DIR__ . '/" + ScriptMarker + "-' . uniqid() . '.tmp';\n" +
			"$writable = @file_put_contents($probe, 'x') !== false;\n" +
			"if ($writable) { @unlink($probe); }\n" +
			"echo json_encode(array('marker' => '" + ScriptMarker + "', 'phpVersion' => PHP_VERSION, " +
			"'extensions' => array_map('strtolower', get_loaded_extensions()), " +
			"'mail' => function_exists('mail'), 'writable' => $writable));\n";

		private readonly WebPublishingServer _server;
		private readonly IWwwAddressHolder _wwwAddressHolder;
		private readonly IWebRequestAbstractor _webRequestAbstractor;

		public WebServerRequirementsTestController(
			WebPublishingServer server,
			IWwwAddressHolder wwwAddressHolder,
			IWebRequestAbstractor webRequestAbstractor)
		{
			_server = server;
			_wwwAddressHolder = wwwAddressHolder;
			_webRequestAbstractor = webRequestAbstractor;
		}

		/// <summary>Runs the test; the engine must be open and write into <paramref name="serverFolder"/>.</summary>
		public WebServerAvailableCapabilities Test(string serverFolder, BasePublishingEngine publisher, Cancelable cancelable)
		{
			if (publisher == null) throw new ArgumentNullException(nameof(publisher));

			// A new GUID per run gives each script its own name, both locally and on the server.
			var fileName = ScriptMarker + @"-" + Guid.NewGuid().ToString(@"N") + @".php";
			var localFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(@"N"));
			Directory.CreateDirectory(localFolder);
			var localFilePath = Path.Combine(localFolder, fileName);
			// Written without a byte order mark, since PHP sends any bytes before "<?php" as
			// output, ahead of the header and the JSON.
			File.WriteAllText(localFilePath, ScriptText, new UTF8Encoding(false));
			var remoteFilePath = combineRemote(serverFolder, fileName);

			try
			{
				// Canceling throws here or after the send; the finally block still runs the
				// cleanup.
				cancelable?.CheckThrowCancel();

				var send = new SendFileInformation();
				send.Files.Add(new SingleSendFileInformation { LocalFilePath = localFilePath, RemoteFolderPath = serverFolder ?? string.Empty });
				publisher.SendFile(send);

				cancelable?.CheckThrowCancel();

				try
				{
					// Only a WebException becomes a FetchError result. A missing website address
					// makes makeUrl throw a PublishingException, which leaves the method after the
					// cleanup.
					return Parse(fetch(makeUrl(_wwwAddressHolder?.WwwAddress, fileName)));
				}
				catch (WebException x)
				{
					LogCentral.Current.LogWarn("Cannot fetch the requirements test script.", x);
					return new WebServerAvailableCapabilities { FetchError = x.Message };
				}
			}
			finally
			{
				// Failures while removing are only logged, so they never replace the result or an
				// exception already on its way out.
				try
				{
					var remove = new RemoveFileInformation();
					remove.RemoteFilePaths.Add(remoteFilePath);
					publisher.RemoveFile(remove);
				}
				catch (Exception x)
				{
					LogCentral.Current.LogWarn($"Cannot remove the requirements test script '{remoteFilePath}'.", x);
				}

				try
				{
					// Only an IOException is ignored here; any other exception still leaves the
					// method.
					Directory.Delete(localFolder, true);
				}
				catch (IOException)
				{
				}
			}
		}

		/// <summary>Reads the script's answer; anything else than its JSON means that PHP did not run it.</summary>
		public static WebServerAvailableCapabilities Parse(string response)
		{
			var result = new WebServerAvailableCapabilities();
			JObject json;
			try
			{
				// A null or empty answer, or anything that is not a JSON object (such as plain
				// text or an error page), gives a result with IsPhpAvailable false.
				json = JObject.Parse(response ?? string.Empty);
			}
			catch (Exception)
			{
				result.FetchError = @"Der Server hat das PHP-Testskript nicht ausgeführt.";
				return result;
			}

			// Valid JSON without the right marker is rejected in the same way.
			if ((string) json[@"marker"] != ScriptMarker)
			{
				result.FetchError = @"Der Server hat das PHP-Testskript nicht ausgeführt.";
				return result;
			}

			result.IsPhpAvailable = true;
			result.PhpVersion = (string) json[@"phpVersion"];
			if (json[@"extensions"] is JArray extensions)
			{
				foreach (var extension in extensions)
				{
					result.PhpExtensions.Add((string) extension);
				}
			}
			// A missing or null value counts as false.
			result.CanSendMail = (bool?) json[@"mail"] ?? false;
			result.IsFolderWritable = (bool?) json[@"writable"] ?? false;
			return result;
		}

		private string fetch(string url)
		{
			string result = null;
			void get()
			{
				using (var client = new WebClient())
				{
					client.Encoding = Encoding.UTF8;
					// The proxy is set only when the abstractor offers one; with an abstractor
					// present, the download runs inside DoProxyProtect.
					if (_webRequestAbstractor?.WebProxy != null)
					{
						client.Proxy = _webRequestAbstractor.WebProxy;
					}
					result = client.DownloadString(url);
				}
			}

			if (_webRequestAbstractor != null)
			{
				_webRequestAbstractor.DoProxyProtect(get);
			}
			else
			{
				get();
			}
			return result;
		}

		internal static string makeUrl(string wwwAddress, string fileName)
		{
			if (string.IsNullOrWhiteSpace(wwwAddress))
			{
				throw new PublishingException(@"Die Internetadresse der Website ist nicht eingetragen.");
			}

			var address = wwwAddress.Trim();
			if (!address.StartsWith(@"http://", StringComparison.OrdinalIgnoreCase) && !address.StartsWith(@"https://", StringComparison.OrdinalIgnoreCase))
			{
				address = @"http://" + address;
			}
			return address.TrimEnd('/') + @"/" + fileName;
		}

		private static string combineRemote(string folder, string fileName)
		{
			// With a null or empty folder, the file name alone is the remote path.
			return string.IsNullOrEmpty(folder) ? fileName : folder.TrimEnd('/', '\\') + @"/" + fileName;
		}
	}
}
