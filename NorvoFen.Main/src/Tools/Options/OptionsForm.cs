namespace NorvoFen.Main.Tools.Options
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    using EltaTor.WinForms.Common;
    using EltaTor.WinForms.Persistance;

    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Logging;
    using NorvoFen.Main.Main.MainWindow.Core;

    #endregion

    /// <summary>
    /// The program options: general settings, skin, cache, logging and the maintenance actions,
    /// one content control per page.
    /// </summary>
    public partial class OptionsForm : DevExpressXtraFormBase
    {
        #region Constructors

        public OptionsForm()
        {
            this.InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                this.optionsContent.Initialize(this);
                this.skinContent.Initialize(this);
                this.cacheContent.Initialize(this);
                this.logContent.Initialize(this);
                this.actionsContent.Initialize(this);
            }
        }

        #endregion

        #region Properties

        private bool _gotCtrlKey;

        /// <summary>
        /// Set by a page whose changed value takes effect only after the program restarts.
        /// </summary>
        public bool NeedAskRestart
        {
            get;
            set;
        }

        /// <summary>
        /// An action that the main form runs after this dialog has closed.
        /// </summary>
        public Action<MainForm> DialogCloseAction
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Opened with the Ctrl key held, the dialog starts on the actions page.
        /// </summary>
        public void Initialize(bool gotCtrlKey)
        {
            this._gotCtrlKey = gotCtrlKey;
        }

        #endregion

        #region InitiallyFillLists

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.optionsContent.InitiallyFillLists();
            this.skinContent.InitiallyFillLists();
            this.cacheContent.InitiallyFillLists();
            this.logContent.InitiallyFillLists();
            this.actionsContent.InitiallyFillLists();
        }

        #endregion

        #region FillItemToControls

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            this.optionsContent.FillItemToControls();
            this.skinContent.FillItemToControls();
            this.cacheContent.FillItemToControls();
            this.logContent.FillItemToControls();
            this.actionsContent.FillItemToControls();
        }

        #endregion

        #region FillControlsToItem

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            this.optionsContent.FillControlsToItem();
            this.skinContent.FillControlsToItem();
            this.cacheContent.FillControlsToItem();
            this.logContent.FillControlsToItem();
            this.actionsContent.FillControlsToItem();
        }

        #endregion

        #region DoUpdateUI

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                if (!MainHost.Instance.IsExiting && this.UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    this.optionsContent.PerformUpdateUI(null);
                    this.skinContent.PerformUpdateUI(null);
                    this.cacheContent.PerformUpdateUI(null);
                    this.logContent.PerformUpdateUI(null);
                    this.actionsContent.PerformUpdateUI(null);
                }
            }
        }

        #endregion

        #region Ereignishandler

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this, null);

                this.CenterToParent();

                this.InitiallyFillLists();
                this.FillItemToControls();
                this.optionsTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);

                // The actions list is filled once, when its page is first set up.
                this.actionsContent.NotifyInitializeTab();

                if (this._gotCtrlKey)
                {
                    this.tabControl.SelectedTabPage = this.actionsTabPage;
                }

                this.PerformUpdateUI(null);
            }
        }

        private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
        }

        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.FillControlsToItem();

            // Logging and skin changes are read at start-up only. The question is asked once this
            // dialog has closed: a restart begun inside its modal loop leaves the main loop running.
            if (this.NeedAskRestart)
            {
                this.DialogCloseAction = MainFormLoggingHelper.AskRestart;
            }
        }

        #endregion
    }
}
