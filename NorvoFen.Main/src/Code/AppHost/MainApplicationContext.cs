/*
 * Drives startup and shutdown of the main application. Based on the command-line path and the
 * configured startup behaviour, it either shows a new-website wizard modally first or opens the
 * main window directly. It then runs the message loop with itself as the context. The wizard
 * callback and the code after the dialog both call initializeMainForm, whose _mainFormInitialized
 * guard makes sure the main form and its web environment are built only once. Because the
 * inherited MainForm property is moved from the wizard to the main form, closing the main form is
 * what ends Application.Run, and doExit follows.
 */
using System.Windows.Forms;

using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.AppHost;

using NorvoFen.RuntimeBusinessLogic.Webbing.Project;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

using NorvoFen.RuntimeGui.ExtendedWebBrowser;

using NorvoFen.Main.UI.Common.BaseClasses;
using NorvoFen.Main.UI.Tools;
using NorvoFen.Main.UI.Startup;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.Main.UI.Project.NewWebsiteGeneration;

using NorvoFen.Main.Code.CacheManagement;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.CommandExecuting.Core;
using NorvoFen.RuntimeBase.App;
using Zeta.EnterpriseLibrary.Common.IO;

namespace NorvoFen.Main.Code.AppHost {
    /// <summary>
    /// Owns the host reference, the wizard and main window, and the web environment that is bound
    /// to whichever of the two windows is current.
    /// </summary>
    public sealed class MainApplicationContext : ApplicationContext {
        readonly MainHost _host;
        MainForm _mainForm;
        NewWebsiteWizardForm _newWebsiteForm;
        MainWebEnvironment _webEnvironment;
        /// <summary>
        /// Set once by initializeMainForm. It is read after the wizard closes to tell whether the
        /// main window was ever built.
        /// </summary>
        bool _mainFormInitialized;

        #region Current
        public MainApplicationContext(MainHost host) {
            _host = host;
        }
        internal void DoRun() {

            // True only when the command line gives no existing path and the configured behaviour
            // is NewWebsite.
            if (wantShowNewWebsiteForm) {
                _newWebsiteForm = new NewWebsiteWizardForm();
                this._newWebsiteForm.ShowInTaskbar = true;
                _webEnvironment = new MainWebEnvironment(_newWebsiteForm, this, _host);
                // Until the main form exists, the wizard is the context's form, and the web
                // environment is bound to it.
                MainForm = _newWebsiteForm;

                // Captured by the wizard callback below. It stays null unless the wizard hands
                // over a file or folder to load.
                Zeta.EnterpriseLibrary.Common.IO.FileOrDirectoryInfo wantLoad = null;
                // The callback builds and shows the main form while the wizard is still open, and
                // returns true to the wizard.
                _newWebsiteForm.Initialize(delegate(IWin32Window owner, FileOrDirectoryInfo fileOrFolderPath) {
                    wantLoad = fileOrFolderPath;
                    initializeMainForm(wantLoad);
                    return true;
                }, allowCancel: true);

                DialogResult result = _newWebsiteForm.ShowDialog();
                // startup-canceled
                if (!_mainFormInitialized) {
                    // Detaches the closed wizard from the context and drops the environment that
                    // was bound to it.
                    MainForm = null;
                    _webEnvironment = null;
                }
                
                // OK and Cancel both go on to the main window. Any other dialog result exits
                // straight away, unless a path was already chosen.
                if (result == DialogResult.OK || result == DialogResult.Cancel || wantLoad != null) {
                    
                    // Does nothing if the callback already built the main form. After a plain
                    // Cancel, the main form is created with a null wantLoad.
                    initializeMainForm(wantLoad);

                    // override current session-based value to "continue-last";
                    if (result == DialogResult.OK || wantLoad != null) {
                        // Only a NewWebsite setting is rewritten; any other configured behaviour
                        // is kept.
                        if (MainHost.Current.RuntimeBaseConfiguration.StartupBehaviour == StartupBehaviour.NewWebsite) {
                            MainHost.Current.RuntimeBaseConfiguration.StartupBehaviour = StartupBehaviour.LastWebsite;
                        }
                    }
                    
                    // after exit-button of _mainForm:
                    Application.Run(this);

                    doExit();
                } else {
                    doExit();
                }

            } else {
                initializeMainForm(wantLoad: null);
                Application.Run(this);

                // after exit-button pressed:
                doExit();
            }
        }
        /// <summary>
        /// Shutdown sequence shared by every branch of DoRun. IsExiting is set last, after the
        /// exit-form check.
        /// </summary>
        private void doExit() {
            MainHost.Current.BindExceptions(true);
            FreewareExitForm.CheckShow(null);
            MainHost.Current.IsExiting = true;
        }
        /// <summary>
        /// The flag is set before construction, so a nested call during creation or Initialize
        /// returns early. The new environment replaces the one bound to the wizard.
        /// </summary>
        private void initializeMainForm(FileOrDirectoryInfo wantLoad) {
            if (!_mainFormInitialized) {
                _mainFormInitialized = true;
                _mainForm = new MainForm();
                MainForm = _mainForm;
                _webEnvironment = new MainWebEnvironment(_mainForm, this, _host);
                _mainForm.Initialize(wantLoad);
                _mainForm.Show();
            }
        }
        /// <summary>
        /// Decides whether startup begins with the new-website wizard.
        /// </summary>
        static bool wantShowNewWebsiteForm { 
            get {
                // An existing command-line path takes priority over the configured startup
                // behaviour.
                bool pathChecked = ProducerCommandLineInfo.Current.WebFileOrFolderPath.Exists;
                if (pathChecked) {
                    return false;
                }

                NorvoFen.RuntimeBase.AppHost.StartupBehaviour startupBehaviour = MainHost.Current.RuntimeBaseConfiguration.StartupBehaviour;
                return startupBehaviour == NorvoFen.RuntimeBase.AppHost.StartupBehaviour.NewWebsite;
            } 
        }
        #endregion

        public MainWebEnvironment WebEnvironment {
            get { return _webEnvironment; }
        }
    }
}
