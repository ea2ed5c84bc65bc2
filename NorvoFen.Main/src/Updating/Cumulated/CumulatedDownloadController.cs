using System;
using EltaTor.Common.IO;
using EltaTor.Logging;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using ZetaLongPaths;

namespace NorvoFen.Main.Updating.Cumulated
{
	/// <summary>
	/// The update check in the background after a project is loaded (and the manual one): the shared
	/// layout, the project's layout and the widgets are checked against the online libraries and
	/// downloaded when newer, in one run.
	/// </summary>
	internal static class CumulatedDownloadController
	{
		/// <summary>How long after a check another one is skipped unless it is forced.</summary>
		private static readonly TimeSpan MinimumCheckInterval = TimeSpan.FromHours(1);

		private static readonly object CheckLock = new object();

		private static DateTime _lastCheck = DateTime.MinValue;

		/// <summary>
		/// Checks and applies the updates; <see cref="CumulatedUpdateInputInfo.ActionAfterFinished"/>
		/// is called in every case (also when the check is skipped or fails), with what was done.
		/// </summary>
		public static void CheckPerformUpdate(CumulatedUpdateInputInfo input)
		{
			var finished = new FinishedCumulatedUpdateInfo();
			try
			{
				lock (CheckLock)
				{
					if (!input.ForceUpdateCheck && DateTime.Now - _lastCheck < MinimumCheckInterval)
					{
						LogCentral.Current.Info("Cumulated update check skipped, the last one was a short while ago.");
						return;
					}

					_lastCheck = DateTime.Now;
				}

				using (new StartEndLogger("Updating", "Cumulated update check"))
				{
					var cancelable = input.Cancelable ?? new Cancelable(o => CancelMode.None);
					var project = getProject(input.WebProjectFileOrFolderPath);

					var sharedLayout = LayoutDownloadController.CheckDownloadSharedLayout(cancelable, project);
					cancelable.CheckThrowCancel();

					var layout = project.IsLoaded ? project.GetLayout(false) : null;
					var projectLayout = layout != null && LayoutDownloadController.CheckDownloadLayout(cancelable, project, layout);
					cancelable.CheckThrowCancel();

					var widgets = WidgetDownloadController.CheckDownloadWidgets(cancelable, project);

					finished.NeedApplyLayout = sharedLayout || projectLayout;
					finished.DidUpdateSomething = finished.NeedApplyLayout || widgets;
					finished.MustRebuild = finished.DidUpdateSomething;
				}
			}
			catch (Exception x)
			{
				// A background check tells of no failure; the next check tries again.
				if (!x.IsOperationCanceledException())
				{
					LogCentral.Current.Warn(x, "Cumulated update check failed.");
				}
			}
			finally
			{
				input.ActionAfterFinished?.Invoke(finished);
			}
		}

		/// <summary>The loaded project when the path is its folder (or its file), else a project of no folder for the global parts.</summary>
		private static WebProject getProject(ZlpFileOrDirectoryInfo path)
		{
			var loaded = MainHost.Instance.Project;
			if (path != null && loaded != null && loaded.IsLoaded &&
			    string.Equals(path.EffectiveDirectory?.FullName?.TrimEnd('\\', '/'), loaded.BaseFolderPath.FullName.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
			{
				return loaded;
			}

			return MainHost.Instance.NewWebProject(ReadOnlyMode.ReadOnly);
		}
	}
}
