/*
 * Starts layout update checks from the UI, limited to layouts that were downloaded or are
 * incomplete, and at most once a day per layout unless forced. When a check is due, the shared
 * layout and the project's layout are both run through LayoutDownloadController inside a
 * cancellable background progress dialog. The optional callback runs last on the worker.
 */
using System;
using System.ComponentModel;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.Common;

namespace NorvoFen.Main.Updating.Layout
{
	internal static class LayoutDownloadUIController
	{
		private static readonly TimeSpan CheckSpan = new TimeSpan(0, 24, 0, 0); // Ein Tag

		/// <summary>
		/// Runs only if the layout was downloaded, is incomplete, or force is set, and also only if
		/// a check is due, it is incomplete, or force is set. Because of short-circuiting, the
		/// daily check and its stored timestamp are skipped when force is true.
		/// </summary>
		public static void CheckDownloadLayout(WebProject webProject, NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout, Action finishedDownloadAction = null, bool force = false)
		{
			if (webProject == null)
				throw new ArgumentNullException("webProject");
			if (layout == null)
				throw new ArgumentNullException("layout");

			// Die Prüfung soll nur durchgeführt wenn es das Layout heruntergeladen wurde (wegen gefiltertem Daten)
			if ((force || layout.Configuration.WasDownloaded || IncompleteLayoutHelper.IsLayoutIncomplete(layout))
				// einmal am Tag Prüfen ob das Layout ein Update benötigt
				&& ((force == true) || checkNeedDownloadLayout(webProject, layout) || IncompleteLayoutHelper.IsLayoutIncomplete(layout)))
			{
				var bgParams = new BackgroundWorkerLongProgressGuiParameters();
				bgParams.OwnerForm = MainHost.GetIntelligentActiveForm();
				bgParams.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
				bgParams.CancellationMode = ProgressCancellationMode.IsUserCancellable;
				// Runs on the background worker. The cancel check is passed as the progress
				// callback and the progress text as the before-download callback.
				bgParams.Worker = delegate (Object sender, DoWorkEventArgs e)
				{
					var bw = (BackgroundWorkerLongProgress)sender;
					MainHost.Instance.ApplyCulture(); // 00418: Ich bin nicht sicher warum was sich hier damals geändert hat

					// The shared layout is checked before the project layout; an exception from
					// the first skips the second and the finished callback.
					LayoutDownloadController.CheckDownloadSharedLayout(bw.GetCancelable(), webProject
					   , () => CancelHelper.CheckThrowCancel(bw)
					   , () => bw.SetProgressText("Layout wird heruntergeladen…"), force);
					LayoutDownloadController.CheckDownloadLayout(bw.GetCancelable(), webProject, layout
						, () => CancelHelper.CheckThrowCancel(bw)
						, () => bw.SetProgressText("Layout wird heruntergeladen…"), force);

					if (finishedDownloadAction != null)
						finishedDownloadAction();
				};
				bgParams.Text = "Prüfen auf Layout-Updates…";
				using (new BackgroundWorkerLongProgressGui(bgParams))
				{
				}
			}
		}

		/// <summary>
		/// Returns true when at least a day has passed since the time stored under a per-layout
		/// key, and stores now. Example: last check at 10:00 yesterday gives false at 09:00 today
		/// and true from 10:00 on. The timestamp is saved before any download runs.
		/// </summary>
		private static bool checkNeedDownloadLayout(WebProject webProject, NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout)
		{
			bool ret = false;
			string layoutDownloadCheckKey = "LayoutDownloadCheck-" + layout.FolderNameIntelligent;
			DateTime lastLayoutCheck = ConvertHelper.ToDateTime(webProject.SettingsDynamic[layoutDownloadCheckKey]);
			DateTime now = DateTime.Now;
			if ((lastLayoutCheck + CheckSpan) <= now)
			{
				webProject.SettingsDynamic[layoutDownloadCheckKey] = now;

				webProject.SettingsDynamic.Flush();
				webProject.SettingsDynamic.Persist();

				ret = true;
			}
			else
			{
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// Does nothing for a null project, a project without a defined layout, or when no layout
		/// object is returned.
		/// </summary>
		public static void CheckDownloadLayout(WebProject webProject, Action finishedDownloadAction = null, bool force = false)
		{
			if (webProject != null && webProject.SettingsLayout.IsLayoutDefined)
			{
				NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout = webProject.GetLayout(false);
				if (layout != null)
				{
					LayoutDownloadUIController.CheckDownloadLayout(webProject, layout, finishedDownloadAction, force);
				}
			}
		}
	}
}
