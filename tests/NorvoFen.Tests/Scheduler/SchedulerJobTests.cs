/*
 * Runs build and publish as scheduler jobs in this process on a prepared SchedulerProject. Shared
 * static helpers do three things: build with the render engine, store a publishing server in the
 * project settings, and publish through the publish engine manager, which is given the site as one
 * argument. The tests check the built output, copying to a folder server, and clearing the publish
 * file operations so that a publish sends again. They also check publishing to the local FTP and
 * SFTP servers of the LocalServers collection.
 */
namespace NorvoFen.Tests.Scheduler
{
	using System;
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
	using NorvoFen.RuntimeBusinessLogic.Publishing;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using NorvoFen.Tests.Publishing;
	using Xunit;

	/// <summary>The scheduler's jobs as its BuildController runs them: build, then publish through the engine the project names.</summary>
	public class SchedulerJobTests
	{
		/// <summary>
		/// Builds the Website flavor; rebuild picks which auto-configuration prepares the
		/// parameters before the render engine processes them. The FTP tests below reuse this
		/// helper.
		/// </summary>
		internal static void build(SchedulerProject site, bool rebuild)
		{
			var info = new BuildParameterInfo(site.Project, new StoreInformation(OutputFlavor.Website), rebuild, null);
			if (rebuild) info.AutoConfigureForRebuild(null, ProgressGuiMode.Full | ProgressGuiMode.Visible);
			else info.AutoConfigureForBuild(null, ProgressGuiMode.Full | ProgressGuiMode.Visible);
			new RenderEngine(new RenderEngineContext { WebProject = site.Project }).Process(info);
		}

		internal static void publish(SchedulerProject site, bool republish)
		{
			// Publishes with the Webserver flavor; republish picks the other auto-configuration.
			var info = new PublishParameterInfo(site.Project, new StoreInformation(OutputFlavor.Webserver));
			if (republish) info.AutoConfigureForRepublish(ListFillMode.Full);
			else info.AutoConfigureForPublish(ListFillMode.Full);
			using (var pm = new PublishEngineManager(site.Project, null, site, null))
			{
				pm.Process(info);
			}
		}

		internal static void setServer(SchedulerProject site, WebPublishingServer server)
		{
			// Stored at once, so the build and publish that follow read the server from the
			// project's settings.
			site.Project.SettingsPublishing.PublishingServer = server;
			site.Project.SettingsPublishing.Store();
		}

		[Fact]
		public void BuildWritesThePagesWithTheirArticles()
		{
			using (var site = new SchedulerProject())
			{
				build(site, false);

				var index = File.ReadAllText(Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, "index.html"));
				Assert.Contains("<title>Home</title>", index);
				Assert.Contains("Hello <b>world</b>", index);
			}
		}

		[Fact]
		public void PublishCopiesTheBuiltSiteIntoTheFolderOfTheFileEngine()
		{
			using (var site = new SchedulerProject())
			{
				var server = Path.Combine(site.Folder, "server");
				setServer(site, new WebPublishingServer { Protocol = WebPublishingProtocolType.FileCopy, ServerFolder = server });

				build(site, false);
				publish(site, false);

				Assert.Contains("Hello <b>world</b>", File.ReadAllText(Path.Combine(server, "index.html")));
			}
		}

		/// <summary>The "-command clear-internal-lists" job: after it a publishing sends every file again.</summary>
		[Fact]
		public void ClearInternalListsMakesThePublishSendEverythingAgain()
		{
			using (var site = new SchedulerProject())
			{
				setServer(site, new WebPublishingServer { Protocol = WebPublishingProtocolType.FileCopy, ServerFolder = Path.Combine(site.Folder, "server") });
				build(site, false);
				publish(site, false);
				// Cleared so that only the second publish's files are counted.
				site.Published.Clear();

				using (var manager = new PublishFileOperationManager(site.Project, StoreInformation.All))
				{
					// Deleting the publish file operations of every flavor makes the next publish
					// send each file again, as the count below checks.
					manager.DeleteAll();
				}
				publish(site, false);

				// The start page and the sitemap.
				Assert.Equal(2, site.Published.Count);
			}
		}
	}

	/// <summary>The publish job against the local FTP server (tests/NorvoFen.Tests/Publishing/local-servers.sh).</summary>
	[Collection("LocalServers")]
	public class SchedulerFtpJobTests
	{
		/// <summary>
		/// Taking the fixture makes xUnit set up the shared local servers before these tests; the
		/// instance is not kept.
		/// </summary>
		public SchedulerFtpJobTests(LocalServers servers)
		{
		}

		[Fact]
		public void PublishSendsTheBuiltSiteToTheFtpServer()
		{
			using (var site = new SchedulerProject())
			{
				// A fresh GUID folder under the server user's home keeps runs apart. The sent file
				// is then read through the local file system, so the server's home has to be
				// reachable from this machine.
				var folder = LocalServers.HomeFolder + "/scheduler-" + Guid.NewGuid().ToString("N");
				SchedulerJobTests.setServer(site, LocalServers.FtpPublishingServer(folder));

				SchedulerJobTests.build(site, false);
				SchedulerJobTests.publish(site, false);

				var sent = Path.Combine(folder, "index.html");
				Assert.Contains("Hello <b>world</b>", File.ReadAllText(sent));
				// Deletes the folder holding index.html, which is the GUID folder made for this
				// run.
				Directory.Delete(Path.GetDirectoryName(sent), true);
			}
		}

		[Fact]
		public void PublishLogsInToTheSftpServerWithTheServersKeyFile()
		{
			using (var site = new SchedulerProject())
			{
				// The server's key file signs the login; the stored password is not the user's.
				var folder = LocalServers.HomeFolder + "/scheduler-" + Guid.NewGuid().ToString("N");
				var server = new WebPublishingServer
				{
					Protocol = WebPublishingProtocolType.Sftp, ServerName = LocalServers.Host, Port = LocalServers.SftpPort,
					UserName = LocalServers.UserName, Password = "wrong-password", ServerFolder = folder
				};
				server.SftpSshSettings.KeyFilePath = LocalServers.ClientKeyFilePath;
				SchedulerJobTests.setServer(site, server);

				SchedulerJobTests.build(site, false);
				SchedulerJobTests.publish(site, false);

				Assert.Contains("Hello <b>world</b>", File.ReadAllText(Path.Combine(folder, "index.html")));
				Directory.Delete(folder, true);
			}
		}
	}
}
