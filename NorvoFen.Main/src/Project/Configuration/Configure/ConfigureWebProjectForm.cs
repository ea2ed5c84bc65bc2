/*
 * Hosts the web-project settings dialog, whose seven content controls (CSS, links, elements, SEO,
 * Open Graph, icons, server) each handle one settings area while the form fans every lifecycle
 * step out to all of them. Load restores the window state, fills lists and then controls from the
 * project, binds the left selector to the tab control and only then arms the rebuild flags. OK
 * copies every control back into the project, may add a search page, and stores three settings
 * groups. Content controls report back through NeedUpdateUI events and the two markAs methods,
 * which record why the project needs a rebuild or a modified build state.
 */
namespace NorvoFen.Main.Project.Configuration.Configure
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using EltaTor.WinForms.Common;
    using EltaTor.WinForms.Persistance;

    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
    using NorvoFen.LicensingV16;
    using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
    using NorvoFen.Main.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

    #endregion

    public partial class ConfigureWebProjectForm : DevExpressXtraFormBase
    {
        #region Constructors

        /// <summary>
        /// CA2214 is suppressed because the constructor calls overridable members, PerformUpdateUI
        /// and the content controls' Initialize, while the form is still being constructed.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ConfigureWebProjectForm()
        {
            this.InitializeComponent();

            // The wiring is skipped in design mode, so the designer never touches MainHost, the
            // license check or the content controls' runtime setup.
            if (!DesignModeHelper.IsDesignMode)
            {
                // Any content control can ask for a full UI refresh; the form answers by
                // refreshing itself, which in DoUpdateUI also refreshes every content control.
                this.cssContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
                this.extraMenuContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
                this.nameContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
                this.seoContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
                this.openGraphContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
                this.faviconsEtAlContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
                this.serverContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
                // Without the SeoWorkSheet feature only the SEO tab page is removed; seoContent is
                // still initialized, filled and read back like the others.
                if (!LicenseManager.Instance.HasFeature(FeatureTypes.SeoWorkSheet))
                {
                    this.tabControl.TabPages.Remove(this.seoTabPage);
                }

                // Each content control receives this form so it can later call markAsNeedRebuild
                // or markAsNeedsSetProjectBuildStateModified.
                this.cssContent.Initialize(this);
                this.extraMenuContent.Initialize(this);
                this.nameContent.Initialize(this);
                this.seoContent.Initialize(this);
                this.openGraphContent.Initialize(this);
                this.faviconsEtAlContent.Initialize(this);
                this.serverContent.Initialize(this);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stays false until Load has filled the controls, so value changes raised while filling do
        /// not set the rebuild flags.
        /// </summary>
        private bool _wasInitialized;

        /// <summary>
        /// Set only through markAsNeedRebuild; once true it is never reset by this form.
        /// </summary>
        public bool NeedsRebuild
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds the reason from the most recent markAsNeedRebuild call; earlier reasons are
        /// overwritten.
        /// </summary>
        public string NeedsRebuildReason
        {
            get;
            private set;
        }

        public bool NeedsSetProjectBuildStateModified
        {
            get;
            private set;
        }

        public string NeedsSetProjectBuildStateModifiedReason
        {
            get;
            private set;
        }

        #endregion

        #region InitiallyFillLists

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.cssContent.InitiallyFillLists();
            this.extraMenuContent.InitiallyFillLists();
            this.nameContent.InitiallyFillLists();
            this.seoContent.InitiallyFillLists();
            this.openGraphContent.InitiallyFillLists();
            this.faviconsEtAlContent.InitiallyFillLists();
            this.serverContent.InitiallyFillLists();
        }

        #endregion

        #region FillItemToControls

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            this.cssContent.FillItemToControls();
            this.extraMenuContent.FillItemToControls();
            this.nameContent.FillItemToControls();
            this.seoContent.FillItemToControls();
            this.openGraphContent.FillItemToControls();
            this.faviconsEtAlContent.FillItemToControls();
            this.serverContent.FillItemToControls();
        }

        #endregion

        #region FillControlsToItem

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            this.cssContent.FillControlsToItem();
            this.extraMenuContent.FillControlsToItem();
            this.nameContent.FillControlsToItem();
            this.seoContent.FillControlsToItem();
            this.openGraphContent.FillControlsToItem();
            this.faviconsEtAlContent.FillControlsToItem();
            this.serverContent.FillControlsToItem();

            // Runs after every content control has written its values, so the search page check
            // sees the settings just entered.
            var searchPageController = new SearchPageController(MainHost.Instance.Project);
            if (searchPageController.CheckEnsureSearchPagePresent())
            {
                // _wasInitialized is true here because this only runs on OK, after Load, so the
                // flag is always recorded.
                this.markAsNeedRebuild("Suchergebnisseite wurde automatisch ergänzt.");
            }
        }

        #endregion

        #region DoUpdateUI

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // The refresh is skipped while the application is exiting or when the
                // UuiController filters this request out.
                if (!MainHost.Instance.IsExiting && this.UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    this.cssContent.PerformUpdateUI(null);
                    this.extraMenuContent.PerformUpdateUI(null);
                    this.nameContent.PerformUpdateUI(null);
                    this.seoContent.PerformUpdateUI(null);
                    this.openGraphContent.PerformUpdateUI(null);
                    this.faviconsEtAlContent.PerformUpdateUI(null);
                    this.serverContent.PerformUpdateUI(null);
                }
            }
        }

        #endregion

        #region Ereignishandler

        private void ConfigureWebProjectForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // Restores the window state saved by FormClosing, and CenterToParent then
                // overrides the restored position.
                WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this, null);

                this.CenterToParent();

                // Lists must be filled before FillItemToControls so the controls can select the
                // project's stored values in them.
                this.InitiallyFillLists();
                this.FillItemToControls();
                this.projectConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);

                // Armed only after filling, then one refresh brings the button and control states
                // in line with the loaded values.
                this._wasInitialized = true;
                this.PerformUpdateUI(null);

                // When the caller asked for the CSS page, it is selected here and notified, and
                // Shown notifies it once more.
                if (this.JumpDirectlyCssStyles)
                {
                    this.tabControl.SelectedTabPage = this.cssTabPage;
                    this.cssContent.NotifyShown();
                }
            }
        }

        private void ConfigureWebProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the window state on every close, whether the dialog ends with OK or Cancel.
            WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
        }

        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The controls are written into the project before the three settings groups are
            // stored, otherwise old values would be persisted.
            this.FillControlsToItem();

            MainHost.Instance.Project.SettingsGeneral.Store();
            MainHost.Instance.Project.SettingsOutput.Store();
            MainHost.Instance.Project.SettingsLayout.Store();
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Calls before Load has finished are ignored, so only changes made by the user count.
        /// </summary>
        internal void markAsNeedRebuild(string reason)
        {
            if (this._wasInitialized)
            {
                this.NeedsRebuild = true;
                this.NeedsRebuildReason = reason;
            }
        }

        internal void markAsNeedsSetProjectBuildStateModified(string reason)
        {
            if (this._wasInitialized)
            {
                this.NeedsSetProjectBuildStateModified = true;
                this.NeedsSetProjectBuildStateModifiedReason = reason;
            }
        }

        private void ConfigureWebProjectForm_Shown(object sender, EventArgs e)
        {
            if (this.JumpDirectlyCssStyles)
            {
                // Queued asynchronously, the delegate waits 50 ms before notifying the CSS content
                // a second time, after the form has appeared.
                FormHelper.SyncOrAsyncInvoke(
                    this,
                    AsyncMode.Asynchronous,
                    new Action(
                        () =>
                            {
                                System.Threading.Thread.Sleep(50);
                                this.cssContent.NotifyShown();
                            }));
            }
        }

        /// <summary>
        /// Only the caller sets this, before showing the form; the form itself only reads it.
        /// </summary>
        public bool JumpDirectlyCssStyles
        {
            private get;
            set;
        }

        /// <summary>
        /// Refreshes first so buttonOK.Enabled reflects the current input, then clicks OK only when
        /// allowed, which runs buttonOK_Click and closes with DialogResult.OK.
        /// </summary>
        public void NotifyWantOK()
        {
            this.PerformUpdateUI(null);
            if (this.buttonOK.Enabled)
            {
                this.buttonOK.PerformClick();
            }
        }

        #endregion
    }
}
