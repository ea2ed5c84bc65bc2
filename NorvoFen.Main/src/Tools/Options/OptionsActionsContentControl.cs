/*
 * Initialize creates the OptionsFormActions helper bound to the list box, and NotifyInitializeTab
 * later has it fill the list. Selection changes, double clicks and the timer all call
 * PerformUpdateUI, so DoUpdateUI decides whether the perform button is enabled. A successful
 * action disables the button, shows the OK picture and starts hideOKTimer. Its single tick runs
 * DoUpdateUI again, which re-enables the button and hides the mark when exactly one item is still
 * selected.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using NorvoFen.Main.AppHost;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.Tools.Options {
    /// <summary>
    /// Options panel listing web project maintenance actions; the perform button is enabled only
    /// while exactly one action is selected.
    /// </summary>
    public class OptionsActionsContentControl : DevExpressXtraUserControlBase {
        /// <summary>
        /// Owns hideOKTimer, so disposing the control also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Null until Initialize runs. The click handler and NotifyInitializeTab both dereference
        /// it.
        /// </summary>
        private OptionsFormActions _actions;
        private OptionsForm _owner;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl okPictureBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonPerformSelectedAction;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal.ListBoxWithoutFocusRectangle actionsListView;
        /// <summary>
        /// Interval is 3000 ms. It is started only after a successful action and stopped on its
        /// first tick.
        /// </summary>
        private System.Windows.Forms.Timer hideOKTimer;

        public OptionsActionsContentControl() {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode) {
            }
        }

        /// <summary>
        /// Must run before NotifyInitializeTab, which fills the list through the actions object
        /// created here.
        /// </summary>
        public void Initialize(OptionsForm owner) {
            _owner = owner;
            _actions = new OptionsFormActions(_owner, actionsListView);
        }

        public override void DoUpdateUI(UpdateUIInformation information) {
            // Skipped in the designer, while the application is exiting, and when UuiController
            // filters out this update request.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) {
                return;
            }

            base.DoUpdateUI(information);
            // After a successful action the button stays disabled until the selection changes,
            // because DoUpdateUI then hides the OK mark again.
            buttonPerformSelectedAction.Enabled = actionsListView.SelectedItems.Count == 1;
            if (buttonPerformSelectedAction.Enabled) {
                okPictureBox.Visible = false;
            }
        }

        private void actionsListView_SelectedIndexChanged(object sender, EventArgs e) {
            PerformUpdateUI(null);
            // Set after the update pass so a fresh single selection re-enables the button and
            // clears an earlier OK mark.
            buttonPerformSelectedAction.Enabled = actionsListView.SelectedItems.Count == 1;
            okPictureBox.Visible = false;
        }

        private void buttonPerformSelectedAction_Click(object sender, EventArgs e) {
            buttonPerformSelectedAction.Enabled = true;
            okPictureBox.Visible = false;
            // Relies on the button only being reachable with one selected item, which DoUpdateUI
            // enforces.
            OptionsFormActions.WebProjectSimpleActionToPerformWrapper actionToPerform = (OptionsFormActions.WebProjectSimpleActionToPerformWrapper)actionsListView.SelectedItems[0];
            // On failure the button stays enabled and the OK picture stays hidden, so the user can
            // retry at once.
            bool isSucceed = _actions.PerformAction(actionToPerform);
            // On success the button is disabled and the OK mark shown; the timer fires after 3000
            // ms to re-evaluate the UI.
            if (isSucceed) {
                buttonPerformSelectedAction.Enabled = false;
                okPictureBox.Visible = true;
                hideOKTimer.Start();
            }
        }

        private void actionsListView_DoubleClick(object sender, EventArgs e) {
            // Refreshes the enabled state first so a double click with no valid selection does
            // nothing.
            PerformUpdateUI(null);
            if (buttonPerformSelectedAction.Enabled) {
                // PerformClick runs the same click handler, so a double click behaves exactly like
                // pressing the button.
                buttonPerformSelectedAction.PerformClick();
            }
        }

        private void hideOKTimer_Tick(object sender, EventArgs e) {
            // Stopped first so the tick fires once per successful action.
            hideOKTimer.Stop();
            PerformUpdateUI(null);
        }

        public void NotifyInitializeTab() {
            // Needs Initialize to have run first, since the list is filled through _actions.
            _actions.Fill();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsActionsContentControl));
            this.okPictureBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            this.buttonPerformSelectedAction = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.actionsListView = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal.ListBoxWithoutFocusRectangle();
            this.hideOKTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.actionsListView)).BeginInit();
            this.SuspendLayout();
            // 
            // okPictureBox
            // 
            this.okPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.okPictureBox.DrawImageSize = new System.Drawing.Size(0, 0);
            this.okPictureBox.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.okPictureBox.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.okPictureBox.Location = new System.Drawing.Point(102, 292);
            this.okPictureBox.Name = "okPictureBox";
            this.okPictureBox.Size = new System.Drawing.Size(24, 24);
            this.okPictureBox.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("okPictureBox.SvgImage")));
            this.okPictureBox.TabIndex = 14;
            this.okPictureBox.Visible = false;
            // 
            // buttonPerformSelectedAction
            // 
            this.buttonPerformSelectedAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPerformSelectedAction.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonPerformSelectedAction.Appearance.Options.UseFont = true;
            this.buttonPerformSelectedAction.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonPerformSelectedAction.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonPerformSelectedAction.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonPerformSelectedAction.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonPerformSelectedAction.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonPerformSelectedAction.Location = new System.Drawing.Point(0, 290);
            this.buttonPerformSelectedAction.Name = "buttonPerformSelectedAction";
            this.buttonPerformSelectedAction.Size = new System.Drawing.Size(93, 26);
            this.buttonPerformSelectedAction.TabIndex = 13;
            this.buttonPerformSelectedAction.Text = "AUSFÜHREN";
            this.buttonPerformSelectedAction.WantDrawFocusRectangle = true;
            this.buttonPerformSelectedAction.Click += new System.EventHandler(this.buttonPerformSelectedAction_Click);
            // 
            // actionsListView
            // 
            this.actionsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.actionsListView.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.actionsListView.Appearance.Options.UseFont = true;
            this.actionsListView.Location = new System.Drawing.Point(0, 0);
            this.actionsListView.Name = "actionsListView";
            this.actionsListView.Size = new System.Drawing.Size(324, 283);
            this.actionsListView.TabIndex = 12;
            this.actionsListView.WantDisabledBorder = false;
            this.actionsListView.SelectedIndexChanged += new System.EventHandler(this.actionsListView_SelectedIndexChanged);
            this.actionsListView.DoubleClick += new System.EventHandler(this.actionsListView_DoubleClick);
            // 
            // hideOKTimer
            // 
            this.hideOKTimer.Interval = 3000;
            this.hideOKTimer.Tick += new System.EventHandler(this.hideOKTimer_Tick);
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.okPictureBox);
            this.Controls.Add(this.buttonPerformSelectedAction);
            this.Controls.Add(this.actionsListView);
            this.Name = "OptionsActionsContentControl";
            this.Size = new System.Drawing.Size(324, 316);
            ((System.ComponentModel.ISupportInitialize)(this.actionsListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
