/*
 * Fetches the public root address of a project's hosted website and stores it as the project's web
 * address. The request carries the hosting user's credentials, the client's version and the
 * desired subdomain, and the reply's "PublicRootUrl" pair is the address. Any failure is only
 * logged, so callers get no result or error either way.
 */
namespace NorvoFen.RuntimeBusinessLogic.Publishing.ProducerHosting
{
	using System;
	using System.Configuration;
	using System.Linq;
	using System.Threading;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using TordaLor.ClientRuntime.HostingCommunicationServiceReference;
	using ZetaAsync;

	/// <summary>
	/// Asks the hosting for the public address of the project's website (its root URL with the
	/// subdomain) and keeps it as the project's web address.
	/// </summary>
	public sealed class ProducerHostingServerInformationFetcher
	{
		private readonly WebProject _project;

		public ProducerHostingServerInformationFetcher(WebProject project)
		{
			_project = project ?? throw new ArgumentNullException(nameof(project));
		}

		public void FetchAsynchronously(AsynchronousMode mode, string desiredSubdomain)
		{
			// Synchronous runs on the caller's thread; every other mode queues the fetch on the
			// thread pool and returns at once.
			if (mode == AsynchronousMode.Synchronous)
			{
				fetch(desiredSubdomain);
			}
			else
			{
				ThreadPool.QueueUserWorkItem(_ => fetch(desiredSubdomain));
			}
		}

		private void fetch(string desiredSubdomain)
		{
			try
			{
				var settings = _project.SettingsPublishing.PublishingServer?.ProducerHostingSettings;
				// A project without producer hosting settings makes no request.
				if (settings == null) return;

				var service = new HostingCommunicationService { Url = PublishingEngineConfigFactory.ProducerHostingWebServiceUrl };
				if (settings.Proxy != null) service.Proxy = settings.Proxy;

				var result = service.GetServerInformation(new ServerInformationRequestInformation
				{
					ApiKey = ConfigurationManager.AppSettings[@"ProducerHostingApiKey"],
					ProducerUserEMailAddress = settings.UserName,
					ProducerUserPassword = settings.Password,
					ClientVersionNumber = typeof(ProducerHostingServerInformationFetcher).Assembly.GetName().Version.ToString(),
					ClientVersionDate = DateTime.Now,
					GenericParameters = new[] { new InfoPair { Name = @"DesiredSubdomain", Value = desiredSubdomain } }
				});

				var rootUrl = result?.GenericResults?.FirstOrDefault(p => p.Name == @"PublicRootUrl")?.Value;
				// An empty reply, or a project that is no longer loaded, leaves the settings
				// unchanged.
				if (!string.IsNullOrEmpty(rootUrl) && _project.IsLoaded)
				{
					_project.SettingsGeneral.WwwAddress = rootUrl;
					_project.SettingsGeneral.Store();
				}
			}
			catch (Exception x)
			{
				// Catching every exception keeps a failed call on a thread-pool thread from ending
				// the process.
				LogCentral.Current.LogWarn("Cannot fetch the hosting's information of the website.", x);
			}
		}
	}
}
