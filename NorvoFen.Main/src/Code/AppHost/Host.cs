/*
 * Starts and runs the desktop application and is the single host object that the rest of the
 * program and plug-ins talk to. Main sets up log configuration lookup and library configuration,
 * stores a new Host as the shared current host and calls process. process installs the exception
 * handlers, starts a background warm-up thread, initializes the instance, creates the main form,
 * shows the splash and runs the message loop until ExitInstance. Every exception funnels into
 * doHandleException, which shows a warning box, ignores it or logs it and shows the error form,
 * depending on its type. The MessageBoxShow overloads hide the splash and, in non-blocking GUI
 * mode, compute a result instead of showing a dialog, while managers are created lazily and cached
 * in fields.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BigMansStuff.LocusEffects;
using SgmlReaderDll;
using Utils.MessageBoxExLib;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Common.Security.Cryptography;
using Ralvenor.EnterpriseLibrary.Data.Configuration;
using Ralvenor.EnterpriseLibrary.Logging;
using Ralvenor.EnterpriseLibrary.Tools.Miscellaneous;
using Ralvenor.EnterpriseLibrary.Tools.Storage;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.DesktopDesigner.Code;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.Web;
using NorvoFen.Main.Code.Web.ExternalEditing;
using NorvoFen.Main.Code.Web.WebAnalytics;
using NorvoFen.Main.Code.Web.WebApi;
using NorvoFen.Main.Code.Web.WebImageTransformations;
using NorvoFen.Main.Code.Web.WebInterface;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.Main.UI.Helpers;
using NorvoFen.Main.UI.Html.Common;
using NorvoFen.Main.UI.Main;
using NorvoFen.PlugInConnector;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBusinessLogic.Code.Gui;
using NorvoFen.RuntimeBusinessLogic.Code.Macros;
using NorvoFen.RuntimeBusinessLogic.Code.Model;
using NorvoFen.RuntimeBusinessLogic.Code.Template;
using NorvoFen.RuntimeBusinessLogic.Code.Template.ColorSchemes;
using NorvoFen.RuntimeBusinessLogic.Code.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Computing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageViews;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.References;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI.ExtendedWebBrowser;
using Microsoft.Win32;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.UserManagement;
using AssetManagementHandler = NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets.AssetManagementHandler;
using NorvoFen.Main.UI.Plugins;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.Main.UI.PageItems;
using NorvoFen.Main.UI.AllElements;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Navigation;
using NorvoFen.Main.UI.Assets.Images;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.Main.UI.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Workflow;
using NorvoFen.Main.UI.PageItems.DataInputs;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Locking;
using NorvoFen.RuntimeBusinessLogic.Code.Licensing;
using NorvoFen.RuntimeBase.Code.Model;
using Ralvenor.EnterpriseLibrary.Common.Threading.Tasks;
using System.Reflection;

namespace NorvoFen.Main.Code.AppHost
{
    /// <summary>
    /// The host specification of our application.
    /// </summary>
    public sealed class Host : RuntimeMain.Code.AppHost.Host, IHtmlEditControlNotifySink, IMessageBoxExPersistanceStorage, NorvoFen.PlugInConnector.IPlugInHost, IMessageBoxProvider, IDesktopDesignerHost
    {

        #region Member variables

        /// <summary>
        /// Created in process and read back through MainForm; doHandleException marshals the error
        /// form to it, and GetObjectByName returns it for "mainform", so it is null until process
        /// has built it.
        /// </summary>
        private MainForm _mainForm;
        /// <summary>
        /// Filled lazily by ExternEditManager, and only once a project is loaded; it is bound to
        /// the WebProject present at that first successful read, and nothing shown here resets it.
        /// </summary>
        private WebExternEditManager _externEditManager;
        /// <summary>
        /// Cache for CommonUIStateContext; Current_StateDirty sets it back to null so the next read
        /// builds a fresh context instead of reusing stale command state.
        /// </summary>
        private AppCommandStateContext _commonUIStateContext;
        /// <summary>
        /// Never null after construction, because the constructor sets it to this and the
        /// PlugInHost setter falls back to this when given null.
        /// </summary>
        private IPlugInHost _plugInHost;
        /// <summary>
        /// Built on first read of LayoutManager, which is also the only place the editor-type
        /// resolve handler is attached, so that handler is attached exactly once.
        /// </summary>
        private LayoutManager _layoutManager;
        private ColorSchemeManager _colorSchemeManager;

        #endregion

        #region Actions

        /// <summary>
        /// Constructor.
        /// </summary>
        public Host()
        {
            // Makes the host act as its own plug-in host by default, the same value the PlugInHost
            // setter restores when null is assigned.
            _plugInHost = this;
        }

        #endregion

        #region Main entry point implemented for our host

        /// <summary>
        /// Call-in. Main starting point of our application.
        /// This method is triggered by Windows when the process was started.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // ForceLoad is created before any configuration step, and the instance is discarded at
            // once.
            new ForceLoad();
            // Set while no window exists yet, since the splash and main form are only created
            // later inside process.
            WindowsVistaTaskBarHelper.SetWindowsVistaTaskBarID("4bcc1ba1-3181-41e6-9084-b967a113330f");

            // Attached before library configuration and before the host exists, so the log
            // configuration path is already answered by logCentral_FindConfigurationFilePath when
            // the first log line is written; the handler is static for the same reason.
            LogCentral.FindConfigurationFilePath +=
                new LogCentralFindConfigurationFilePathEventHandler(
                logCentral_FindConfigurationFilePath);

            LibraryConfiguration.Current.Initialize();

            // The base class's static field must hold the instance before process runs, because
            // Current casts that field and InitializeInstance expects it to be set.
            RuntimeBase.Code.AppHost.Host.current = new Host();
            // process covers the whole application lifetime, so Main only returns after the
            // message loop has ended or an exception was handled.
            Host.Current.process();
        }

        /// <summary>
        /// Raises the ExceptionOccured event directly, skipping the type classification, error
        /// logging and error form that doHandleException adds.
        /// </summary>
        public void CallExceptionOccurredHandler(Exception e)
        {
            var eventArgs = new ExceptionOccuredEventArgs(e);
            OnExceptionOccured(eventArgs);
        }

        /// <summary>
        /// Hides the application's splash screen.
        /// </summary>
        public override void HideSplash()
        {
            SplashScreenDisplayer.HideSplashScreen();
        }

        /// <summary>
        /// The macro interpreter, when there is one, can veto the preview: OnPreviewing returning
        /// false throws CancelOperationException, which doHandleException drops silently.
        /// OnPreviewed runs only after ShellExecute returned, so it is skipped if opening the path
        /// throws; without an interpreter the path is simply opened.
        /// </summary>
        public void ShowPreview(string path)
        {
            IMacroPlugIn plgin = WebProject.MacroManager.Interpreter;
            if (plgin != null)
            {
                if (!plgin.OnPreviewing(WebProject, path))
                {
                    throw new CancelOperationException(Resources.Str_StopProcessingException_Ctor_Text);
                }
            }

            ShellExecute(path);

            if (plgin != null)
            {
                plgin.OnPreviewed(WebProject, path);
            }
        }

        /// <summary>
        /// Shows the product-manual in the environment default PDF viewer.
        /// </summary>
        public void ShowPdfManual()
        {
            // When no program is registered for the pdf extension, the user is asked whether to
            // download a viewer, and the method returns either way without opening the manual.
            if (!FileExtensionRegistration.IsFileExtensionRegistered("pdf"))
            {
                var result = MessageBoxShow(Form.ActiveForm, Resources.Str_Host_YouMustBeConnectedToTheInternet,
                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    // The client wants to download the PDF viewer (Acrobat Reader).
                    ExecuteOnlineCommand("DownloadPdfViewer");
                }
                return;
            }

            // Local manual
            var possibleFilePath = PathHelper.Combine(DocumentationFolder.FullName,
                "Manual", string.Format("zp9-manual-{0}.pdf", UsedUILanguage3));
            if (!File.Exists(possibleFilePath))
            {
                possibleFilePath = PathHelper.Combine(DocumentationFolder.FullName,
                    string.Format("zp9-manual-{0}.pdf", UsedUILanguage3));
            }
            // The fallback path is not checked for existence, so ShellExecute receives it even
            // when neither file exists.
            ShellExecute(possibleFilePath);
        }

        public override void NotifyAboutException(Exception x)
        {
            // Explicit notifications take the same classification path as unhandled UI and domain
            // exceptions.
            doHandleException(x);
        }

        public override void ExecuteOnlineCommand(string command)
        {
            // Only "CmdRemoteSupport" is handled here, and only when the executable named with the
            // two-letter UI language exists in the applications folder; a missing file and all
            // other commands go to the base implementation.
            if (command == "CmdRemoteSupport")
            {
                string possibleFilePath = PathHelper.Combine(FolderStorageManager.ApplicationsFolder.FullName, string.Format("tv_qs_{0}.exe", UsedUILanguage2));
                FileInfo fi = new FileInfo(possibleFilePath);
                if (fi.Exists)
                {
                    ShellExecute(fi.FullName);
                    return;
                }
            }
            base.ExecuteOnlineCommand(command);
        }

        #endregion

        #region Host-level actions

        /// <summary>
        /// Returns the one and only host instance for the current application domain.
        /// Returns <c null /> if the host instance was not created before.  
        /// </summary>
        public static Host Current
        {
            get
            {
                // The as cast yields null both when no host was stored and when the stored host is
                // not this Host type.
                Host host = current as Host;
                return host;
            }
        }

        #endregion

        #region Internet and intra-net

        public override IWebProxy HttpProxy
        {
            // The proxy comes from the web service manager, so both use the same proxy settings.
            get { return WebServiceManager.Current.WebServiceProxy; }
        }

        #endregion

        #region Main form

        /// <summary>
        /// Gets or sets the main form.
        /// </summary>
        public MainForm MainForm
        {
            get { return _mainForm; }
            set { _mainForm = value; }
        }

        #endregion

        #region UI stuff

        public WebExternEditManager ExternEditManager
        {
            get
            {
                // Returns null while no project is loaded; callers must check, because nothing is
                // created then.
                if (_externEditManager == null
                    && WebProject.IsLoaded)
                {
                    _externEditManager = new WebExternEditManager(WebProject);
                }
                return _externEditManager;
            }
        }

        #endregion

        #region Last file or folder for web project

        public FileOrDirectoryInfo LastWebProjectFileOrFolderPath
        {
            get
            {
                // When no value was stored, the default is the "Standard" folder under
                // ProjectsFolder.
                string defaultPath = PathHelper.Combine(
                    ProjectsFolder.FullName,
                    "Standard");
                return new FileOrDirectoryInfo(ConvertHelper.ToString(
                    PersistanceHelper.RestoreValue("LastWebProjectFileOrFolderPath", defaultPath)));
            }
            // Stores the full path string, so the value assigned must not be null, since its
            // FullName is read.
            set { PersistanceHelper.SaveValue("LastWebProjectFileOrFolderPath", value.FullName); }
        }

        #endregion

        #region Command routing

        public AppCommandStateContext CommonUIStateContext
        {
            get
            {
                // Built on first read and rebuilt after Current_StateDirty clears the field.
                if (_commonUIStateContext == null)
                {
                    _commonUIStateContext = new AppCommandStateContext();
                }
                return _commonUIStateContext;
            }
        }

        #endregion

        #region Plug-in host

        public override IPlugInHost PlugInHost
        {
            get { return _plugInHost; }
            // Assigning null restores the host itself rather than leaving plug-ins without a host.
            set { _plugInHost = value != null ? value : this; }
        }

        #endregion

        #region Layout management

        public override LayoutManager LayoutManager
        {
            get
            {
                if (_layoutManager == null)
                {
                    _layoutManager = new LayoutManager();
                    // Editor types the layout manager cannot resolve are passed to
                    // layoutManager_ResolveEditorType.
                    _layoutManager.ResolveEditorType +=
                        new EventHandler<ResolveEditorTypeEventArgs>(
                        layoutManager_ResolveEditorType);
                }
                return _layoutManager;
            }
        }

        #endregion

        #region Color scheme management

        public override ColorSchemeManager ColorSchemeManager
        {
            get
            {
                if (_colorSchemeManager == null)
                {
                    // Created on first read and then reused for the life of the host.
                    _colorSchemeManager = new ColorSchemeManager();
                }
                return _colorSchemeManager;
            }
        }

        #endregion

        #region IMessageBoxProvider Members

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(string).
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(string text)
        {
            // The splash is hidden first in every overload, also on the non-blocking path, so no
            // dialog can appear behind it. In non-blocking mode no dialog is shown, and
            // CalculateMessageBoxDialogResult derives a result from the buttons and the default
            // button; overloads without a default button pass Button1, so OK alone here.
            HideSplash();
            if (IsNonblockingGui)
            {
                return CalculateMessageBoxDialogResult(MessageBoxButtons.OK,
                    MessageBoxDefaultButton.Button1);
            }
            return MessageBox.Show(text);
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(IWin32Window, string).
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(IWin32Window owner, string text)
        {
            var returnValue = DialogResult.None;
            // The work runs inside SyncInvoke on the owner cast to Control, and the result leaves
            // the delegate through the captured returnValue, which stays None if the delegate
            // never runs.
            FormHelper.SyncInvoke(owner as Control, delegate
                {
                    HideSplash();
                    if (IsNonblockingGui)
                    {
                        returnValue = CalculateMessageBoxDialogResult(MessageBoxButtons.OK,
                        MessageBoxDefaultButton.Button1);
                        return;
                    }
                    returnValue = MessageBox.Show(owner, text);
                });
            return returnValue;
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(string, string).
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(string text, string caption)
        {
            HideSplash();
            if (IsNonblockingGui)
            {
                // Same non-blocking shortcut as the text-only overload; the caption does not
                // affect the computed result.
                return CalculateMessageBoxDialogResult(MessageBoxButtons.OK,
                    MessageBoxDefaultButton.Button1);
            }
            return MessageBox.Show(text, caption);
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(IWin32Window, string, string).
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(IWin32Window owner,
            string text, string caption)
        {
            var returnValue = DialogResult.None;
            // Same marshalled pattern as the owner-and-text overload, now passing the caption
            // through to MessageBox.Show.
            FormHelper.SyncInvoke(owner as Control, delegate
                {
                    HideSplash();
                    if (IsNonblockingGui)
                    {
                        returnValue = CalculateMessageBoxDialogResult(MessageBoxButtons.OK,
                            MessageBoxDefaultButton.Button1);
                        return;
                    }
                    returnValue = MessageBox.Show(owner, text, caption);
                });
            return returnValue;
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(string, string, MessageBoxButtons).
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(string text,
            string caption, MessageBoxButtons buttons)
        {
            HideSplash();
            if (IsNonblockingGui)
            {
                // The caller's buttons are handed to the result calculation, so for example YesNo
                // yields a Yes or No answer instead of OK.
                return CalculateMessageBoxDialogResult(buttons,
                    MessageBoxDefaultButton.Button1);
            }
            return MessageBox.Show(text, caption, buttons);
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(IWin32Window, string, string, MessageBoxButtons).
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(IWin32Window owner,
            string text, string caption, MessageBoxButtons buttons)
        {
            var returnValue = DialogResult.None;
            // Marshalled like the other owner overloads; the buttons feed both the real dialog and
            // the computed non-blocking result.
            FormHelper.SyncInvoke(owner as Control, delegate
                {
                    HideSplash();
                    if (IsNonblockingGui)
                    {
                        returnValue = CalculateMessageBoxDialogResult(buttons,
                            MessageBoxDefaultButton.Button1);
                        return;
                    }
                    returnValue = MessageBox.Show(owner, text, caption, buttons);
                });
            return returnValue;
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(string, string, MessageBoxButtons, MessageBoxIcon).
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(string text,
            string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon)
        {
            HideSplash();
            if (IsNonblockingGui)
            {
                // The icon only matters for the real dialog; the computed result depends on
                // buttons and Button1 alone.
                return CalculateMessageBoxDialogResult(buttons,
                    MessageBoxDefaultButton.Button1);
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon).
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(IWin32Window owner,
            string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon)
        {
            var returnValue = DialogResult.None;
            // Marshalled variant with icon; non-blocking result again uses Button1 as the assumed
            // default.
            FormHelper.SyncInvoke(owner as Control, delegate
                {
                    HideSplash();
                    if (IsNonblockingGui)
                    {
                        returnValue = CalculateMessageBoxDialogResult(buttons,
                            MessageBoxDefaultButton.Button1);
                        return;
                    }
                    returnValue = MessageBox.Show(owner, text, caption, buttons, icon);
                });
            return returnValue;
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(string, string, MessageBoxButtons,
        /// MessageBoxIcon, MessageBoxDefaultButton).
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="defaultButton">The default button.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(string text,
            string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            HideSplash();
            if (IsNonblockingGui)
            {
                // From here on the caller's default button is passed on, so the computed result
                // matches what pressing Enter on the real dialog would choose.
                return CalculateMessageBoxDialogResult(buttons,
                    defaultButton);
            }
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(IWin32Window, string, string, MessageBoxButtons,
        /// MessageBoxIcon, MessageBoxDefaultButton).
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="defaultButton">The default button.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(IWin32Window owner,
            string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var returnValue = DialogResult.None;
            // Marshalled variant that respects the caller's default button in non-blocking mode.
            FormHelper.SyncInvoke(owner as Control, delegate
                {
                    HideSplash();
                    if (IsNonblockingGui)
                    {
                        returnValue = CalculateMessageBoxDialogResult(buttons,
                            defaultButton);
                        return;
                    }
                    returnValue = MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
                });
            return returnValue;
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(string, string, MessageBoxButtons, MessageBoxIcon,
        /// MessageBoxDefaultButton, MessageBoxOptions).
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="defaultButton">The default button.</param>
        /// <param name="options">The options.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            HideSplash();
            if (IsNonblockingGui)
            {
                // The options affect only the real dialog; the computed result ignores them.
                return CalculateMessageBoxDialogResult(buttons,
                    defaultButton);
            }
            return MessageBox.Show(text, caption, buttons, icon, defaultButton, options);
        }

        /// <summary>
        /// Mapped to System.Windows.Forms.MessageBox.Show(IWin32Window, string, string, MessageBoxButtons, 
        /// MessageBoxIcon, MessageBoxDefaultButton, MessageBoxOptions).
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="defaultButton">The default button.</param>
        /// <param name="options">The options.</param>
        /// <returns>The dialog result.</returns>
        public DialogResult MessageBoxShow(IWin32Window owner,
            string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton,
            MessageBoxOptions options)
        {
            var returnValue = DialogResult.None;
            // Most complete marshalled variant; all arguments reach MessageBox.Show, but only
            // buttons and default button reach the computed result.
            FormHelper.SyncInvoke(owner as Control, delegate
                {
                    HideSplash();
                    if (IsNonblockingGui)
                    {
                        returnValue = CalculateMessageBoxDialogResult(buttons,
                            defaultButton);
                        return;
                    }
                    returnValue = MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
                });
            return returnValue;
        }

        #endregion

        #region Sink for HTML WYSIWYG editors

        /// <summary>
        /// Intentionally does nothing; UI update notifications from the editors need no reaction
        /// here.
        /// </summary>
        public void OnUpdateUI()
        {
        }

        /// <summary>
        /// Turns a temporary file handed over by an HTML editor into a stored image asset and tells
        /// the editor the permanent path. The file is copied into the asset first, then the asset
        /// is filled in and stored, and only afterwards are the permanent path and asset written
        /// into args, so the editor never gets a path for an unstored asset.
        /// </summary>
        public void OnPersistTemporaryFile(ExtendedWebBrowserControl sender,
            HtmlEditControlNotifySinkPersistTemporaryFileArgs args)
        {
            WebImageAsset imageAsset = new WebImageAsset(WebProject);
            imageAsset.PerformFileOperation_CopyNewFromOriginToThisAsset(
                args.TemporaryFilePath);
            // The asset always goes into the project's auto-imported image category.
            WebAssetCategory category = WebProject.AssetManager.GetImageAssetAutoImportedCategory();

            imageAsset.CategoryID = category.ID;
            // A new GUID string serves as both Name and ObjectID, so each persisted file gets a
            // distinct identity even when the same file is handed over twice.
            imageAsset.Name = Guid.NewGuid().ToString();
            imageAsset.ObjectID = imageAsset.Name;
            // The count is taken before Store adds this asset, so with 3 assets already in the
            // category the new one gets position 3.
            imageAsset.OrderPosition = WebProject.AssetManager.CountAssetsInCategory(category);
            // The description embeds the current local time in the general short date/time format.
            imageAsset.Description = string.Format(Resources.SR_Host_OnPersistTemporaryFile_AddedFromClipboardAt,
                DateTime.Now.ToString("g"));

            imageAsset.Store();

            args.PersistentFilePath = imageAsset.SourceFilePath;
            args.ImageAsset = imageAsset;
        }

        #endregion

        #region Partial methods of generic producer host

        private void process()
        {
            // Both calls must precede the creation of any window, or Windows Forms throws; the
            // main form and splash are created later in this method.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Add the event handler for handling UI thread exceptions
            Application.ThreadException += new ThreadExceptionEventHandler(application_ThreadException);
            // Set the unhandled exception mode to force all Windows Forms errors to go through
            // our handler.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // Add the event handler for handling UI thread exceptions to the event
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(currentDomain_UnhandledException);

            try
            {
                // Warm-up runs on its own thread concurrently with everything that follows; it
                // does not delay start-up.
                jitIt();
                // Runs inside the try so failures here already go through doHandleException, which
                // relies on the handlers installed just above.
                InitializeInstance();

                // Whenever the routing engine reports dirty state, the cached command state
                // context is discarded.
                UICommandRoutingEngine.Current.StateDirty +=
                    new EventHandler(Current_StateDirty);
                // Set application thread name for debugging.
                Thread.CurrentThread.Name = string.Format("{0} main thread", RuntimeBaseConfiguration.ApplicationTitle);
                // Create our main form.
                _mainForm = new MainForm();
                // Reading Handle creates the window handle now, before the message loop starts, so
                // MainFormHandle is valid for code that runs meanwhile.
                MainFormHandle = _mainForm.Handle;

                // The splash appears after the main form exists and stays until HideSplash, which
                // every message box call also triggers.
                showSplash();
                Application.Run(_mainForm);
                // ExitInstance runs only when the message loop returns normally; an exception
                // skips it and goes to doHandleException instead.
                ExitInstance();
            }
            catch (Exception x)
            {
                doHandleException(x);
            }
        }
        #region jit

        /// <summary>
        /// Starts a background thread that walks the assemblies referenced by the entry assembly,
        /// skips those in the global assembly cache, and calls PrepareMethod on each eligible
        /// method so JIT compilation happens early. A failure anywhere in one assembly, for example
        /// a type that cannot be loaded by GetTypes, is logged as a warning and the loop moves on
        /// to the next assembly.
        /// </summary>
        private void jitIt()
        {
            Thread jitThread = new Thread(new ThreadStart(delegate
            {
                // JIT(-ID)-DLLs if possible...	
                foreach (AssemblyName @ref in Assembly.GetEntryAssembly().GetReferencedAssemblies())
                {
                  try
                  {
                    Assembly dll = Assembly.Load(@ref);
                    if (dll.GlobalAssemblyCache) continue;
                    foreach (Type type in dll.GetTypes())
                    {
                        if (type.IsInterface) continue;
                        // Open generic types and interfaces are skipped, since their methods
                        // cannot be prepared without concrete type arguments or bodies.
                        if (type.IsGenericTypeDefinition) continue;
                        // Does the type a static constructor/will cctor be JIT'ed on a normal way of task execution?
                        ConstructorInfo cctor = type.GetConstructor(BindingFlags.Static |
                                      BindingFlags.Public | BindingFlags.NonPublic, null,
                                      Type.EmptyTypes,
                                      null);
                        // A type for which the lookup finds a parameterless static constructor is
                        // skipped entirely, so none of its methods are prepared here and it is
                        // compiled on normal use.
                        if (cctor != null) continue;
                        // Does the type has methods to JIT?
                        foreach (MethodInfo mi in type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance |
                                                                  BindingFlags.Static | BindingFlags.Public |
                                                                  BindingFlags.NonPublic))
                        {
                            if (mi.IsAbstract) continue;
                            if (mi.IsGenericMethodDefinition) continue;
                            if (mi.ContainsGenericParameters) continue;
                            // Methods carrying DllImportAttribute are platform invoke stubs and
                            // are left out.
                            object[] attributes = mi.GetCustomAttributes(typeof(DllImportAttribute), false);
                            if (attributes != null)
                                if (attributes.Length > 0) continue;
                            // Forces JIT compilation of the method now on this low-priority thread
                            // rather than on first call from the UI.
                            RuntimeHelpers.PrepareMethod(mi.MethodHandle);
                        }
                    }
                  }
                  catch (Exception x)
                  {
                      LogCentral.Current.LogWarn("Assembly could not be prepared during warm-up.", x);
                  }
                }
                // Query the available assemblies so the corresponding lazy-load operations
                // will be done now to make loading them ready.
                var tempHelperVar = PlugInManager.AllAvailableAssemblies;
            }))
            {
                // Lowest priority keeps it from competing with the UI thread, and as a background
                // thread it does not keep the process alive after the main thread ends.
                Priority = ThreadPriority.Lowest,
                IsBackground = true,
            };
            jitThread.Start();
        }

        #endregion
        /// <summary>
        /// Initializes the singleton instance of the Host. This instance variable must be set before calling this method.
        /// </summary>
        protected override void InitializeInstance()
        {
            // Base initialization runs first; the non-blocking flag read next from the command
            // line is what all MessageBoxShow overloads check.
            base.InitializeInstance();

            IsNonblockingGui = ProducerCommandLineInfo.Current.IsNonblockingGui;

            // The host becomes the persistence store for MessageBoxEx settings and the global
            // notify sink that receives OnPersistTemporaryFile calls from editors; ExitInstance
            // clears the sink again.
            MessageBoxExManager.Storage = this;
            ExtendedWebBrowserEditorControlBase.GlobalNotifySink = this;
            LogCentral.Current.LogInfo(string.Format("Application started. Version {0}, date {1}, flavor {2}.",
                ApplicationBuildVersion, ApplicationBuildDate, ApplicationBuildFlavour));
            // Turned off only after the start-up line with version, date and flavour has been
            // logged.
            LogCentral.Current.EnableMoreInformationEvents = false;
        }

        protected override void ExitInstance()
        {
            base.ExitInstance();

            // Cleared after base shutdown so editors stop calling back into this host.
            ExtendedWebBrowserEditorControlBase.GlobalNotifySink = null;
        }

        private static void showSplash()
        {
            SplashScreenDisplayer.ShowSplashScreen();
        }

        /// <summary>
        /// Classifies the exception: displayErrorForm 0 means handled here with a message box or
        /// dropped, 1 means it is logged as an error, offered to ExceptionOccured subscribers and
        /// possibly shown in the error form. During a forced exit every exception is logged and
        /// dropped before classification. A null e, as from the domain handler with a non-Exception
        /// object, matches no type and takes the error path.
        /// </summary>
        private void doHandleException(Exception e)
        {
            Int32 displayErrorForm;
            if (ForcedApplicationExit)
            {
                LogCentral.Current.LogError("Exception during forced application exit occurred. Ignoring", e);
                return;
            }
            // ObjectDisposedException is dropped without a message or log entry.
            if (e is ObjectDisposedException)
            {
                displayErrorForm = 0;
            }
            else if (e is ValidationException)
            {
                // Validation, workflow, permission and lock exceptions are shown as a warning box
                // with their own message and never reach the error form.
                MessageBoxShow(Form.ActiveForm, e.Message, RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                displayErrorForm = 0;
            }
            else if (e is WorkflowException)
            {
                MessageBoxShow(Form.ActiveForm, e.Message, RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                displayErrorForm = 0;
            }
            else if (e is PermissionException)
            {
                MessageBoxShow(Form.ActiveForm, e.Message, RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                displayErrorForm = 0;
            }
            else if (e is LockException)
            {
                MessageBoxShow(Form.ActiveForm, e.Message, RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                displayErrorForm = 0;
            }
            else if (e is ExitApplicationException)
            {
                // Ends the process at once; the Exit call and the assignment after it only matter
                // if the kill does not end execution.
                Process.GetCurrentProcess().Kill();
                Application.Exit();
                displayErrorForm = 0;
            }
            else if (e is LicensingException)
            {
                // Licensing exceptions are dropped silently, as are cancellations further down.
                displayErrorForm = 0;
            }
            else if (e is MessageBoxException)
            {
                // The exception supplies its own buttons and icon; the user's answer is ignored.
                MessageBoxShow(Form.ActiveForm, e.Message, RuntimeBaseConfiguration.ApplicationTitle,
                    (e as MessageBoxException).Buttons, (e as MessageBoxException).Icon);
                displayErrorForm = 0;
            }
            else if (e is CancelOperationException)
            {
                displayErrorForm = 0;
            }
            else if (e is DBConcurrencyException)
            {
                // Logged as a warning here and again as an error in the error-form path, so it
                // appears twice in the log.
                LogCentral.Current.LogWarn("DBConcurrencyException occurred.", e);
                displayErrorForm = 1;
            }
            else if (e is PersistentPairStorageException)
            {
                LogCentral.Current.LogWarn("PersistentPairStorageException occurred.", e);
                // Only an inner UnauthorizedAccessException suppresses the error form; no inner
                // exception or any other inner type, such as an IOException, shows it.
                if (e.InnerException == null)
                    displayErrorForm = 1;
                else if (e.InnerException is UnauthorizedAccessException)
                    displayErrorForm = 0;
                else
                    displayErrorForm = 1;
            }
            else
            {
                displayErrorForm = 1;
            }

            if (displayErrorForm != 0)
            {
                LogCentral.Current.LogError("Exception occurred.", e);
                try
                {
                    var eventArg = new ExceptionOccuredEventArgs(e);
                    OnExceptionOccured(eventArg);
                    // Subscribers can steer the routing result; only Default and
                    // RunDefaultAndContinue lead to the error form, any other value suppresses it.
                    if (eventArg.RoutingResult == ExceptionOccuredEventArgs.HandlerRoutingResult.Default
                        || eventArg.RoutingResult == ExceptionOccuredEventArgs.HandlerRoutingResult.RunDefaultAndContinue)
                    {
                        var v = MainForm;
                        // The error form is marshalled to the main form's thread and owned by the
                        // active form; an Abort answer ends the process.
                        FormHelper.SyncInvoke(v, delegate
                        {
                            using (ErrorForm errorForm = new ErrorForm(e))
                            {
                                DialogResult result = errorForm.ShowDialog(Form.ActiveForm);
                                if (result == DialogResult.Abort)
                                {
                                    Process.GetCurrentProcess().Kill();
                                    Application.Exit();
                                }
                            }
                        });
                    }
                }
                catch (Exception deepException)
                {
                    // Any failure in the subscribers or the error form ends in a plain error box
                    // with the secondary exception's message, so the handler does not throw out of
                    // itself.
                    LogCentral.Current.LogError("Exception occurred during exception handling.", deepException);
                    MessageBoxShow(Form.ActiveForm, deepException.Message, RuntimeBaseConfiguration.ApplicationTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region IPlugInHost Members

        protected override void OnStateChanged(HostStateChangedEventArgs args)
        {
            // Base handling runs before the plug-in StateChanged event, which receives the same
            // args.
            base.OnStateChanged(args);

            if (StateChanged != null)
            {
                StateChanged(this, args);
            }
        }

        protected override void OnWebProjectLoaded(EventArgs e)
        {
            base.OnWebProjectLoaded(e);

            // Each project lifecycle override raises StateChanged with a fixed name and the
            // current project; plug-ins tell the events apart by that name.
            HostStateChangedEventArgs e2 = new HostStateChangedEventArgs("WebProjectLoaded",
                this.WebProject);
            OnStateChanged(e2);
        }

        protected override void OnWebProjectClosing(EventArgs e)
        {
            base.OnWebProjectClosing(e);

            HostStateChangedEventArgs e2 = new HostStateChangedEventArgs("WebProjectClosing",
                this.WebProject);
            OnStateChanged(e2);
        }

        protected override void OnWebProjectClosed(EventArgs e)
        {
            base.OnWebProjectClosed(e);

            HostStateChangedEventArgs e2 = new HostStateChangedEventArgs("WebProjectClosed",
                this.WebProject);
            OnStateChanged(e2);
        }

        /// <summary>
        /// Makes the specified help topic visible.
        /// </summary>
        /// <param name="topic">The name of the topic.</param>
        protected override void ShowHelpTopic(string topic)
        {
            // Every topic opens the PDF manual; the topic name is not used.
            ShowPdfManual();
        }

        #endregion

        #region Private methods

        private void Current_StateDirty(object sender, EventArgs e)
        {
            // The context is dropped rather than updated; CommonUIStateContext rebuilds it on next
            // read.
            _commonUIStateContext = null;
        }

        #endregion

        #region Event Handlers

        private void currentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject can be a non-Exception object, in which case the as cast passes null
            // on.
            doHandleException(e.ExceptionObject as Exception);
        }

        private void application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            doHandleException(e.Exception);
        }

        private static void layoutManager_ResolveEditorType(object sender, ResolveEditorTypeEventArgs e)
        {
            // A new resolver is created for each event and kept only for that call.
            EditorTypeResolver resolver = new EditorTypeResolver();
            resolver.DoResolve(e);
        }

        private static string logCentral_FindConfigurationFilePath(object sender)
        {
            // Static because it is attached in Main before any host instance exists.
            return LogFileManager.LogConfigurationFilePath.FullName;
        }

        #endregion

        #region Activation logic

        public event ActivateAppEventHandler ActivateApp;

        internal void NotifyActivateApp(Message message)
        {
            ActivateAppEventArgs args;
            // Any nonzero WParam means activated, so 1 gives true and 0 gives false; LParam is
            // passed on as an int.
            int state = (int)message.WParam;
            args = new ActivateAppEventArgs(state != 0, (int)message.LParam);
            onActivateApp(args);
        }

        private void onActivateApp(ActivateAppEventArgs args)
        {
            // Raised only when there are subscribers.
            if (ActivateApp != null)
            {
                ActivateApp(this, args);
            }
        }

        #endregion

        #region Helpers

        public void Log(string text)
        {
            LogCentral.Current.LogInfo(text);
        }

        public void LogWarning(string text)
        {
            LogCentral.Current.LogWarn(text);
        }

        public void LogError(string text)
        {
            LogCentral.Current.LogError(text);
        }

        /// <summary>
        /// Only pumps pending window messages; it neither checks nor signals a stop itself, and
        /// handlers can run reentrantly during the call.
        /// </summary>
        public void CheckAsynchronousStopProcessing()
        {
            Application.DoEvents();
        }

        #endregion

        #region IHostOfPlugIn Members

        public object GetObjectByType(string typeName)
        {
            // The name is resolved case-insensitively and Type.GetType throws when it is not
            // found, so unknown names fail there rather than with the exception below.
            return GetObjectByType(Type.GetType(typeName, true, true));
        }

        public object GetObjectByType(Type type)
        {
            // Types must match exactly: only this concrete Host type and exactly WebProject are
            // served; base types, interfaces and anything else throw.
            if (type == this.GetType())
            {
                return this;
            }
            if (type == typeof(WebProject))
            {
                return WebProject;
            }

            throw new Exception(string.Format(Resources.Str_Host_TypeForGetObjectByType, type));
        }

        public object GetObjectByName(string name)
        {
            // Null and empty names both throw ArgumentNullException, and matching ignores case, so
            // "MainForm" and "MAINFORM" both work; the main form can still be null before process
            // creates it.
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");
            switch (name.ToLowerInvariant())
            {
                case "host":
                    return this;
                case "webproject":
                    return this.WebProject;
                case "mainform":
                    return this.MainForm;
            }
            throw new Exception(string.Format(Resources.Str_Host_UnknownNameForGetObjectByName, name));
        }

        public event EventHandler<NorvoFen.PlugInConnector.HostStateChangedEventArgs> StateChanged;

        /// <summary>
        /// Dispatches on three exact, case-sensitive method names and casts arguments[0], so a
        /// missing argument or one of the wrong type throws before any work. ShowUserSelectForm
        /// returns the dialog result together with the form's user whatever the answer was, while
        /// the two Goto commands return null and pass 0 as item ID for a page.
        /// </summary>
        public object ExecuteMethod(string methodName, params object[] arguments)
        {
            if (methodName == "ShowUserSelectForm")
            {
                using (UserSelectForm form = new UserSelectForm())
                {
                    form.User = (WebUser)arguments[0];
                    DialogResult dialogResult = form.ShowDialog(Form.ActiveForm);
                    return new Pair<DialogResult, WebUser>(dialogResult, form.User);
                }
            }
            else if (methodName == "GotoPage")
            {
                WebPage page = (WebPage)arguments[0];
                DeleteUsedElementForm.Goto(page.ID, 0);
                return null;
            }
            else if (methodName == "GotoPageItem")
            {
                WebPageItem item = (WebPageItem)arguments[0];
                DeleteUsedElementForm.Goto(item.PageID, item.ID);
                return null;
            }
            else
            {
                throw new ArgumentException(
                    string.Format(Resources.Str_Host_ExecuteMethod_UnknownMethodName, methodName),
                    "methodName");
            }
        }

        public object RestoreValue(string name)
        {
            // Reads from the same PersistanceHelper store that holds
            // LastWebProjectFileOrFolderPath, so plug-ins share that namespace of names.
            return PersistanceHelper.RestoreValue(name);
        }

        public void SaveValue(string name, object value)
        {
            PersistanceHelper.SaveValue(name, value);
        }
        #endregion

        #region NorvoFen.DesktopDesigner.Code.IDesktopDesignerHost Members

        /// <summary>
        /// The ref argument is replaced only when the dialog returns OK and the form also reports
        /// WasClosedWithOK; otherwise it stays as passed and Cancel is returned. The dialog is
        /// shown without an explicit owner.
        /// </summary>
        DialogResult NorvoFen.DesktopDesigner.Code.IDesktopDesignerHost.EditImageAsset(ref WebImageAsset imageAsset)
        {
            using (AssetManagementImagesForm form = new AssetManagementImagesForm())
            {
                form.SelectedAsset = imageAsset;
                form.SelectionMode = AssetSelectionMode.SingleSelect;
                if (form.ShowDialog() == DialogResult.OK && form.WasClosedWithOK)
                {
                    imageAsset = form.SelectedAsset;
                    return DialogResult.OK;
                }
                else
                {
                    return DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Same selection rule as EditImageAsset, using the file asset form.
        /// </summary>
        DialogResult NorvoFen.DesktopDesigner.Code.IDesktopDesignerHost.EditFileAsset(ref WebFileAsset fileAsset)
        {
            using (AssetManagementFilesForm form = new AssetManagementFilesForm())
            {
                form.SelectedAsset = fileAsset;
                form.SelectionMode = AssetSelectionMode.SingleSelect;
                if (form.ShowDialog() == DialogResult.OK && form.WasClosedWithOK)
                {
                    fileAsset = form.SelectedAsset;
                    return DialogResult.OK;
                }
                else
                {
                    return DialogResult.Cancel;
                }
            }
        }

        #endregion
    }
}
