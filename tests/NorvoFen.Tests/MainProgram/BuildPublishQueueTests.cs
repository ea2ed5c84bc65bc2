/*
 * Exercises the main window's queue of background builds and publishes against a new project, with
 * a unique name, that each test instance creates and loads into the host's single shared project.
 * Dispose closes that project and deletes its folder. The window tests set a
 * MainApplicationContext into the host through a non-public setter and give it a MainForm whose
 * handle exists. They then call Application.DoEvents every 50 ms until a condition holds or a
 * deadline passes, so that work handed to the UI thread runs. The other tests cover the lists
 * dialog's pages tab, how a performer forwards errors to its host, and which jobs the extended
 * build leaves to copy.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.BuildPublish.Extended;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.BuildPublish.UserInformation;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Project.Settings.InternalLists;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>The main window's queue of background builds and publishings, on a project the program's host has open.</summary>
	[Collection("Skin")]
	public sealed class BuildPublishQueueTests : IDisposable
	{
		private readonly WebProject _project;
		/// <summary>
		/// Kept for the whole test instance and disposed last in Dispose, after the project is
		/// closed and its folder deleted.
		/// </summary>
		private readonly ThisThreadsLoop _loop = new ThisThreadsLoop();

		public BuildPublishQueueTests()
		{
			// The host must exist before MainHost.Instance is used below.
			StylesAndToolsTests.EnsureHost();
			// A GUID in "N" format (32 hex digits, no hyphens) keeps each test's site name and
			// folder apart from every other test's.
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Site " + Guid.NewGuid().ToString("N"), GlobalFolderEnvironment = MainHost.Instance })
				.ProjectFileOrFolderPath;
			// This is the host's own project object, not a new one, so the main window code under
			// test sees the loaded site.
			_project = MainHost.Instance.Project;
			_project.Load(path);
		}

		public void Dispose()
		{
			// The folder is read before Close and deleted recursively afterwards, and only if it
			// still exists.
			var folder = _project.BaseFolderPath.FullName;
			_project.Close();
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
			_loop.Dispose();
		}

		[Fact]
		public void AQueuedBuildRunsItsCallersActionsOnceEachOnTheUIThreadAndAfterThePagesFileIsWritten()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			// Only the page file's path is kept, to check later that the file was written before
			// the after-callback ran; the URL is discarded.
			BuildPublishCentral.MakePagePreviewUrl(out var filePath, out _, page);
			// A concurrent queue, because the callbacks record on which thread they ran and could
			// come from any thread.
			var calls = new ConcurrentQueue<string>();

			// As the preview has its page built through the main window's queue: an alert before, the page's file shown after (both touch forms).
			var context = new MainApplicationContext();
			// The ApplicationContext setter is not public, so it is reached through reflection
			// with GetSetMethod(true).
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
			var uiThread = Thread.CurrentThread.ManagedThreadId;
			using (var form = new MainForm())
			{
				var queue = new BuildPublishUIController();
				// Installs the queue into the form so that work queued through the main window
				// goes to this controller.
				typeof(MainForm).GetProperty(nameof(MainForm.BuildPublishUIController)).SetValue(form, queue);
				context.MainForm = form;
				// The main window is shown: its handle exists, so work can be handed to its thread.
				Assert.NotEqual(IntPtr.Zero, form.Handle);
				BuildPublishCentralImplementation.GeneratePage(page, new StoreInformation(OutputFlavor.Preview), false,
					() => calls.Enqueue("before on UI " + (Thread.CurrentThread.ManagedThreadId == uiThread)),
					info => calls.Enqueue("after on UI " + (Thread.CurrentThread.ManagedThreadId == uiThread) + ", file written " + File.Exists(filePath)));
				// Pumps for up to 60 s and stops once the queue is idle and both callbacks have
				// been recorded (Count > 1).
				for (var until = DateTime.Now.AddSeconds(60); !(queue.IsIdle && calls.Count > 1) && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
				// One more second of pumping, so that a duplicate callback would still arrive and
				// fail the exact equality below.
				for (var until = DateTime.Now.AddSeconds(1); DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
				// Detached before the form is disposed at the end of the using block.
				context.MainForm = null;
			}

			// Checks both the order and that there are exactly two entries: each action once, each
			// on the UI thread, with the file already present for the second.
			Assert.Equal(new[] { "before on UI True", "after on UI True, file written True" }, calls);
		}

		[Fact]
		public void AFailedOperationShowsTheErrorDialogWhoseButtonOpensTheProtocolWindow()
		{
			// As a publish to a server that refuses ends: its performer reports the error to the main window's queue.
			var context = new MainApplicationContext();
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
			// Stays null until the timer has handled the dialog, which also ends the wait loop
			// below.
			string message = null;
			var protocolShown = false;
			using (var form = new MainForm())
			using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
			{
				// The queue is only constructed here, not set on the form; the error is handed to
				// it directly through the host interface.
				var queue = new BuildPublishUIController();
				context.MainForm = form;
				Assert.NotEqual(IntPtr.Zero, form.Handle);
				// The error dialog is modal: the user reads it, clicks "Protokoll anzeigen", then OK.
				timer.Tick += (s, e) =>
				{
					// Polls every 100 ms on the UI thread. This keeps working while the modal
					// dialog's own loop runs, and it does nothing until the dialog is open.
					var dialog = Application.OpenForms.OfType<BuildErrorForm>().FirstOrDefault();
					if (dialog == null) return;
					// Stopped first so the dialog is handled once.
					timer.Stop();
					// Single throws unless the dialog holds exactly one label.
					message = StylesAndToolsTests.all<Label>(dialog).Single().Text;
					StylesAndToolsTests.all<Button>(dialog).Single(b => b.Text == "Protokoll anzeigen").PerformClick();
					// Checked before OK closes the dialog, so the log window must already be
					// visible after the button click.
					protocolShown = Application.OpenForms.OfType<BackgroundBuildPublishLogForm>().Any(f => f.Visible);
					StylesAndToolsTests.all<Button>(dialog).Single(b => b.DialogResult == DialogResult.OK).PerformClick();
				};
				timer.Start();
				((INonVisualBuildPublishPerformerHost)queue).NotifyError(new Exception("Failed to login: Connection refused."));
				for (var until = DateTime.Now.AddSeconds(30); message == null && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
				// ToList copies the list first, since disposing a form changes
				// Application.OpenForms during the loop.
				foreach (var protocol in Application.OpenForms.OfType<BackgroundBuildPublishLogForm>().ToList()) protocol.Dispose();
				context.MainForm = null;
			}

			Assert.Contains("Failed to login: Connection refused.", message);
			Assert.True(protocolShown);
		}

		[Fact]
		public void TheListsDialogsPagesTabListsThePagesThatWaitForABuildAndNotTheBuiltOnes()
		{
			var waiting = _project.PageManager.FactorNewPage();
			waiting.Name = "Neu";
			waiting.Store();
			var built = _project.PageManager.FactorNewPage();
			built.Name = "Fertig";
			built.Store();
			// The text of one page changed since the last build; the other was built after its last change.
			_project.PageManager.StorePageBuildState(waiting, PageBuildState.Dirty, StoreInformation.All);
			// Dirty versus Up2Date is the only difference between the two pages that the tab's
			// filter can act on.
			_project.PageManager.StorePageBuildState(built, PageBuildState.Up2Date, StoreInformation.All);

			// "Interne Listen und Warteschlangen", its pages tab.
			using (var control = new InternalListsAndQueuesPagesContentControl())
			{
				control.Initialize(null);
				control.InitiallyFillLists();
				// The grid is a private field, read by its name through the test helper.
				var grid = (DevExpress.XtraGrid.GridControl)StylesAndToolsTests.field(control, "pagesGridControl");
				// Each row's type exposes a Page property, read by reflection to collect the
				// listed page IDs.
				var listed = ((IEnumerable)grid.DataSource).Cast<object>().Select(row => ((WebPage)row.GetType().GetProperty("Page").GetValue(row)).ID).ToArray();
				Assert.Contains(waiting.ID, listed);
				Assert.DoesNotContain(built.ID, listed);
			}
		}

		[Fact]
		public void AnErrorAJobReportsReachesItsHostOnce()
		{
			// As a running build hands an error to its performer's exception handler.
			var host = new ErrorsHost();
			var performer = new NonVisualBuildPublishPerformer(host);
			((NorvoFen.RuntimeBusinessLogic.Gui.IExceptionHandler)performer).ShowException(new Exception("Der Datenträger ist voll."));

			// A single entry shows that the performer forwarded the error once and did not report
			// it twice.
			Assert.Equal(new[] { "Der Datenträger ist voll." }, host.Errors);
		}

		[Fact]
		public void UntickingAllImagesInTheExtendedBuildLeavesAChangedFileToCopy()
		{
			// A changed file waits in the build queue.
			var file = new RenderFileOperationJobInfo(_project)
			{
				OperationType = FileOperationType.CopyFileNonVersioned,
				OriginalType = FileOperationOriginalType.FileAsset,
				OriginalID = 1,
				RelativePath1 = "preise.pdf",
				RelativePath2 = "media/files/preise.pdf"
			};
			file.Store();

			// The extended build's list of files and images, its row "all images" unticked.
			var manager = new BuildJobDirtyInMemoryManager(true, new StoreInformation(OutputFlavor.Output));
			// Only image collection assets are excluded; the stored job is a file asset, so it
			// must stay in the copy list.
			manager.SetNotToCopyAllAssets(FileOperationOriginalType.ImageCollectionAsset);

			Assert.Contains(file.ID, manager.AllJobIDsToCopy);
			((IDisposable)manager).Dispose();
		}

		/// <summary>
		/// Records only error messages. Every other host member is a no-op or returns null, and a
		/// null error is recorded as a null entry.
		/// </summary>
		private sealed class ErrorsHost : INonVisualBuildPublishPerformerHost
		{
			public readonly ConcurrentQueue<string> Errors = new ConcurrentQueue<string>();
			public void NotifyError(Exception error) => Errors.Enqueue(error?.Message);
			public string ProgressText { set { } }
			public int ProgressValue { set { } }
			public int ProgressMaximum { get; set; }
			public int ProgressMinimum { get; set; }
			public bool WantLogAutoBreak { set { } }
			public void NotifyUploaded(long fileSize, TimeSpan duration) { }
			public void LogWarning(string text) { }
			public void Log(string text) { }
			public void Log(NorvoFen.CommonInterfaces.LogLevel level, string text) { }
			public void LogError(string text) { }
			public void LogError(NorvoFen.CommonInterfaces.LogLevel level, string text) { }
			public void LogWarning(NorvoFen.CommonInterfaces.LogLevel level, string text) { }
			public string GetPrevLogMessage() => null;
			public void WriteLogToFile() { }
			public void PerformUpdateUI() { }
			public void NotifyStarted() { }
			public void NotifySuccessfullyFinished(bool? isLast) { }
			public void NotifyUserCancelled(string reason) { }
		}
	}
}
