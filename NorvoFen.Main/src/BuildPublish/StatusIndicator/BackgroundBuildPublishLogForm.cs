/*
 * A DevExpress form shows the log of background build and publish work, with an average transfer
 * rate label and a clear button in the footer. Load restores the saved window state, centers the
 * form, hooks the log's TextChanged event, fills the controls and runs a first UI update. After
 * that, each text change calls PerformUpdateUI, and the DoUpdateUI override shows or hides the
 * clear button and moves the label. Closing because the owner is closing only hides the form; the
 * other close reasons save its state. The log control's write-to-disk flag is copied from the
 * project settings on load, on every visibility change and in NotifyError.
 */
namespace NorvoFen.Main.BuildPublish.StatusIndicator
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    using EltaTor.WinForms.Persistance;

    using NorvoFen.Main.AppHost;
    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
    using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
    using NorvoFen.RuntimeGui.MiscControls;

    #endregion Using Directives

    public class BackgroundBuildPublishLogForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Holds the label's X as set by InitializeComponent, which is 54. In design mode the
        /// assignment is skipped, so it stays 0.
        /// </summary>
        private readonly int _initialAvgLabelX;

        /// <summary>
        /// The left, top and right margins share this value of 9, while the bottom margin is 0.
        /// </summary>
        private const int OneMargin = 9;
        public const int MarginLeft = OneMargin;
        public const int MarginTop = OneMargin;
        public const int MarginRight = OneMargin;
        public const int MarginBottom = 0;

        public BackgroundBuildPublishLogForm()
        {
            this.InitializeComponent();

            if (DesignModeHelper.IsDesignMode == false)
            {
                this.avgSpeedLabel.Text = string.Empty;
                // Saved before any move in DoUpdateUI, so the label can always return to its
                // designer position.
                this._initialAvgLabelX = this.avgSpeedLabel.Left;
            }
        }

        /// <summary>
        /// Gives callers the log control through the ILogTarget interface, so they can write to the
        /// log without reaching the control itself.
        /// </summary>
        public NorvoFen.CommonInterfaces.ILogTarget LogTarget
        {
            get { return this.loggingControl; }
        }

        /// <summary>
        /// This class only writes ProgressText, which FillItemToControls resets to empty.
        /// </summary>
        public string ProgressText
        {
            get;
            set;
        }
        public int ProgressValue
        {
            get;
            set;
        }
        public int ProgressMaximum
        {
            get;
            set;
        }

        public int ProgressMinimum
        {
            get;
            set;
        }

        /// <summary>
        /// A null value becomes empty and outer whitespace is trimmed, so " 1.2 MB/s " shows as
        /// "1.2 MB/s". The label is moved only in DoUpdateUI.
        /// </summary>
        public void SetAverageTransferRate(string avg)
        {
            this.avgSpeedLabel.Text = (avg ?? String.Empty).Trim();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            // No UI work while the host is exiting, since the form and its controls may already be
            // going away.
            if (MainHost.Instance.IsExiting == true)
            {
                return;
            }

            // Skips the update when the controller rejects this information object, so the base
            // update and the footer layout do not run.
            if (this.UuiController.ShouldProcess(information) == false)
            {
                return;
            }

            base.DoUpdateUI(information);
            // The clear button is only shown while the log has text, so an empty log offers
            // nothing to clear.
            this.buttonOptions.Visible = this.loggingControl.TextLength > 0;
            // With the clear button hidden, the label moves left onto the button's spot so no gap
            // is left; otherwise it goes back to its designer X.
            this.avgSpeedLabel.Left = this.loggingControl.TextLength > 0 ? this._initialAvgLabelX : this.buttonOptions.Left;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Runs after the base fill, so the base cannot leave ProgressText set to another
            // value.
            this.ProgressText = String.Empty;
        }

        private void BackgroundBuildPublishLogForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            // Restores the saved position first, then centers it on screen, so the restored
            // location is overridden.
            WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this);
            this.CenterToScreen();

            // Hooked here rather than in the constructor, so designer mode never wires it and
            // every log write refreshes the button and label layout.
            this.loggingControl.TextChanged += this.loggingControl_TextChanged;
            // Reads the setting before the first fill and update, so the first log writes already
            // follow it.
            this.loggingControl.WantWriteLogToDisk = MainHost.Instance.Project.SettingsGeneral.WantWriteLogFile;

            // Fills lists and controls before the first UI update so that update sees final
            // values.
            base.InitiallyFillLists();
            // Calls the base method directly rather than the override, so ProgressText is not
            // reset during Load.
            base.FillItemToControls();
            this.PerformUpdateUI();
        }

        private void BackgroundBuildPublishLogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Owner closing cancels the close and just hides the form,
            // keeping the log alive; TopMost is reset so a later plain show does not stay on top.
            switch (e.CloseReason)
            {
                case CloseReason.FormOwnerClosing:
                    e.Cancel = true;
                    Hide();
                    TopMost = false;
                    break;

                // Only these close reasons save the window position; the hide-only cases above
                // never save it.
                case CloseReason.None:
                case CloseReason.MdiFormClosing:
                case CloseReason.UserClosing:
                case CloseReason.TaskManagerClosing:
                case CloseReason.WindowsShutDown:
                case CloseReason.ApplicationExitCall:
                    // The Close button only hides the form and does not raise FormClosing, so this
                    // save runs only on real close paths such as the title bar or an application
                    // exit.
                    WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);
                    break;
            }
        }

        /// <summary>
        /// Hooked only in Load, so log writes trigger a refresh only after the form has loaded.
        /// </summary>
        private void loggingControl_TextChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void CmdClose_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the form and its log stay alive and can be shown again
            // by ShowIntelligent.
            this.Hide();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Re-reads the project setting on every show or hide, so a changed setting takes
            // effect without reopening.
            this.loggingControl.WantWriteLogToDisk = MainHost.Instance.Project.SettingsGeneral.WantWriteLogFile;
        }

        public void NotifyError()
        {
            // Only re-reads the disk-write setting, so the current value applies from this point
            // on.
            this.loggingControl.WantWriteLogToDisk = MainHost.Instance.Project.SettingsGeneral.WantWriteLogFile;
        }

        /// <summary>
        /// Returns false if no instance is open; otherwise shows the open one on top and returns
        /// true.
        /// </summary>
        public static bool CheckIsVisibleAndActivate()
        {
            // http://stackoverflow.com/questions/11441665/check-if-form-is-already-opened-shows-no-dialog-if-form-is-open
            var existingForm = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType() == typeof(BackgroundBuildPublishLogForm));
            // The match is on the exact type, so a subclass of this form would not be found. The
            // first match in Application.OpenForms is the one used.
            if (existingForm == null)
            {
                return false;
            }

            var blf = (BackgroundBuildPublishLogForm)existingForm;
            // Passing true makes the reactivated form topmost; the flag stays set until an
            // owner-close resets it.
            blf.ShowIntelligent(true);

            return true;
        }

        public void ShowIntelligent(bool wantTopMost)
        {
            // TopMost is set before Show so the form appears in its final z-order. BringToFront
            // and Activate then give it focus.
            this.TopMost = wantTopMost;
            this.Show();
            this.BringToFront();
            this.Activate();
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            // Clears the speed text together with the log, then refreshes so the button hides and
            // the label moves.
            this.SetAverageTransferRate(string.Empty);
            this.loggingControl.ClearLog();
            this.PerformUpdateUI();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The background color is read from the current skin once, when the control is first
            // created.
            var ai = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos;
            this.loggingControl.BackColor = ai.DialogTextBoxBackgroundColor;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container; the base Dispose then tears down the
            // form and its child controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The client height of 370 is split into the 1-pixel top line, the 325-pixel log that
        /// fills the middle, and the 44-pixel bottom panel. The label starts at X 54, which the
        /// constructor saves. The clear button sits at X 15, which is where DoUpdateUI moves the
        /// label when the button is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BackgroundBuildPublishLogForm));
            this.CmdClose = new MySimpleButton();
            this.formBottomPanel1 = new FormBottomPanel();
            this.avgSpeedLabel = new MyLabelControl();
            this.buttonOptions = new MyFormFooterSimpleButton();
            this.loggingControl = new LoggingRichEditControl();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdClose.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.CmdClose.Appearance.Options.UseFont = true;
            this.CmdClose.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.CmdClose.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdClose.DialogResult = DialogResult.Cancel;
            this.CmdClose.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.CmdClose.InternalCaptionOffset = new Point(0, 0);
            this.CmdClose.InternalImageOffset = new Point(0, 0);
            this.CmdClose.Location = new Point(304, 9);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new Size(93, 26);
            this.CmdClose.TabIndex = 0;
            this.CmdClose.Text = "SCHLIESSEN";
            this.CmdClose.WantDrawFocusRectangle = true;
            this.CmdClose.Click += this.CmdClose_Click;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.avgSpeedLabel);
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.CmdClose);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 326);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(418, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // avgSpeedLabel
            // 
            this.avgSpeedLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.avgSpeedLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.avgSpeedLabel.Appearance.Options.UseFont = true;
            this.avgSpeedLabel.Appearance.Options.UseForeColor = true;
            this.avgSpeedLabel.IsGrayed = true;
            this.avgSpeedLabel.Location = new Point(54, 13);
            this.avgSpeedLabel.Name = "avgSpeedLabel";
            this.avgSpeedLabel.Size = new Size(48, 19);
            this.avgSpeedLabel.TabIndex = 2;
            this.avgSpeedLabel.Text = "<AVG>";
            this.avgSpeedLabel.ToolTip = "Durchschnittliche Transferrate";
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonOptions.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonOptions.ImageOptions.Location = ImageLocation.MiddleCenter;
            this.buttonOptions.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonOptions.ImageOptions.SvgImage");
            this.buttonOptions.InternalCaptionOffset = new Point(0, 0);
            this.buttonOptions.InternalImageOffset = new Point(0, 0);
            this.buttonOptions.Location = new Point(15, 9);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.ShowFocusRectangle = DefaultBoolean.False;
            this.buttonOptions.Size = new Size(26, 26);
            this.buttonOptions.TabIndex = 1;
            this.buttonOptions.TabStop = false;
            this.buttonOptions.ToolTip = "Löschen";
            this.buttonOptions.Click += this.buttonOptions_Click;
            // 
            // loggingControl
            // 
            this.loggingControl.BorderStyle = BorderStyle.None;
            this.loggingControl.Dock = DockStyle.Fill;
            this.loggingControl.GainFocus = false;
            this.loggingControl.Location = new Point(0, 1);
            this.loggingControl.MinimumLogLevel = NorvoFen.CommonInterfaces.LogLevel.Info;
            this.loggingControl.Name = "loggingControl";
            this.loggingControl.ReadOnly = true;
            this.loggingControl.Size = new Size(418, 325);
            this.loggingControl.TabIndex = 2;
            this.loggingControl.Text = "";
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new Size(418, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // BackgroundBuildPublishLogForm
            // 
            this.AcceptButton = this.CmdClose;
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CmdClose;
            this.ClientSize = new Size(418, 370);
            this.Controls.Add(this.loggingControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(434, 408);
            this.Name = "BackgroundBuildPublishLogForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Protokoll";
            this.FormClosing += this.BackgroundBuildPublishLogForm_FormClosing;
            this.Load += this.BackgroundBuildPublishLogForm_Load;
            this.formBottomPanel1.ResumeLayout(false);
            this.formBottomPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private MySimpleButton CmdClose;
        private FormBottomPanel formBottomPanel1;
        private MyFormFooterSimpleButton buttonOptions;
        private MyLabelControl avgSpeedLabel;
        private LoggingRichEditControl loggingControl;
        private FormTopHorizontalLine formTopHorizontalLine;
        private IContainer components = null;
    }
}
