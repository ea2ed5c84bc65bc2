/*
 * Checks an online library for newer versions of global layouts and unpacks downloaded content
 * into the layout's folder. CheckDownloadLayout sends the layout's folder name, local version,
 * incomplete flag and an environment snapshot from GetUpdateCheckInfo to the web service.
 * Depending on the answer, it then throws, decompresses the returned bytes or leaves the folder
 * alone. CheckDownloadSharedLayout runs the same check for a folder named "_shared" under the
 * global layouts folder. The interface members turn a Cancelable into the optional progress
 * callback, which is invoked just before and just after the service call.
 */
using System;
using System.Globalization;
using System.Linq;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.LicensingV16;
using NorvoFen.Main.OnlineLayoutLibrary;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Common.IO.Compression;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.Layout.DownloadProcessResolver
{
    using Layout = global::NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout;

    /// <summary>
    ///     Downloading Layouts from Online Layout Library.
    /// </summary>
    internal sealed class LayoutDownloadController : ILayoutDownloadProcessImplementer
    {
        #region Implementation of ILayoutDownloadProcessImplementer

        /// <summary>
        /// Each progress callback checks for cancellation, so a cancel request surfaces as an
        /// exception right before or right after the web service call.
        /// </summary>
        bool ILayoutDownloadProcessImplementer.CheckDownloadLayout(
            WebProject webProject, Layout layout, Cancelable cancelable)
        {
            return (CheckDownloadLayout(webProject, layout, delegate { cancelable.CheckThrowCancel(); }));
        }

        bool ILayoutDownloadProcessImplementer.CheckDownloadSharedLayout(
            WebProject webProject, Cancelable cancelable)
        {
            return (CheckDownloadSharedLayout(webProject, delegate { cancelable.CheckThrowCancel(); }));
        }

        #endregion

        /// <summary>
        /// Returns false without contacting the server when the _shared folder does not exist;
        /// otherwise returns what CheckDownloadLayout reports for that folder.
        /// </summary>
        public static bool CheckDownloadSharedLayout(
            WebProject webProject, Action progressAction = null, bool force = false)
        {
            if (webProject == null)
            {
                throw new ArgumentNullException("webProject");
            }
            bool downloaded = false;

            {
                ZlpDirectoryInfo sharedLayoutDir = webProject.Context.GlobalFolderEnvironment.FolderStorageManager.GlobalLayoutsFolder.CombineDirectory("_shared");
                if (sharedLayoutDir.Exists)
                {
                    Layout layout = new Layout(sharedLayoutDir);
                    bool itDownloaded = CheckDownloadLayout(webProject, layout, progressAction, force);
                    if (itDownloaded)
                    {
                        downloaded = true;
                    }
                }
            }
            return (downloaded);
        }

        /// <summary>
        /// Returns true when the server reports the local version as not up to date, and false when
        /// it is current or when no check is made. A check is made only for global layouts that are
        /// forced, were downloaded before, or are incomplete.
        /// </summary>
        public static bool CheckDownloadLayout(
            WebProject webProject,
            Layout layout,
            Action progressAction = null,
            bool force = false)
        {
            if (webProject == null)
            {
                throw new ArgumentNullException("webProject");
            }

            if (GlobalLayoutHelper.IsGlobalLayout(webProject, layout))
            {
                if (force || layout.Configuration.WasDownloaded ||
                    IncompleteLayoutHelper.IsLayoutIncomplete(layout))
                {
                    // The connection is ensured before any request is built; the German text tells
                    // the user that an internet connection is required.
                    ProxyEnsurer.EnsureProxyConnected("Für den Layout-Download müssen Sie mit dem Internet verbunden sein.", true);

                    // The request identifies the layout by its folder name and local version
                    // number, and adds the environment snapshot from GetUpdateCheckInfo.
                    OnlineLayoutLibraryDownloadLayoutInformation send =
                        new OnlineLayoutLibraryDownloadLayoutInformation
                            {
                                EnvironmentInfo = GetUpdateCheckInfo(),
                                LayoutFolderName = layout.FolderNameIntelligent,
                                HaveLayoutVersionNumber = layout.Configuration.Version.ToString(),
                                IsIncomplete = IncompleteLayoutHelper.IsLayoutIncomplete(layout)
                            };
                    if (progressAction != null)
                    {
                        progressAction();
                    }
                    OnlineLayoutLibrary.OnlineLayoutLibrary ws = WebServiceManager.Current.OnlineLayoutLibraryWS;
                    OnlineLayoutLibraryDownloadLayoutResult result = ws.CheckDownloadLayout(send);
                    if (progressAction != null)
                    {
                        progressAction();
                    }
                    bool ret;
                    // When the server refuses the layout and reports a newer version, an exception
                    // is thrown only if the additional infos hold a "__layoutExists" entry that
                    // converts to true. With no additional infos, ret stays false and nothing is
                    // written.
                    if (result.NotAllowedToSelectLayout)
                    {
                        if (!(result.YourVersionIsUpToDate))
                        {
                            ret = ((result.AdditionalInfos != null) && (ConvertHelper.ToBoolean(result.AdditionalInfos.Where(i => (i.Key == "__layoutExists")).Select(i => i.Value).FirstOrDefault())));
                            if (ret)
                            {
                                throw new Exception("Sie können das Layout nicht downloaden.");
                            }
                        }
                    }
                    else
                    {
                        // An allowed but outdated layout has the returned bytes unpacked into its
                        // base folder.
                        if ((!(result.YourVersionIsUpToDate)))
                        {
                            // Decompress data to folder...
                            DecompressionHelper.DecompressFiles(result.ContentBytes, layout.BaseFolderPath.FullName);
                        }
                    }
                    // The return value depends only on YourVersionIsUpToDate, whichever branch
                    // ran.
                    return (!(result.YourVersionIsUpToDate));
                }
            }
            return (false);
        }

        /// <summary>
        /// Collects the license key, runtime and OS versions, build date and version, and the LCIDs
        /// of the current culture and UI culture. The two-letter UI language name goes into
        /// UsedUILanguage3.
        /// </summary>
        internal static SafeApplicationEnvironmentInformation GetUpdateCheckInfo()
        {
            SafeApplicationEnvironmentInformation info = new SafeApplicationEnvironmentInformation
                {
                    // What we have:
                    LicenseKey = LicenseManager.Instance.CurrentKey,
                    NetVersion = Environment.Version.ToString(),
                    UsedUILanguage3 = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName,
                    VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
                    VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                    CurrentCultureLCID = CultureInfo.CurrentCulture.LCID,
                    CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID,
                    OS = Environment.OSVersion.VersionString
                };
            return (info);
        }
    }
}
