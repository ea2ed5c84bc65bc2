/*
 * Puts three content controls (publishing, rendering, pages) in one dialog and passes each
 * form-level operation on to all three. Their NeedUpdateUI events are routed back into the form's
 * own PerformUpdateUI. DoUpdateUI, InitiallyFillLists and the Ctrl+A key each call the matching
 * method on every control in the same order. On load the saved window state is restored, the left
 * selector list is bound to the tab control and the lists are filled; on closing the state is
 * saved back to the same storage.
 */
#nullable disable annotations

using System;
using System.Data;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;

using EltaTor.Common;
using EltaTor.Tools;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;

using Debug = System.Diagnostics.Debug;

namespace NorvoFen.Main.Project.Settings.InternalLists
{
    public partial class InternalListsAndQueuesForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
    {
        public InternalListsAndQueuesForm()
        {
            InitializeComponent();

            // Handlers are subscribed before Initialize runs, so a NeedUpdateUI raised during
            // Initialize already reaches the form.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.publishingContent.NeedUpdateUI += (a, b) =>
                {
                    this.PerformUpdateUI();
                };

                this.renderingContent.NeedUpdateUI += (a, b) =>
                {
                    this.PerformUpdateUI();
                };

                this.pagesContent.NeedUpdateUI += (a, b) =>
                {
                    this.PerformUpdateUI();
                };

                this.publishingContent.Initialize(this);
                this.renderingContent.Initialize(this);
                this.pagesContent.Initialize(this);
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Returns early in design mode, while the application is exiting, or when
            // UuiController declines this request; only then are the three controls left
            // unrefreshed.
            if (DesignModeHelper.IsDesignMode)
                return;
            if (MainHost.Instance.IsExiting)
                return;
            if (!this.UuiController.ShouldProcess(information))
                return;

            this.publishingContent.PerformUpdateUI();
            this.renderingContent.PerformUpdateUI();
            this.pagesContent.PerformUpdateUI();
        }

        protected override void InitiallyFillLists()
        {
            // Base filling runs first, then each content control fills its own lists.
            base.InitiallyFillLists();
            this.publishingContent.InitiallyFillLists();
            this.renderingContent.InitiallyFillLists();
            this.pagesContent.InitiallyFillLists();
        }

        private void AdvancedWebSettingsForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                var restoreInformation = new RestoreInformation();
                // RestoreState receives a suggested zoom of 80 percent.
                restoreInformation.SuggestZoomPercent = 80;

                RestoreResult result = WinFormsPersistanceHelper.RestoreState(
                    MainHost.Instance.ApplicationLifetimeStorage,
                    this,
                    restoreInformation);

                // When the restored state did not place the form, it is centred over its parent
                // instead.
                if (!result.DidMoveForm)
                {
                    this.CenterToParent();
                }

                this.webSettingsTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);

                // The UI is refreshed once before the lists are filled and again afterwards, so
                // the filled lists are reflected.
                PerformUpdateUI();
                this.InitiallyFillLists();
                PerformUpdateUI();
            }
        }

        private void AdvancedWebSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(
                    MainHost.Instance.ApplicationLifetimeStorage,
                    this,
                    null);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // HandleKey sees every dialog key first, but the base processing still runs, so Ctrl+A
            // is not consumed here.
            this.HandleKey(keyData);
            return base.ProcessDialogKey(keyData);
        }

        private void HandleKey(Keys keyData)
        {
            Keys key = (keyData);

            switch (key)
            {
                // Ctrl+A empties pages, render queue items and publish items under a wait cursor,
                // then refreshes the UI once.
                case Keys.Control | Keys.A:
                    using (new WaitCursor(this))
                    {
                        this.pagesContent.CoreRemoveAllPages();
                        this.renderingContent.CoreRemoveAllRenderQueueItems();
                        this.publishingContent.CoreRemoveAllPublishItems();

                        PerformUpdateUI();
                    }

                    break;
            }
        }

        private void InternalListsAndQueuesForm_Shown(object sender, EventArgs e)
        {
            // When the form first appears, focus goes to the selector list rather than to the tab
            // content.
            this.webSettingsTabPageSelectorControl.Select();
            this.webSettingsTabPageSelectorControl.Focus();
        }
    }
}
