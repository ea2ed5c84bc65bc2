using System;
using System.IO;
using EltaTor.Tools.Storage;
using NorvoFen.BackendServices;
using NorvoFen.Main.CheckUpdate;
using NorvoFen.Main.DynamicModules;
using NorvoFen.Main.WebAccess;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>
	/// The main program's internet checks and update check, their addresses set to the backend stand-in on this machine
	/// as the shipped producer-core.exe.config sets them. They run in an application domain of their own whose
	/// configuration lacks the test process's "simulateOffline" switch, as the program's does.
	/// </summary>
	public sealed class OnlineChecksTests : IDisposable
	{
		private readonly string _data = Path.Combine(Path.GetTempPath(), "online-checks-" + Guid.NewGuid().ToString("N"));
		private readonly AppDomain _program;

		public OnlineChecksTests()
		{
			Directory.CreateDirectory(_data);
			var config = Path.Combine(_data, "program.config");
			File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings /></configuration>");
			_program = AppDomain.CreateDomain("program", null, new AppDomainSetup
			{
				ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
				ConfigurationFile = config
			});
		}

		public void Dispose()
		{
			AppDomain.Unload(_program);
			if (Directory.Exists(_data)) Directory.Delete(_data, true);
		}

		/// <summary>Runs in the program's domain: the settings point at the backend, then the checks run.</summary>
		private static void check()
		{
			var domain = AppDomain.CurrentDomain;
			PersistanceHelper.Storage = new PersistentInMemoryPairStorage();
			foreach (var name in new[] { "connectionCheckUrl", "publicHttpCheckUrl", "makerHttpCheckUrl", "backendUrl" })
			{
				PersistanceHelper.SaveValue(name, domain.GetData("url"));
			}
			domain.SetData("online", InternetConnectionChecker.IsRalvenorWebServerAvailable(true, false));
			if ((bool)domain.GetData("online"))
			{
				var result = WebServiceManager.Current.CheckUpdateWS.IsUpdatePresent(new UpdatePresentCheckInformation { CurrentVersionStringToCheckAgainst = typeof(NorvoFen.Main.AppHost.MainHost).Assembly.GetName().Version.ToString() });
				domain.SetData("update", result.IsPresent ? result.NewVersionNumber : "up to date");
			}
		}

		/// <summary>Runs in the program's domain: the website import's call for the spider module, without a cancel object as the wizard makes it.</summary>
		private static void fetchSpider()
		{
			StylesAndToolsTests.EnsureHost();
			PersistanceHelper.SaveValue("backendUrl", AppDomain.CurrentDomain.GetData("url"));
			AppDomain.CurrentDomain.SetData("folder", DynamicModulesManager.CheckAndDownloadModule("htmlspider", null).FullName);
		}

		private (bool online, string update) runChecks(BackendServicesStandIn backend)
		{
			_program.SetData("url", backend.BaseUrl);
			_program.DoCallBack(check);
			return ((bool)_program.GetData("online"), (string)_program.GetData("update"));
		}

		[Fact]
		public void UpdateCheckIsOnlineWithTheBackendStandInAndOffersOnlyAVersionNewerThanTheProducts()
		{
			using (var backend = new BackendServicesStandIn(_data, 0, TimeSpan.FromMinutes(2)))
			{
				File.WriteAllText(Path.Combine(_data, "update.txt"), "NewVersionNumber=16.8.0.0\n");
				Assert.Equal((true, "16.8.0.0"), runChecks(backend));

				File.WriteAllText(Path.Combine(_data, "update.txt"), "NewVersionNumber=" + NorvoFen.AppVersion.AppVersionInfo.Version + "\n");
				Assert.Equal((true, "up to date"), runChecks(backend));

				backend.Dispose();
				Assert.False(runChecks(backend).online);
			}
		}

		[Fact]
		public void WebsiteImportGetsTheSpiderModuleFromTheBackendStandInWhenTheConfigNamesNoFolderForIt()
		{
			var module = Directory.CreateDirectory(Path.Combine(_data, "modules", "htmlspider")).FullName;
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "obrizo.exe"), Path.Combine(module, "obrizo.exe"));
			using (var backend = new BackendServicesStandIn(_data, 0, TimeSpan.FromMinutes(2)))
			{
				_program.SetData("url", backend.BaseUrl);
				_program.DoCallBack(fetchSpider);
				var folder = (string)_program.GetData("folder");
				Assert.True(File.Exists(Path.Combine(folder, "obrizo.exe")));
				Directory.Delete(folder, true);
			}
		}
	}
}
