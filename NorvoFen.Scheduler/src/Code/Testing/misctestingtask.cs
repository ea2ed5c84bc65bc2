/*
 * Scheduler task under the "misc-testing" command that loads a fixed test web project and
 * constructs a render engine for it, passing itself as both GUI and log target. It implements the
 * rendering GUI and logging interfaces by forwarding messages to LogCentral at info, warning or
 * error level. Progress counters, log-file writes and async-stop checks do nothing, and service
 * lookups return null. Process ignores its argument and runs doProcess, which calls the empty
 * layout-scripting test and then renderTestProject.
 */
using Zeta.EnterpriseLibrary.Tools.Tasks;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Common.IO;
using NorvoFen.RuntimeBusinessLogic.Scripting;
using NorvoFen.RuntimeBusinessLogic.Rendering.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.Scheduler.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Sitemap.Xml;
using NorvoFen.RuntimeBusinessLogic.Rendering.Sitemap.Txt;
using NorvoFen.RuntimeBusinessLogic.Webbing.Content.Md;
using NorvoFen.RuntimeBusinessLogic.Webbing.Content.Md.Post;
using NorvoFen.RuntimeBusinessLogic.Webbing.Content.Md.Page;
using NorvoFen.RuntimeBusinessLogic.Webbing.References;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Scheduler.Code.Testing
{
	public class MiscTestingTask : TaskBase, IRenderGui
	{
		public MiscTestingTask ()
		{
		}

		/// <summary>
		/// The only command this task exposes; Command and Commands both return this same instance.
		/// </summary>
		private readonly TaskCommand _command = new TaskCommand (
			"misc-testing",
			"Miscellaneous testing routines.");

		/// <summary>
		/// The command argument is not examined, so any command routed here runs the same routine.
		/// </summary>
		public override void Process (TaskCommand command)
		{
			doProcess ();
		}

		public override bool IsActive {
			get { return true; }
		}

		public override bool IsDefaultTask {
			get { return false; }
		}

		public override TaskCommand Command {
			get { return _command; }
		}

		public override TaskCommand[] Commands {
			get { return new TaskCommand[] { Command }; }
		}

		void NorvoFen.CommonInterfaces.ILogTargetSimple.Log (string text)
		{
			LogCentral.Current.LogInfo (text);
		}

		void NorvoFen.CommonInterfaces.ILogTargetSimple.LogError (string text)
		{
			LogCentral.Current.LogError (text);
		}

		void NorvoFen.CommonInterfaces.ILogTargetSimple.LogWarning (string text)
		{
			LogCentral.Current.LogWarn (text);
		}

		/// <summary>
		/// The level argument is ignored in these three members, and only the method called picks
		/// the severity, so Log with an error level is still written as info.
		/// </summary>
		void NorvoFen.CommonInterfaces.ILogTarget.Log (NorvoFen.CommonInterfaces.LogLevel level, string text)
		{
			LogCentral.Current.LogInfo (text);
		}

		void NorvoFen.CommonInterfaces.ILogTarget.LogError (NorvoFen.CommonInterfaces.LogLevel level, string text)
		{
			LogCentral.Current.LogError (text);
		}

		void NorvoFen.CommonInterfaces.ILogTarget.LogWarning (NorvoFen.CommonInterfaces.LogLevel level, string text)
		{
			LogCentral.Current.LogWarn (text);
		}

		void NorvoFen.CommonInterfaces.ILogTarget.WriteLogToFile ()
		{
		}

		bool NorvoFen.CommonInterfaces.ILogTarget.AutoBreak {
			set { }
		}

		public void AlertWarning (string text)
		{
			LogCentral.Current.LogWarn (text);
		}

		/// <summary>
		/// Returns null, so callers get no exception handler or message box provider from this
		/// task.
		/// </summary>
		IExceptionHandler IGuiServices.ExceptionHandler {
			get { return null; }
		}

		public NorvoFen.RuntimeBusinessLogic.Gui.IMessageBoxProvider MessageBoxProvider {
			get { return null; }
		}

		void IGuiServices.CheckAsyncStopProcessing ()
		{
		}

		void NorvoFen.RuntimeBase.Logging.IProgressLogTarget.CheckAsyncStopProcessing ()
		{
		}

		void NorvoFen.RuntimeBase.Logging.IProgressLogTarget.SetProgressText (string text)
		{
			LogCentral.Current.LogInfo (text);
		}

		void NorvoFen.RuntimeBase.Logging.IProgressLogTarget.SetCompleteProgressText (string text)
		{
			LogCentral.Current.LogInfo (text);
		}

		/// <summary>
		/// The getter always returns null and the setter discards the value, so no progress user is
		/// ever kept.
		/// </summary>
		NorvoFen.RuntimeBase.Logging.IProgressLogTargetUser NorvoFen.RuntimeBase.Logging.IProgressLogTarget.User {
			get { return null; }
			set { }
		}

		int NorvoFen.RuntimeBusinessLogic.Rendering.IRenderGui.PageCount {
			set { }
		}

		void NorvoFen.RuntimeBusinessLogic.Rendering.IRenderGui.IncPage ()
		{
		}

		private void doProcess ()
		{
			doTestLayoutScripting ();

			renderTestProject ();
		}

		private static void doTestLayoutScripting ()
		{
		}

		private void renderTestProject ()
		{
			WebProject project = SchedulerHost.Current.WebProject;
			// Attached before Load so that any CheckOpen raised while loading is marked
			// successful.
			project.Events.CheckOpen += delegate(object x, WebProjectCheckOpenEventArgs y) {
				y.Success = true; // force suceeded
			};
			// The path is expanded from the executing assembly's folder, going up one level into
			// Projects\Rendering-Test.
			project.Load (new FileOrDirectoryInfo (LogCentral.ExpandFilePathMacros("$(SpecialFolder.ExecutingAssembly)\\..\\Projects\\Rendering-Test")));


			// This task fills both interface slots, so messages the engine sends through them go
			// to LogCentral.
			new RenderEngine (
				SchedulerHost.Current, SchedulerHost.Current.WebProject, 
				this, this);
		}
	}
}
