/*
 * Tests GUI runtime pieces without a visible program. These are the long-progress runner, which
 * does its work inside its constructor and hands errors and cancels to the caller or to a
 * completion handler, and the exception helpers that decide whether and how an exception is shown.
 * Also covered are app-command URL parsing, clipboard HTML cut by byte offsets, and a loopback web
 * server serving text set on it. The nested-window test runs on its own STA thread with a message
 * loop, which Windows Forms timers and windows need.
 */
namespace NorvoFen.Tests.RuntimeGui
{
	using System;
	using System.ComponentModel;
	using System.Net;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using HttpServer.HttpModules;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeGui.ExtendedCefWebBrowser;
	using NorvoFen.RuntimeGui.ExtendedWebServer;
	using NorvoFen.RuntimeGui.MiscTools;
	using NorvoFen.RuntimeGui.Progress;
	using Xunit;

	public class RuntimeGuiTests
	{
		[Fact]
		public void LongProgressRunsTheWorkAndHandsOnItsOutcome()
		{
			// The work runs while the object is constructed; the caller reads its results after.
			var sum = 0;
			using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
			{
				Worker = (sender, e) =>
				{
					var worker = (BackgroundWorkerLongProgress)sender;
					for (var i = 1; i <= 10; i++)
					{
						// Checked on each round, so a cancel stops the loop between additions.
						worker.GetCancelable().CheckThrowCancel();
						sum += i;
					}
				}
			}))
			{
			}
			// One through ten add up to 55, read after the runner has been disposed.
			Assert.Equal(55, sum);

			// Without a completion handler an error of the work reaches the caller.
			Assert.Throws<InvalidOperationException>(() => new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
			{
				Worker = (sender, e) => throw new InvalidOperationException()
			}));

			// A cancelled job just ends, unless the caller wants the cancel exception.
			using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters { Worker = (sender, e) => throw new OperationCanceledException() }))
			{
			}
			Assert.Throws<OperationCanceledException>(() => new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
			{
				WantForwardCancelExceptions = true,
				Worker = (sender, e) => throw new OperationCanceledException()
			}));

			// With one, the handler gets it, also when the work runs directly.
			foreach (var asynchron in new[] { true, false })
			{
				// Reset in each pass, so a value left from the first pass cannot satisfy the
				// second.
				RunWorkerCompletedEventArgs completed = null;
				using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
				{
					CallAsynchronWithGui = asynchron,
					Worker = (sender, e) => throw new OperationCanceledException(),
					RunWorkerCompleted = (sender, e) => completed = e
				}))
				{
				}
				Assert.IsType<OperationCanceledException>(completed.Error);
			}
		}

		[Fact]
		public void AProgressWindowClosesWhenItsJobEndsUnderAnotherJobsWindow()
		{
			// A job started while another's progress window shows (a click, a timer) shows its own window over it; the
			// first one ends while the second window is open, and both windows close.
			var secondStarted = new ManualResetEvent(false);
			var firstEnded = new ManualResetEvent(false);
			// The timer starts the second job while the first job's window is showing. The events
			// let the first job end only once the second has started. The second job then sleeps
			// 300 ms past that, so the first ends under the second's window.
			var thread = new Thread(() =>
			{
				using (new ThisThreadsLoop())
				using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
				{
					timer.Tick += (sender, e) =>
					{
						timer.Stop();
						runWithWindow((s, a) =>
						{
							secondStarted.Set();
							// Ten-second waits keep a broken handover from blocking forever; the
							// join below fails the test after thirty.
							firstEnded.WaitOne(10000);
							Thread.Sleep(300);
						});
					};
					timer.Start();
					runWithWindow((s, a) =>
					{
						secondStarted.WaitOne(10000);
						firstEnded.Set();
					});
				}
			}) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(30000));
		}

		private static void runWithWindow(DoWorkEventHandler worker)
		{
			// A zero threshold lets the window show for a job of any length.
			new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters { Worker = worker, ShowIfWorksLongerThan = TimeSpan.Zero }).Dispose();
		}

		[Fact]
		public void ExceptionsTellHowTheyAreShown()
		{
			// The message box data sits on the inner exception, so the helpers have to look
			// through the outer wrapper.
			var wrapped = new Exception("outer", new MessageBoxException("Bitte zuerst speichern.", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, true));

			Assert.True(wrapped.IsMessageBoxPossible());
			wrapped.ExtractMessageBoxInfos(out var icon, out var buttons, out var message, out var mainFormIsOwner);
			Assert.Equal((MessageBoxIcon.Warning, MessageBoxButtons.OKCancel, "Bitte zuerst speichern.", true), (icon, buttons, message, mainFormIsOwner));

			Assert.False(new Exception("plain").IsMessageBoxPossible());
			// A missing layout, even wrapped, asks for a manual upgrade; a message box exception
			// does not.
			Assert.True(new Exception("upgrade", new LayoutNotFoundException(null, "Mein Layout")).MustUpgradeManually());
			Assert.False(wrapped.MustUpgradeManually());
		}

		[Fact]
		public void AppCommandUrlsGiveCommandAndParameters()
		{
			// Named query pairs are keyed by name; the value with no name is keyed "0" and comes
			// back percent-decoded.
			var args = new AppCommandEventArgs(new Uri("app:Preview?Cmd=CopyArticle&ID=7&Gr%C3%B6%C3%9Fe"));

			Assert.Equal("Preview", args.CommandName);
			Assert.Equal("CopyArticle", args.CommandParameters["Cmd"]);
			Assert.Equal("7", args.CommandParameters["ID"]);
			Assert.Equal("Größe", args.CommandParameters["0"]);
		}

		[Fact]
		public void ClipboardHtmlIsCutAtItsByteOffsets()
		{
			const string document = "<html><body>vor <!--StartFragment--><b>Grüße</b><!--EndFragment--> nach</body></html>";
			var header = "Version:0.9\r\nStartHTML:{0:D8}\r\nEndHTML:{1:D8}\r\nStartFragment:{2:D8}\r\nEndFragment:{3:D8}\r\n";
			// Formatting with zeros gives the header length, which is fixed because every offset
			// is padded to eight digits.
			var headerLength = string.Format(header, 0, 0, 0, 0).Length;
			// Offsets count UTF-8 bytes, not characters, so the two-byte ü and ß move the end
			// offset. The start offset points at <b>, past the StartFragment marker.
			int bytesUpTo(string marker) => headerLength + Encoding.UTF8.GetByteCount(document.Substring(0, document.IndexOf(marker, StringComparison.Ordinal)));
			var clipboard = string.Format(header, headerLength, headerLength + Encoding.UTF8.GetByteCount(document),
				bytesUpTo("<b>"), bytesUpTo("<!--EndFragment-->")) + document;

			Assert.Equal("<b>Grüße</b>", HtmlClipboardHelper.GetFragment(clipboard));
			Assert.Equal("vor <!--StartFragment--><b>Grüße</b><!--EndFragment--> nach", HtmlClipboardHelper.GetBody(clipboard));
		}

		[Fact]
		public void WebServerServesTheDocumentsSetOnIt()
		{
			var server = new TestWebServer();
			server.Initialize();
			try
			{
				var owner = new object();
				server.SetDocumentText(owner, "<p>alt</p>");
				// The second text for the same owner replaces the first, and the returned URL
				// serves the newer one.
				var url = server.SetDocumentText(owner, "<p>Vorschau</p>");
				Assert.StartsWith("http://127.0.0.1:", url);

				using (var client = new WebClient { Encoding = Encoding.UTF8 })
				{
					Assert.Equal("<p>Vorschau</p>", client.DownloadString(url));
					var notFound = Assert.Throws<WebException>(() => client.DownloadString(server.CoreBaseFullAbsoluteUrl + "nothing-here"));
					Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)notFound.Response).StatusCode);
				}
			}
			finally
			{
				server.Uninitialize();
			}

			// The prefix and query are stripped, and a path ending in a slash gets index.html.
			Assert.Equal("css/index.html", WebServer.CleanUriEnd(WebServer.RemoveUriStart(new[] { "/internal-preview" }, "/internal-preview/css/?v=2")));
		}

		private sealed class TestWebServer : WebServer
		{
			public TestWebServer()
				: base("Test")
			{
			}

			protected override HttpModule CreateModule() => new MyHttpModule(this);
		}
	}
}
