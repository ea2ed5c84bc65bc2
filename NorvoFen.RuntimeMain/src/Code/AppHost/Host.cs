/*
 * Extends the business-logic host with link placeholder expansion, license and build details for
 * links and log reports, a cached check for the template editor executable, reseller-name
 * suffixing, and setup of the data cache and ADO.NET updater. Opening a link runs through
 * ShellExecute: common placeholders are expanded, the loaded web project completes paths, and
 * ShellExecuteInformation launches the result. ExpandCommonUrlParameters uses an instance flag so
 * that a call made while an expansion is running returns its input untouched. DataUpdaterInfo and
 * CacheManager stay null until InitializeInstance has run, and that method also hooks the logging
 * event whose handler adds license and environment details to log reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Data;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Forms;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Data.Caching;
using Zeta.EnterpriseLibrary.Data.Common;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.Licensing;                       
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.BaseClasses;
using NorvoFen.RuntimeBase.External;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Documentation;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.BaseFormClasses;
using NorvoFen.RuntimeGui.Interfaces;
using NorvoFen.RuntimeGui.ProjectMgmt;
using NorvoFen.RuntimeMain.Code.App;
using NorvoFen.RuntimeMain.Properties;
using NorvoFen.RuntimeMain.Code.Gui.ToolbarBands;

namespace NorvoFen.RuntimeMain.Code.AppHost
{
    public abstract class Host : RuntimeBusinessLogic.AppHost.Host
    {
        /// <summary>
        /// Result of HasZpte, null until the first read; the code here never clears it, so the
        /// answer holds for the life of the instance.
        /// </summary>
        bool? _cacheFor_hasZpte;
        /// <summary>
        /// Expands common placeholders, lets a loaded web project complete paths, then launches the
        /// result with HTTP POST allowed where the executor applies it.
        /// </summary>
        public override void ShellExecute(string url, OutputInformation outputInformation)
        {
            ShellExecuteInformation info = new ShellExecuteInformation();

            // When reached during an expansion on this instance, the url keeps its placeholders
            // and goes straight on to path completion.
            if (_isInsideExpandCommonUrlParameters == false)
            {
                url = ExpandCommonUrlParameters(url);
            }

            if (WebProject != null)
            {
                url = WebProject.CompletePaths(url, outputInformation);
            }

            info.FileName = url;
            info.UseHttpPostIfApplicable = true;
            info.Execute();
        }

        /// <summary>
        /// Same expansion as ShellExecute, but returns the text instead of launching it; the
        /// reentry guard inside ExpandCommonUrlParameters returns the input unchanged if this runs
        /// during an expansion.
        /// </summary>
        public override string HighLevelExpandParameters(string url, OutputInformation outputInformation)
        {
            url = ExpandCommonUrlParameters(url);

            if (WebProject != null)
            {
                url = WebProject.CompletePaths(url, outputInformation);
            }

            return url;
        }

        /// <summary>
        /// Set for the duration of one expansion and cleared in the finally block, so an exception
        /// in a replacement does not leave later expansions disabled.
        /// </summary>
        bool _isInsideExpandCommonUrlParameters = false;
        public override string ExpandCommonUrlParameters(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            if (_isInsideExpandCommonUrlParameters)
            {
                return url;
            }            

            _isInsideExpandCommonUrlParameters = true;
            
            try
            {
                // DispatchUrl and DefaultAppParams accept both the $(Name) and {Name} spellings,
                // the language codes only $(Name); String.Replace is ordinal and case-sensitive,
                // so "$(dispatchurl)" stays as written.
                url = url.Replace("$(DispatchUrl)", BackendHelper.DispatchUrl);
                url = url.Replace("{DispatchUrl}", BackendHelper.DispatchUrl);

                // Concatenating string.Empty turns the language value into text, giving empty text
                // when it is null.
                url = url.Replace("$(UsedUILanguage2)", UsedUILanguage2 + string.Empty);
                url = url.Replace("$(UsedUILanguage3)", UsedUILanguage3 + string.Empty);

                // The inserted query string has no leading "?" or "&", so the link template must
                // supply that separator itself.
                url = url.Replace("{DefaultAppParams}", CommonUrlParameters);
                url = url.Replace("$(DefaultAppParams)", CommonUrlParameters);

                // Runs after the other replacements, so file path macros that arrive inside
                // inserted values are expanded too.
                url = LogCentral.ExpandFilePathMacros(url);

                return url;
            }
            finally
            {
                _isInsideExpandCommonUrlParameters = false;
            }
        }

        /// <summary>
        /// Returns the shared host only when it is this type or derived from it; otherwise the
        /// as-cast yields null.
        /// </summary>
        public static new Host Current
        {
            get
            {
                return RuntimeBase.AppHost.Host.current as Host;
            }
        }

        /// <summary>
        /// Rebuilt on every read as key=value pairs joined by "&amp;", each value converted to text
        /// and URL-encoded as UTF-8; PCID appears only after initialization, the other eight keys
        /// always.
        /// </summary>
        public override string CommonUrlParameters
        {
            get
            {
                System.Collections.Generic.Dictionary<string, object> d = new System.Collections.Generic.Dictionary<string, object>();
                if (IsInitialized)
                {
                    d["PCID"] = Host.Current.LicenseManager.CurrentHardwareID;
                }
                d["LicenseKey"] = Host.Current.LicenseManager.CurrentKey;
                d["VersionNo"] = ApplicationBuildVersion;
                d["VersionDate"] = ApplicationBuildDate;
                d["BuildFlavor"] = ApplicationBuildFlavour;
                d["VersionName"] = Host.Current.LicenseManager.CurrentVersion.Name;
                d["UsedUILanguage3"] = UsedUILanguage3;
                d["CurrentCulture"] = CultureInfo.CurrentCulture.Name;
                d["CurrentUICulture"] = CultureInfo.CurrentUICulture.Name;
                string r = string.Empty;
                foreach (string s in d.Keys)
                {
                    // The first pair gets no separator; after it r holds at least "PCID=" or
                    // "LicenseKey=", so every later pair is prefixed, giving
                    // "PCID=a&LicenseKey=b".
                    if (string.IsNullOrEmpty(r) == false)
                    {
                        r = r + "&";
                    }
                    r = r + s + "=" + PathHelper.UrlEncode(ConvertHelper.ToString(d[s]), PathHelper.UrlEncoding.UTF8UrlEncoding, System.Text.Encoding.Default);
                }
                return r;
            }
        }

        /// <summary>
        /// True only when the license has the BrowserGui feature or this is a manufacturer
        /// installation, the applications folder has a parent, and NorvoFenTemplateEditor.exe
        /// exists in the new template editor folder.
        /// </summary>
        public bool HasZpte
        {
            get
            {
                if (_cacheFor_hasZpte.HasValue == false)
                {
                    if ((Current.LicenseManager.HasFeature(FeatureTypes.BrowserGui) ||
                        IsManufacturerInstallation)
                        )
                    {
                        // An applications folder at a drive root has no parent; the result is then
                        // false without checking for the file.
                        if (ApplicationsFolder.Parent != null)
                        {
                            DirectoryInfo folderInfo = FolderStorageManager.NewTemplateEditorFolderPath;
                            string filePath = PathHelper.Combine(folderInfo.FullName, "NorvoFenTemplateEditor.exe");
                            _cacheFor_hasZpte = File.Exists(filePath);
                        }
                        else
                        {
                            _cacheFor_hasZpte = false;
                        }
                    }
                    else
                    {
                        _cacheFor_hasZpte = false;
                    }
                }
                return _cacheFor_hasZpte.Value;
            }
        }

        /// <summary>
        /// Assigned in InitializeInstance; null before that.
        /// </summary>
        AdoNetUpdaterInformation _dataUpdaterInfo;
        public override AdoNetUpdaterInformation DataUpdaterInfo
        {
            get { return _dataUpdaterInfo; }
        }

        DataCacheManager _cacheManager;
        public override DataCacheManager CacheManager
        {
            get { return _cacheManager; }
        }

        /// <summary>
        /// Read from appSettings on every access; null when the "oemName" key is absent.
        /// </summary>
        static string oemName
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings["oemName"];
            }
        }

        /// <summary>
        /// Returns text unchanged, even null or untrimmed, when no reseller name is configured;
        /// otherwise joins the trimmed parts with one space, e.g. " My Site " and "X " give "My
        /// Site X", and null text gives just "X".
        /// </summary>
        public string CheckAppendOemName(string text)
        {
            string oemName = Host.oemName;
            if (string.IsNullOrEmpty(oemName))
            {
                return text;
            }

            if (text == null)
            {
                text = string.Empty;
            }
            return (text.Trim() + " " + oemName.Trim()).Trim();
        }

        /// <summary>
        /// Order matters: the base host initializes first, RuntimeBaseConfiguration must be
        /// initialized before the updater reads SqlContinueUpdateOnError, and scavenging starts
        /// only after the cache manager is configured.
        /// </summary>
        protected override void InitializeInstance()
        {
            base.InitializeInstance();

            LoggingInformation.NeedMoreInfo += new EventHandler<LoggingInformationNeedMoreInfoEventArgs>(loggingInformation_NeedMoreInfo);

            _cacheManager = new DataCacheManager();
            // The second argument of each ToInt32 call is the fallback: 300 seconds object
            // lifetime, a 60-second scavenger interval, 1000 objects before scavenging and 100
            // removed per pass.
            _cacheManager.Initialize(ConvertHelper.ToInt32(ConfigurationManager.AppSettings["dataCache.ObjectInCacheMaxLivetimeSeconds"], 300),
                                        ConvertHelper.ToInt32(ConfigurationManager.AppSettings["dataCache.BackgroundScavengerIntervalSeconds"], 60),
                                        ConvertHelper.ToInt32(ConfigurationManager.AppSettings["dataCache.MaximumObjectsInCacheBeforeScavening"], 1000),
                                        ConvertHelper.ToInt32(ConfigurationManager.AppSettings["dataCache.ObjectsToRemoveWhenScavening"], 100)
                                    );

            RuntimeBaseConfiguration.Current.Initialize();

            _dataUpdaterInfo = new AdoNetUpdaterInformation(RuntimeBaseConfiguration.Current.SqlContinueUpdateOnError);
            // Logs a header with the error count, then each error numbered from 1, e.g. two errors
            // give "UpdateError 1/2: ..." and "UpdateError 2/2: ...".
            _dataUpdaterInfo.UpdateErrorOccured += new UpdateErrorOccurredEvent(
            delegate(object sender, UpdateErrorOccurredEventArgs args)
            {
                LogCentral.Current.LogError(string.Format("UpdateError occurred: {0} errors. Error texts follow.", args.Errors.Length));
                int n = 0;
                foreach (string error in args.Errors)
                {
                    LogCentral.Current.LogError(string.Format("UpdateError {0}/{1}: {2}.", n + 1, args.Errors.Length, error));
                    n++;
                }
            });
            // Both row handlers log the current status and, only when
            // RowUpdatedZeroRecordsAffectedChangeStatus is set, overwrite args.UpdateStatus with
            // the configured status so the updater continues with that value.
            _dataUpdaterInfo.RowUpdatingErrorOccurs += new RowUpdatingErrorOccursEvent(
            delegate(object sender, RowUpdatingErrorOccursEventArgs args)
            {
                LogCentral.Current.LogError(string.Format("RowUpdatingErrorOccurs occurred. Update status is '{0}'.", args.UpdateStatus));
                if (RuntimeBaseConfiguration.Current.RowUpdatedZeroRecordsAffectedChangeStatus)
                {
                    UpdateStatus updateStatus = RuntimeBaseConfiguration.Current.RowUpdatedZeroRecordsAffectedUpdateStatusToSet;
                    LogCentral.Current.LogError(string.Format("Setting Update status now to '{0}'.", updateStatus));
                    args.UpdateStatus = updateStatus;
                }
            });
            _dataUpdaterInfo.RowUpdatedErrorOccured += new RowUpdatedErrorOccurredEvent(
            delegate(object sender, RowUpdatedErrorOccurredEventArgs args)
            {
                LogCentral.Current.LogError(string.Format("RowUpdatedZeroRecordsAffected occurred. Update status is '{0}'.", args.UpdateStatus));
                if (RuntimeBaseConfiguration.Current.RowUpdatedZeroRecordsAffectedChangeStatus)
                {
                    UpdateStatus updateStatus = RuntimeBaseConfiguration.Current.RowUpdatedZeroRecordsAffectedUpdateStatusToSet;
                    LogCentral.Current.LogError(string.Format("Setting Update status now to '{0}'.", updateStatus));
                    args.UpdateStatus = updateStatus;
                }
            });

            // Started last, once the cache manager has its limits from the Initialize call above.
            CacheManager.StartScavenge();
        }

        /// <summary>
        /// The exit line with build version, date and flavour is logged after the base host has
        /// shut down.
        /// </summary>
        protected override void ExitInstance()
        {
            base.ExitInstance();
            LogCentral.Current.LogInfo(string.Format("Application exiting. Version {0}, date {1}, flavour {2}.",
                    ApplicationBuildVersion,
                    ApplicationBuildDate,
                    ApplicationBuildFlavour));
        }

        /// <summary>
        /// Answers the logging event by filling e.MoreInformation with license, build, OS, .NET
        /// runtime, culture and project details; with no web project it reports IsLoaded as false
        /// and omits the title.
        /// </summary>
        void loggingInformation_NeedMoreInfo(object sender, LoggingInformationNeedMoreInfoEventArgs e)
        {
            DumpBuilder b = new DumpBuilder();
            b.AddLine("PCID", Host.Current.LicenseManager.CurrentHardwareID);
            b.AddLine("LicenseKey", Host.Current.LicenseManager.CurrentKey);
            b.AddLine("VersionNo", ApplicationBuildVersion);
            b.AddLine("VersionDate", ApplicationBuildDate);
            b.AddLine("BuildFlavor", ApplicationBuildFlavour);
            b.AddLine("VersionName", Host.Current.LicenseManager.CurrentVersion.Name);
            b.AddLine("UsedUILanguage3", UsedUILanguage3);            
            b.AddLine("OS", Environment.OSVersion.VersionString);
            b.AddLine("NetVersion", Environment.Version);
            b.AddLine("CurrentCulture", CultureInfo.CurrentCulture.Name);
            b.AddLine("CurrentUICulture", CultureInfo.CurrentUICulture.Name);
            if (WebProject == null)
            {
                b.AddLine("WebProject.IsLoaded", false);
            }
            else
            {
                b.AddLine("WebProject.IsLoaded", WebProject.IsLoaded);
                b.AddLine("WebProject.Settings.Title", WebProject.Settings.Title);
            }

            e.MoreInformation = b.ToString();
        }

        /// <summary>
        /// Returns the result of the button that defaultButton picks within the given button set,
        /// e.g. YesNoCancel with Button2 gives No.
        /// </summary>
        protected static DialogResult CalculateMessageBoxDialogResult(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            return DialogResult.Abort;
                        case MessageBoxDefaultButton.Button2:
                            return DialogResult.Retry;
                        case MessageBoxDefaultButton.Button3:
                            return DialogResult.Ignore;
                        // Values outside Button1 to Button3 fall back to Abort, the first button,
                        // only in this set; the other sets fall back to their last button.
                        default:
                            return DialogResult.Abort;
                    }
                case MessageBoxButtons.OK:
                    return DialogResult.OK;
                case MessageBoxButtons.OKCancel:
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            return DialogResult.OK;
                        case MessageBoxDefaultButton.Button2:
                            return DialogResult.Cancel;
                        // Two-button sets have no third button, so Button3 maps to the same result
                        // as Button2.
                        case MessageBoxDefaultButton.Button3:
                            return DialogResult.Cancel;
                        default:
                            return DialogResult.Cancel;
                    }
                case MessageBoxButtons.RetryCancel:
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            return DialogResult.Retry;
                        case MessageBoxDefaultButton.Button2:
                            return DialogResult.Cancel;
                        case MessageBoxDefaultButton.Button3:
                            return DialogResult.Cancel;
                        default:
                            return DialogResult.Cancel;
                    }
                case MessageBoxButtons.YesNo:
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            return DialogResult.Yes;
                        case MessageBoxDefaultButton.Button2:
                            return DialogResult.No;
                        case MessageBoxDefaultButton.Button3:
                            return DialogResult.No;
                        default:
                            return DialogResult.No;
                    }
                case MessageBoxButtons.YesNoCancel:
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            return DialogResult.Yes;
                        case MessageBoxDefaultButton.Button2:
                            return DialogResult.No;
                        case MessageBoxDefaultButton.Button3:
                            return DialogResult.Cancel;
                        default:
                            return DialogResult.Cancel;
                    }
            }
            // Button sets not listed above, such as values cast from other integers, yield OK.
            return DialogResult.OK;
        }
    }
}
