/*
 * Tests a configured publishing server end to end. Test clears the last result, runs doTest and
 * turns any exception into FailedError and a false return. doTest opens the engine under a watcher
 * that can break off a hanging connect, uploads a uniquely named text file, can fetch it back
 * through the website address to compare its text, then removes the remote and local copies. When
 * asked for and supported, the web server requirements test then runs on the same open engine
 * before it is closed. Cancellation is checked between steps and also fires while the host is
 * exiting.
 */
namespace NorvoFen.RuntimeBusinessLogic.Publishing.Testing
{
	using System;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	using EltaTor.Common.IO;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBase.AppHost;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Requirements;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using SyvaZa.Runtime.Main;
	using SyvaZa.Runtime.Protocols.Base;

	/// <summary>
	/// Tests a publishing server as the wizard configured it: connects, sends a small test file into
	/// the server's folder and removes it again; optionally fetches the file through the website's
	/// address and tests the web server's abilities. A failure is kept in <see cref="FailedError"/>.
	/// </summary>
	public sealed class ConnectionTestController
	{
		private readonly RuntimeBaseHost _host;
		private readonly WebPublishingServer _server;
		private readonly IWwwAddressHolder _wwwAddressHolder;
		private readonly IWebRequestAbstractor _webRequestAbstractor;

		public ConnectionTestController(
			RuntimeBaseHost host,
			WebPublishingServer server,
			IWwwAddressHolder wwwAddressHolder,
			IWebRequestAbstractor webRequestAbstractor)
		{
			_host = host;
			_server = server ?? throw new ArgumentNullException(nameof(server));
			_wwwAddressHolder = wwwAddressHolder;
			_webRequestAbstractor = webRequestAbstractor;
		}

		/// <summary>Why the last test failed; null when it succeeded.</summary>
		public Exception FailedError { get; private set; }

		/// <summary>What the web server offers; set when the last test checked it.</summary>
		public WebServerAvailableCapabilities Capabilities { get; private set; }

		/// <returns>Whether the test succeeded.</returns>
		public bool Test(Cancelable cancelable, bool checkWwwAddress, bool checkServerRequirements)
		{
			// Cleared first so a failed run never shows the previous run's error or capabilities.
			FailedError = null;
			Capabilities = null;
			try
			{
				doTest(cancelable, checkWwwAddress, checkServerRequirements);
				return true;
			}
			catch (Exception x)
			{
				LogCentral.Current.LogWarn("The publishing connection test failed.", x);
				FailedError = x;
				return false;
			}
		}

		private void doTest(Cancelable cancelable, bool checkWwwAddress, bool checkServerRequirements)
		{
			var factory = new PublishingEngineConfigFactory(_server, _wwwAddressHolder);
			using (var engine = factory.GetConfiguredPublishingEngine())
			{
				checkCancel(cancelable);
				open(engine, cancelable);
				try
				{
					checkCancel(cancelable);

					var content = "Connection test file." + Environment.NewLine + DateTime.Now.ToString("u");
					// A fresh GUID name keeps the test file from clashing with existing files on
					// the server or with another test run.
					var fileName = "publish-test-" + Guid.NewGuid().ToString("N") + ".txt";
					// A private temp folder lets the local file carry exactly the remote name; the
					// finally below deletes it with its contents.
					var localFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
					Directory.CreateDirectory(localFolder);
					var localFilePath = Path.Combine(localFolder, fileName);
					File.WriteAllText(localFilePath, content, new UTF8Encoding(false));
					// Joins folder and name with a single slash for the removal, e.g. "htdocs/"
					// gives "htdocs/publish-test-….txt"; an empty or null folder leaves just the
					// name.
					var remoteFilePath = string.IsNullOrEmpty(_server.ServerFolder) ? fileName : _server.ServerFolder.TrimEnd('/', '\\') + "/" + fileName;
					try
					{
						var send = new SendFileInformation();
						send.Files.Add(new SingleSendFileInformation { LocalFilePath = localFilePath, RemoteFolderPath = _server.ServerFolder ?? string.Empty });
						engine.SendFile(send);

						checkCancel(cancelable);

						if (checkWwwAddress)
						{
							var url = WebServerRequirementsTestController.makeUrl(_wwwAddressHolder?.WwwAddress, fileName);
							var fetched = fetch(url);
							// Both sides are trimmed so an extra line break around the served text
							// still matches; a null download fails.
							if (fetched?.Trim() != content.Trim())
							{
								throw new PublishingException($"Die Testdatei wurde übertragen, aber die Internetadresse „{url}“ liefert sie nicht aus. Bitte prüfen Sie die Internetadresse und den Ordner auf dem Server.");
							}
						}
					}
					finally
					{
						// Runs even when the upload or fetch threw; a failed removal is only
						// logged, so it does not replace that exception.
						var remove = new RemoveFileInformation();
						remove.RemoteFilePaths.Add(remoteFilePath);
						try
						{
							engine.RemoveFile(remove);
						}
						catch (Exception x)
						{
							LogCentral.Current.LogWarn($"Cannot remove the test file '{remoteFilePath}'.", x);
						}
						Directory.Delete(localFolder, true);
					}

					// Runs after the test file is gone, reusing the still-open engine.
					if (checkServerRequirements && _server.CanCheckServerRequirements())
					{
						checkCancel(cancelable);
						Capabilities = new WebServerRequirementsTestController(_server, _wwwAddressHolder, _webRequestAbstractor)
							.Test(_server.ServerFolder, engine, cancelable);
					}
				}
				finally
				{
					engine.Close(new CloseInformation());
				}
			}
		}

		/// <summary>
		/// Opens the engine while another thread asks the cancelable; once it cancels, that thread
		/// closes the engine until the open has ended, which stops a connect that waits for the server.
		/// </summary>
		private void open(BasePublishingEngine engine, Cancelable cancelable)
		{
			using (var opened = new ManualResetEvent(false))
			{
				// The watcher sets this before it closes the engine, so the catch filter below can
				// tell a cancel from a real open failure.
				var cancelled = false;
				var watching = Task.Run(() =>
				{
					// Polls every 200 ms until the open ends; after a cancel, every later poll
					// closes the engine again.
					while (!opened.WaitOne(200))
					{
						if (!cancelled)
						{
							try
							{
								checkCancel(cancelable);
								continue;
							}
							catch (OperationCanceledException)
							{
								cancelled = true;
							}
						}
						engine.Close(new CloseInformation());
					}
				});
				try
				{
					engine.Open(new OpenInformation());
				}
				catch (Exception) when (cancelled)
				{
					throw new OperationCanceledException();
				}
				finally
				{
					// Set before waiting so the watcher loop ends before the event is disposed.
					opened.Set();
					watching.Wait();
				}
			}
		}

		private void checkCancel(Cancelable cancelable)
		{
			// Host exit cancels even when no cancelable is passed.
			if (_host != null && _host.IsExiting)
			{
				throw new OperationCanceledException();
			}
			cancelable?.CheckThrowCancel();
		}

		private string fetch(string url)
		{
			string result = null;
			void get()
			{
				using (var client = new WebClient())
				{
					client.Encoding = Encoding.UTF8;
					if (_webRequestAbstractor?.WebProxy != null)
					{
						client.Proxy = _webRequestAbstractor.WebProxy;
					}
					result = client.DownloadString(url);
				}
			}

			// The download runs inside the proxy guard; the local function hands its text out
			// through result.
			if (_webRequestAbstractor != null) _webRequestAbstractor.DoProxyProtect(get);
			else get();
			return result;
		}
	}
}
