/*
 * Throttles layout downloads and runs them from the project UI. Each public method first decides
 * whether a download is due, then hands the work to LayoutDownloadController inside a
 * BackgroundWorkerLongProgressGui whose worker lets the user cancel. Unless force is set, a check
 * is due once 24 hours have passed since the last one. That time is stored per project in
 * SettingsDynamic under "LayoutDownloadCheck-" plus the layout's FolderNameIntelligent, or plus
 * "_shared" for the shared layout. The short overload resolves the project's current layout and
 * passes it to the full overload, which fetches the shared layout before the layout itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.Common;

namespace NorvoFen.Main.Layout.DownloadProcessResolver
{
    using Layout = global::NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout;

    /// <summary>
    ///     User interface controller for downloading layouts from Online Layout Library.
    /// </summary>
    internal static class LayoutDownloadUIController
    {
        /// <summary>
        /// Minimum gap between two checks for the same key. The constructor takes days, hours,
        /// minutes and seconds, so this is 24 hours.
        /// </summary>
        private static readonly TimeSpan CheckSpan = new TimeSpan(0, 24 /*hours*/, 0, 0);

        public static void CheckDownloadSharedLayout(
            WebProject webProject,
            Action finishedDownloadAction = null,
            bool force = false)
        {
            if (webProject == null)
            {
                throw new ArgumentNullException("webProject");
            }
            // The throttle is consulted only when force is false, so a forced download leaves the
            // stored check time unchanged.
            if (force || checkNeedDownloadSharedLayout(webProject))
            {
                BackgroundWorkerLongProgressGuiParameters pars =
                    new BackgroundWorkerLongProgressGuiParameters
                        {
                            OwnerForm = MainHost.GetIntelligentActiveForm(),
                            ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                            CancellationMode = ProgressCancellationMode.AllowCancel,
                            Worker =
                                delegate(object sender, DoWorkEventArgs e)
                                    {
                                        // The callback casts the worker's sender and calls
                                        // CheckThrowCancel, which gives the controller a way to
                                        // check for a cancel request from the progress window
                                        // during the download.
                                        LayoutDownloadController.CheckDownloadSharedLayout(webProject,
                                                                                         delegate
                                                                                             {
                                                                                                 ((BackgroundWorker)
                                                                                                  sender)
                                                                                                     .CheckThrowCancel();
                                                                                             }, force);
                                        // finishedDownloadAction runs inside the worker delegate,
                                        // and only when the download call returns without
                                        // throwing.
                                        if (finishedDownloadAction != null)
                                        {
                                            finishedDownloadAction();
                                        }
                                    },
                            Text = "Layout wird heruntergeladen…"
                        };
                // The progress window is built from pars and disposed at the end of an empty
                // block; no other code keeps the instance.
                using (new BackgroundWorkerLongProgressGui(pars))
                {
                }
            }
        }

        public static void CheckDownloadLayout(WebProject webProject,
                                               Layout layout,
                                               Action finishedDownloadAction = null, bool force = false)
        {
            if (webProject == null)
            {
                throw new ArgumentNullException("webProject");
            }
            if (layout == null)
            {
                throw new ArgumentNullException("layout");
            }
            // A layout that was never downloaded and is complete is skipped entirely, so this
            // method only refreshes downloaded layouts or repairs incomplete ones.
            if (force || layout.Configuration.WasDownloaded ||
                IncompleteLayoutHelper.IsLayoutIncomplete(layout))
            {
                // The throttle check runs before the incompleteness test, so it records a new
                // check time whenever one is due, even for an incomplete layout. An incomplete
                // layout is downloaded even inside the 24 hours. For example, with a check at
                // 09:00 and another call at 15:00, checkNeedDownloadLayout returns false but
                // IsLayoutIncomplete still lets the download through.
                if (force || checkNeedDownloadLayout(webProject, layout) || IncompleteLayoutHelper.IsLayoutIncomplete(layout))
                {
                    BackgroundWorkerLongProgressGuiParameters pars =
                        new BackgroundWorkerLongProgressGuiParameters
                            {
                                OwnerForm = MainHost.GetIntelligentActiveForm(),
                                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                                CancellationMode = ProgressCancellationMode.AllowCancel,
                                Worker =
                                    delegate(object sender, DoWorkEventArgs e)
                                        {
                                            // The shared layout is fetched first, without a
                                            // cancellation callback and without the throttle that
                                            // this class's CheckDownloadSharedLayout applies.
                                            LayoutDownloadController.CheckDownloadSharedLayout(webProject, null);
                                            LayoutDownloadController.CheckDownloadLayout(webProject, layout,
                                                                                               delegate
                                                                                                   {
                                                                                                       ((BackgroundWorker)
                                                                                                        sender)
                                                                                                           .
                                                                                                           CheckThrowCancel
                                                                                                           ();
                                                                                                   }, force);
                                            if (finishedDownloadAction != null)
                                            {
                                                finishedDownloadAction();
                                            }
                                        },
                                Text = "Layout wird heruntergeladen…"
                            };
                    using (new BackgroundWorkerLongProgressGui(pars))
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the layout's last check is at least CheckSpan old, and in that case
        /// saves the current time as the new last check before returning.
        /// </summary>
        private static bool checkNeedDownloadLayout(             
            WebProject webProject,
            Layout layout)
        {
            string nameOfEntryKey = string.Format("LayoutDownloadCheck-{0}", layout.FolderNameIntelligent);
            DateTime lastDownloadChecking = ConvertHelper.ToDateTime(webProject.SettingsDynamic[nameOfEntryKey]);
            DateTime now = DateTime.Now;
            DateTime dateWhenDownloadCheckInterveningNextTime = lastDownloadChecking.Add(CheckSpan);
            // Example: a last check stored as 10:00 on one day makes the next check due at 10:00
            // the next day. A call at 09:59 returns false and changes nothing; a call at 10:00 or
            // later returns true.
            if (dateWhenDownloadCheckInterveningNextTime <= now)
            {
                // The time is saved before any download runs, so a download that is later
                // cancelled or fails still counts as this period's check here.
                webProject.SettingsDynamic[nameOfEntryKey] = now;
                webProject.SettingsDynamic.Flush();
                webProject.SettingsDynamic.Persist();
                return (true);
            }
            return (false);
        }

        private static bool checkNeedDownloadSharedLayout(
            WebProject webProject)
        {
            // Same logic as checkNeedDownloadLayout, but with the fixed suffix "_shared", so the
            // shared layout has one timer per project.
            string nameOfEntryKey = string.Format("LayoutDownloadCheck-{0}", "_shared");
            DateTime lastDownloadChecking = ConvertHelper.ToDateTime(webProject.SettingsDynamic[nameOfEntryKey]);
            DateTime now = DateTime.Now;
            DateTime dateWhenDownloadCheckInterveningNextTime = lastDownloadChecking.Add(CheckSpan);
            if (dateWhenDownloadCheckInterveningNextTime <= now)
            {
                webProject.SettingsDynamic[nameOfEntryKey] = now;
                webProject.SettingsDynamic.Flush();
                webProject.SettingsDynamic.Persist();
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Unlike the overload that takes a layout, this one treats a null project as no error and
        /// returns silently. It also returns silently when the project defines no layout or
        /// GetLayout yields none.
        /// </summary>
        public static void CheckDownloadLayout(WebProject webProject,
                                               Action finishedDownloadAction = null, bool force = false)
        {
            if (webProject == null || (webProject.SettingsLayout.IsLayoutDefined == false))
            {
                return;
            }
            Layout layout = webProject.GetLayout(false);
            if (layout == null)
            {
                return;
            }
            CheckDownloadLayout(webProject, layout, finishedDownloadAction, force);
        }
    }
}
