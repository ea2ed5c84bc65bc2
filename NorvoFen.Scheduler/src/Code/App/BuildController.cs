/*
 * Lets the render and publish engines run without a window. It implements their GUI, progress,
 * logging and publish-event callbacks as console output, LogCentral calls or empty bodies. It also
 * offers four entry points that build SchedulerHost.Current.WebProject and optionally publish it.
 * Builds use the Final output flavor with ProgressGuiMode.NoGui and give the RenderEngine the
 * host, the project and this instance twice. Publishing uses the Static flavor and a
 * PublishEngineManager built the same way. Everything is read from SchedulerHost.Current, so it
 * must be assigned before any entry point runs.
 */
using System;
using EltaTor.Logging;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBase.Logging;
using NorvoFen.RuntimeBusinessLogic.BuildPublish;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Rendering;
using NorvoFen.RuntimeBusinessLogic.Rendering.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.Scheduler.Code.AppHost;

namespace NorvoFen.Scheduler.Code.App
{
    /// <summary>
    /// Holds no fields; each entry point reads the host and its project anew.
    /// </summary>
    internal class BuildController : IRenderGui, IProgressLogTarget, ILogTarget, ILogTargetSimple, IGuiServices, IPublishEvents
    {
        IExceptionHandler IGuiServices.ExceptionHandler => null;

        void IGuiServices.CheckAsyncStopProcessing()
        {
        }

        void IPublishEvents.OnPublishing(PublishingEventArgs args)
        {
        }

        void IPublishEvents.OnPublished(PublishedEventArgs args)
        {
        }

        /// <summary>
        /// The string-only ILogTargetSimple members and the level-taking ILogTarget ones behave
        /// alike: the central logger gets the raw text, and the console copy gets an ERROR: or
        /// WARN: prefix for errors and warnings.
        /// </summary>
        void ILogTargetSimple.Log(string text)
        {
            LogCentral.Current.LogInfo(text);
            Console.WriteLine(text);
        }

        void ILogTargetSimple.LogError(string text)
        {
            LogCentral.Current.LogError(text);
            Console.WriteLine("ERROR: " + text);
        }

        void ILogTargetSimple.LogWarning(string text)
        {
            LogCentral.Current.LogWarn(text);
            Console.WriteLine("WARN: " + text);
        }

        void ILogTarget.Log(LogLevel level, string text)
        {
            LogCentral.Current.LogInfo(text);
            Console.WriteLine(text);
        }

        void ILogTarget.LogError(LogLevel level, string text)
        {
            LogCentral.Current.LogError(text);
            Console.WriteLine("ERROR: " + text);
        }

        void ILogTarget.LogWarning(LogLevel level, string text)
        {
            LogCentral.Current.LogWarn(text);
            Console.WriteLine("WARN: " + text);
        }

        void ILogTarget.WriteLogToFile()
        {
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
            LogCentral.Current.LogInfo(text);
            Console.WriteLine(text);
        }

        void IProgressLogTarget.SetCompleteProgressText(string text)
        {
            LogCentral.Current.LogInfo(text);
            Console.WriteLine(text);
        }

        /// <summary>
        /// Returns no user and drops any assigned one.
        /// </summary>
        IProgressLogTargetUser IProgressLogTarget.User
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        /// <summary>
        /// Page counts from the engine are discarded.
        /// </summary>
        int IRenderGui.PageCount
        {
            set
            {
            }
        }

        void IRenderGui.IncPage()
        {
        }

        public void BuildWebsiteSimple()
        {
            // Incremental and full builds share these arguments and differ only in
            // AutoConfigureForBuild versus AutoConfigureForRebuild.
            var arguments = new SchedulerBuildParameterInfo(SchedulerHost.Current.WebProject, new StoreInformation(OutputFlavor.Final));
            arguments.AutoConfigureForBuild(ProgressGuiMode.NoGui);

            // A new engine for each call; this instance is passed for two of its parameters, so
            // the engine can reach the logging and GUI members above.
            var engine = new RenderEngine(SchedulerHost.Current, SchedulerHost.Current.WebProject, this, this);
            engine.Process(arguments);
        }

        public void BuildWebsiteComplete()
        {
            var arguments = new SchedulerBuildParameterInfo(SchedulerHost.Current.WebProject, new StoreInformation(OutputFlavor.Final));
            arguments.AutoConfigureForRebuild(ProgressGuiMode.NoGui);

            var engine = new RenderEngine(SchedulerHost.Current, SchedulerHost.Current.WebProject, this, this);
            engine.Process(arguments);
        }

        public void BuildAndPublishWebsiteSimple()
        {
            var buildArguments = new SchedulerBuildParameterInfo(SchedulerHost.Current.WebProject, new StoreInformation(OutputFlavor.Final));
            buildArguments.AutoConfigureForBuild(ProgressGuiMode.NoGui);

            var engine = new RenderEngine(SchedulerHost.Current, SchedulerHost.Current.WebProject, this, this);
            // Publishing starts only after Process returns, so an exception from the build skips
            // it.
            engine.Process(buildArguments);

            //// Publishing

            var publishArguments = new PublishParameterInfo(SchedulerHost.Current.WebProject, new StoreInformation(OutputFlavor.Static));
            publishArguments.AutoConfigureForPublish(ListFillMode.FullList);

            // Disposed when publishing ends, also if Process throws; it receives the host, the
            // project and this instance twice.
            using (var publishEngine = new PublishEngineManager(SchedulerHost.Current, SchedulerHost.Current.WebProject, this, this))
            {
                publishEngine.Process(publishArguments);
            }
        }

        public void BuildAndPublishWebsiteComplete()
        {
            var buildArguments = new SchedulerBuildParameterInfo(SchedulerHost.Current.WebProject, new StoreInformation(OutputFlavor.Final));
            buildArguments.AutoConfigureForRebuild(ProgressGuiMode.NoGui);

            var engine = new RenderEngine(SchedulerHost.Current, SchedulerHost.Current.WebProject, this, this);
            engine.Process(buildArguments);

            //// Publishing

            var publishArguments = new PublishParameterInfo(SchedulerHost.Current.WebProject, new StoreInformation(OutputFlavor.Static));
            // Republish pairs with the rebuild above, as the simple variant pairs Publish with
            // Build.
            publishArguments.AutoConfigureForRepublish(ListFillMode.FullList);

            using (var publishEngine = new PublishEngineManager(SchedulerHost.Current, SchedulerHost.Current.WebProject, this, this))
            {
                publishEngine.Process(publishArguments);
            }
        }
    }
}
