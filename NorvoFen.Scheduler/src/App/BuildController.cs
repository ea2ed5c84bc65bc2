/*
 * Lets the render and publish engines run without a window. It implements their GUI, progress,
 * logging and publish-event callbacks as console output, LogCentral calls or empty bodies. It also
 * offers four entry points that build the website of SchedulerHost.Current.Project. Each entry
 * point creates build parameters, configures them for an incremental build or a full rebuild, and
 * runs a fresh RenderEngine whose context uses this instance as its Gui; the two publish variants
 * then run a PublishEngineManager on the same project. The class holds no state of its own and
 * reads everything from SchedulerHost.Current, which must be assigned before any entry point is
 * called.
 */
using System;
using System.Diagnostics;
using System.Linq;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeApp;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Logging;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.BuildPublish;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Preview;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental.FreewareVersionNotices;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.Scheduler.AppHost;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
using EltaTor.Common.IO;
using NorvoFen.RuntimeBusinessLogic.Rendering.InputOutputContexts;

namespace NorvoFen.Scheduler.App
{
	class BuildController :
		IRenderGui,
		IProgressLogTarget,
		ILogTarget,
		IGuiServices,
		IPublishEvents

	{
		IExceptionHandler IGuiServices.ExceptionHandler
		{
			// Returns no handler; CreateContext hands the engines the host as GuiServices, and the
			// host answers this property with itself.
			get { return null; }
		}

		void IGuiServices.CheckAsyncStopProcessing()
		{
		}

		void IPublishEvents.OnPublishing(PublishingEventArgs args)
		{
		}

		void IPublishEvents.OnPublished(PublishedEventArgs args)
		{
		}

		void IPublishEvents.NotifyUploaded(long fileSize, TimeSpan duration)
		{
		}

		/// <summary>
		/// Every log and progress callback writes twice: to the central logger, where the level
		/// comes from the Info, Error or Warn call, and to the console, where errors and warnings
		/// get an ERROR: or WARN: prefix instead.
		/// </summary>
		void ILogTarget.Log(string text)
		{
			EltaTor.Logging.LogCentral.Current.Info(text);
			System.Console.WriteLine(text);
		}

		void ILogTarget.LogError(string text)
		{
			EltaTor.Logging.LogCentral.Current.Error(text);
			System.Console.WriteLine("ERROR: " + text);
		}

		void ILogTarget.LogWarning(string text)
		{
			EltaTor.Logging.LogCentral.Current.Warn(text);
			System.Console.WriteLine("WARN: " + text);
		}

		void ILogTarget.Log(LogLevel level, string text)
		{
			EltaTor.Logging.LogCentral.Current.Info(text);
			System.Console.WriteLine(text);
		}

		void ILogTarget.LogError(LogLevel level, string text)
		{
			EltaTor.Logging.LogCentral.Current.Error(text);
			System.Console.WriteLine("ERROR: " + text);
		}

		void ILogTarget.LogWarning(LogLevel level, string text)
		{
			EltaTor.Logging.LogCentral.Current.Warn(text);
			System.Console.WriteLine("WARN: " + text);
		}

		void ILogTarget.WriteLogToFile()
		{
		}

		/// <summary>
		/// No message history is kept, so a caller asking for the previous message always gets
		/// null.
		/// </summary>
		string ILogTarget.GetPrevLogMessage(LogLevel level)
		{
			return null;
		}

		bool ILogTarget.AutoBreak
		{
			set
			{
			}
		}

		void IProgressLogTarget.CheckAsyncStopProcessing()
		{
		}

		void IProgressLogTarget.SetProgressText(string text)
		{
			EltaTor.Logging.LogCentral.Current.Info(text);
			System.Console.WriteLine(text);
		}

		void IProgressLogTarget.SetCompleteProgressText(string text)
		{
			EltaTor.Logging.LogCentral.Current.Info(text);
			System.Console.WriteLine(text);
		}

		/// <summary>
		/// No user can be attached here: the getter returns null and the setter discards the value.
		/// </summary>
		IProgressLogTargetUser IProgressLogTarget.User
		{
			get { return null; }

			set
			{
			}
		}

		void IRenderGui.NotifyUploaded(long fileSize, TimeSpan duration)
		{
		}

		int IRenderGui.PageCount
		{
			set
			{
			}
		}

		void IRenderGui.IncPage()
		{
		}

		/// <summary>
		/// No Cancelable object is offered from this side.
		/// </summary>
		public EltaTor.Common.IO.Cancelable Cancelable
		{
			get { return null; }
		}

		/// <summary>
		/// Builds a new context for each engine. The host singleton fills every environment slot it
		/// implements. Gui is this instance, so page counts, progress text and log lines reach the
		/// members above. The host's locator property creates a new locator bound to the current
		/// project on each read.
		/// </summary>
		RenderEngineContext CreateContext()
		{
			return new RenderEngineContext
			{
				GlobalFolderEnvironment = SchedulerHost.Current,
				CachingEnvironment = SchedulerHost.Current,
				PersistanceEnvironment = SchedulerHost.Current,
				Gui = this,
				GuiServices = SchedulerHost.Current,
				LayoutAndVariantLocator = SchedulerHost.Current.LayoutAndVariantLocator,
				PreviewOutputWebServerEnvironment = SchedulerHost.Current,
				FreewareVersionNotifyFetcher = SchedulerHost.Current,
				WebProject = SchedulerHost.Current.Project,
				ShopValidation = null,
			};
		}

		public void BuildWebsiteSimple()
		{
			// The two build modes differ only here and in the configure call: Simple passes false
			// and calls AutoConfigureForBuild, Complete passes true and calls
			// AutoConfigureForRebuild.
			var from = new SchedulerBuildParameterInfo(
				SchedulerHost.Current.Project,
				new StoreInformation(OutputFlavor.Website),
				false,
				SchedulerHost.Current.UseProfiler
			);

			from.AutoConfigureForBuild(
				SchedulerHost.Current,
				ProgressGuiMode.Full | ProgressGuiMode.Visible
			);

			var forBuilding = new RenderEngine(CreateContext());
			forBuilding.Process(from);
		}

		public void BuildWebsiteComplete()
		{
			var from = new SchedulerBuildParameterInfo(
				SchedulerHost.Current.Project,
				new StoreInformation(OutputFlavor.Website),
				true,
				SchedulerHost.Current.UseProfiler
			);

			from.AutoConfigureForRebuild(
				SchedulerHost.Current,
				ProgressGuiMode.Full | ProgressGuiMode.Visible
			);

			var forBuilding = new RenderEngine(CreateContext());
			forBuilding.Process(from);
		}

		public void BuildAndPublishWebsiteSimple()
		{
			var buildInfo = new SchedulerBuildParameterInfo(
				SchedulerHost.Current.Project,
				new StoreInformation(OutputFlavor.Website),
				false,
				SchedulerHost.Current.UseProfiler
			);

			buildInfo.AutoConfigureForBuild(
				SchedulerHost.Current,
				ProgressGuiMode.Full | ProgressGuiMode.Visible
			);

			var buildEngine = new RenderEngine(CreateContext());
			buildEngine.Process(buildInfo);

			// Publishing starts only after the build's Process returns, so an exception from the
			// build skips it; the publish uses the Webserver flavor, while the build used Website.
			var publishInfo = new PublishParameterInfo(
				SchedulerHost.Current.Project,
				new StoreInformation(OutputFlavor.Webserver)
			);

			publishInfo.AutoConfigureForPublish(ListFillMode.Full);

			// The manager gets this instance for two of its parameters and is disposed after
			// Process, also when Process throws.
			using (var pm = new PublishEngineManager(SchedulerHost.Current.Project, this, this, null))
			{
				pm.Process(publishInfo);
			}
		}

		public void BuildAndPublishWebsiteComplete()
		{
			var buildInfo = new SchedulerBuildParameterInfo(
				SchedulerHost.Current.Project,
				new StoreInformation(OutputFlavor.Website),
				true,
				SchedulerHost.Current.UseProfiler
			);

			buildInfo.AutoConfigureForRebuild(
				SchedulerHost.Current,
				ProgressGuiMode.Full | ProgressGuiMode.Visible
			);

			var buildEngine = new RenderEngine(CreateContext());
			buildEngine.Process(buildInfo);

			var publishInfo = new PublishParameterInfo(
				SchedulerHost.Current.Project,
				new StoreInformation(OutputFlavor.Webserver)
			);

			// AutoConfigureForRepublish pairs with the full rebuild above, as
			// AutoConfigureForPublish pairs with the incremental build in the simple variant.
			publishInfo.AutoConfigureForRepublish(ListFillMode.Full);

			using (var pm = new PublishEngineManager(SchedulerHost.Current.Project, this, this, null))
			{
				pm.Process(publishInfo);
			}
		}
	}
}
