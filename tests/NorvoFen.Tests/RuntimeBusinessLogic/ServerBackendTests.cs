/*
 * Exercises the server backend through loopback calls. Each test starts a ServerBackendServer over
 * a temporary folder and builds caller information from its BaseUri. The test class is also the
 * calling executor, so every web call runs through a fresh WebClient. A second client of the
 * project is simulated by writing a fresh timestamp into the folder's "clients" subfolder. The
 * class is also the global folder environment, so projects created in the third test land under
 * the same temporary folder, which Dispose deletes whole.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Windows.Forms;
	using global::EltaTor.Tools.Storage;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
	using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
	using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
	using NorvoFen.Main.ServerBackend;
	using NorvoFen.Tests.MainProgram;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Helper;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.SatelliteServers;
	using ZetaLongPaths;
	using Xunit;

	/// <summary>Ping and notifications of two clients against the server backend stand-in on loopback.</summary>
	// The other-closer case sets up the skin and the host, which the dialog tests of this collection share.
	[Collection("Skin")]
	public sealed class ServerBackendTests : IDisposable, IServerBackendWebApiCallingExecutor, IGlobalFolderEnvironment
	{
		/// <summary>
		/// Each read builds a new manager rooted in the "user" subfolder of the temporary folder,
		/// so projects created through it are removed by Dispose along with everything else.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(Path.Combine(_folder, "user")));

		/// <summary>
		/// The GUID in "N" format makes the folder unique per instance, and xUnit creates a new
		/// instance for each test, so tests never share server files.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-backend-" + Guid.NewGuid().ToString("N"));

		public void DoCallServerBackendWebApi(ServerBackendWebApiCalleeDelegate del)
		{
			// The WebClient lives only for one delegate call and is disposed right after it, so
			// the delegate must not keep it.
			using (var client = new WebClient())
			{
				del(client);
			}
		}

		public void Dispose()
		{
			// The recursive delete runs only if a test actually created the folder.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void OtherClientIsAskedToCloseAndUploadWaitsForIt()
		{
			Directory.CreateDirectory(_folder);
			using (var server = new ServerBackendServer(_folder))
			{
				var information = new ServerBackendWebApiCallerInformation { WwwAddressWithProtocol = server.BaseUri.ToString(), ServerBackendWebApiCallingExecutor = this };
				var notify = new NotifyServerController(null, information);

				// Another client of the project pinged a moment ago.
				File.WriteAllText(Path.Combine(_folder, "clients", "other.txt"), DateTime.UtcNow.ToString("o"));
				var canUpload = notify.NotifyRaw("CanUpload", null);
				// The default of true makes the assertion fail if the answer lacks the "can" key
				// instead of passing by accident.
				Assert.False(canUpload.Value("can", true));
				Assert.Equal("other", canUpload.Value("clientInfo", string.Empty));

				// Asking the others to close leaves a request file "other.close" beside the other
				// client's ping file.
				notify.NotifyRaw("AskCloseOthers", null);
				Assert.True(File.Exists(Path.Combine(_folder, "clients", "other.close")));

				var answer = new PingServerController(null, information).Ping(new PingSendModel { Action = "Editing", Values = new[] { new PingPair { Name = "page", Value = "1" } } });
				// "None" means the server asks nothing of this client in reply to the ping.
				Assert.Equal("None", answer.Action);

				// An action name the server does not know comes back as a ServerBackendException
				// whose message names that action.
				var x = Assert.Throws<ServerBackendException>(() => new ServerBackendWebApiCaller(information).Call("Unknown", null));
				Assert.Contains("Unknown", x.Message);
			}
		}

		[Fact]
		public void AServerThatFailsWhileTheOtherClientIsAskedToCloseIsReportedAsFailure()
		{
			// The skin is initialised only once per process, with in-memory storage; the check
			// keeps a later test from initialising it again.
			if (ProducerSkinManager.Instance.CurrentSkin == null)
				ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
			StylesAndToolsTests.EnsureHost();
			Directory.CreateDirectory(_folder);
			using (new ThisThreadsLoop())
			using (var owner = new Form())
			{
				// Creating the owner's handle up front lets the closer show its message box owned
				// by this form.
				owner.CreateControl();
				// The same scenario runs for the upload and the download path, each with a new
				// server over the same folder.
				foreach (var upload in new[] { true, false })
				{
					// Another client of the project pinged a moment ago.
					var server = new ServerBackendServer(_folder);
					File.WriteAllText(Path.Combine(_folder, "clients", "other.txt"), DateTime.UtcNow.ToString("o"));
					var closer = new ServerBackendOtherCloser(new ServerBackendWebApiCallerInformation { WwwAddressWithProtocol = server.BaseUri.ToString(), ServerBackendWebApiCallingExecutor = this }, owner);

					// The user asks to close the other project; then the server can no longer be reached.
					EventHandler idle = null;
					// The handler waits for a visible message box, unsubscribes itself so it acts
					// only once, stops the server, then clicks Yes. The closer's next call to the
					// server therefore fails.
					idle = (s, e) =>
					{
						var box = Application.OpenForms.OfType<MyMessageBoxTemplateForm>().FirstOrDefault(f => f.Visible);
						if (box == null) return;
						Application.Idle -= idle;
						server.Dispose();
						StylesAndToolsTests.all<MySimpleButton>(box).Single(b => b.DialogResult == DialogResult.Yes).PerformClick();
					};
					Application.Idle += idle;

					// Both exclusive-access paths must turn the unreachable server into a
					// ServerBackendException rather than reporting success.
					var x = Assert.Throws<ServerBackendException>(() => upload ? closer.EnsureMyClientIsExclusiveForUpload(true) : closer.EnsureMyClientIsExclusiveForDownload());
					Assert.Contains("cannot be reached", x.Message);
				}
			}
		}

		[Fact]
		public void ProjectPutOnServerIsTakenWithItsDownloadCredentials()
		{
			// Only this subfolder is served, so the zipped project and its credentials file sit
			// side by side there.
			var backend = Path.Combine(_folder, "backend");
			Directory.CreateDirectory(backend);
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Team Site", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			System.IO.Compression.ZipFile.CreateFromDirectory(path.EffectiveDirectory.FullName, Path.Combine(backend, "project.zip"));
			// The credentials file holds key=value lines. The password and download token are
			// checked by the verify calls, and the project token and name come back from
			// verification.
			File.WriteAllLines(Path.Combine(backend, "download.txt"), new[] { "password=secret", "downloadToken=dl1", "projectToken=pt1", "projectName=Team Site" });

			using (var server = new ServerBackendServer(backend))
			{
				var controller = new GetNewProjectFromServerController(new ServerBackendWebApiCallerInformation { WwwAddressWithProtocol = server.BaseUri.ToString(), ServerBackendWebApiCallingExecutor = this, GlobalFolderEnvironment = this });
				// A wrong password with a valid download token must fail pre-verification; the
				// right one passes.
				Assert.False(controller.PreVerifyDownloadCredentials("wrong", "dl1", true).Success);
				Assert.True(controller.PreVerifyDownloadCredentials("secret", "dl1", true).Success);
				var verified = controller.VerifyDownloadCredentials("secret", "dl1", false, null);

				var result = controller.Get(verified.ProjectName, verified.ProjectToken, false, null);

				// The project created above under the same environment already uses the name "Team
				// Site", so the downloaded copy gets the numbered folder name.
				Assert.Equal("Team Site (2)", result.WebFolder.Name);
				var project = new WebProject(new WebProjectContext());
				project.Load(new ZlpFileOrDirectoryInfo(result.WebFolder));
				// The post-load action stores the project token in the loaded project's backend
				// settings, which the next line reads back.
				result.ActionToExecuteAfterProjectLoaded(project);
				Assert.Equal("pt1", new ServerBackendSettingsController(project, this).MyProjectToken);
				project.Close();
			}
		}
	}
}
