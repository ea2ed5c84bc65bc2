/*
 * Hosts a snapshot content control and passes its list filling, item filling and UI updates on to
 * that control. The content control raises NeedUpdateUI and NeedRestoreSnapshot. A restore request
 * opens a modal restore wizard; on success the form stores the restored path and rebuild flag and
 * closes with OK. The create button runs snapshot creation through SnapshotUIController and
 * refills the grid only when creation succeeds. On load the form centers itself, fills lists,
 * pushes items into the controls and then runs one UI update, in that order.
 */
using DevExpress.Skins;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;

namespace NorvoFen.Main.Snapshots.Restore {
    /// <summary>
    /// Dialog that lists snapshots of the open project. On a successful restore it closes with OK
    /// and exposes ProjectPathToLoad and WantRebuild for the caller to act on.
    /// </summary>
    public class SnapshotsForm : DevExpressXtraFormBase {
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private SnapshotsContentControl contentControl;
        private FormTopHorizontalLine formTopHorizontalLine;
        private MyFormFooterSimpleButton buttonNew;
        private IContainer components = null;

        public SnapshotsForm() {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode) {
                // Design-time instances skip the wiring because the content control's events are
                // only needed at run time.
                contentControl.NeedUpdateUI += (sender, e) => { PerformUpdateUI(null); };
                contentControl.NeedRestoreSnapshot += contentControl_NeedRestoreSnapshot;
            }
        }

        /// <summary>
        /// Null until a wizard run succeeds and reset to null after a failed one, so read it only
        /// after ShowDialog returned OK.
        /// </summary>
        public ZetaLongPaths.ZlpFileOrDirectoryInfo ProjectPathToLoad { get; private set; }

        /// <summary>
        /// False by default; true only together with a path that existed when the wizard finished.
        /// </summary>
        public bool WantRebuild { get; private set; }

        /// <summary>
        /// Lists are filled before items are pushed to the controls, so the content control has its
        /// rows before the first UI update.
        /// </summary>
        private void SnapshotsForm_Load(object sender, EventArgs e) {
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// ShouldProcess gates both this form and the content control, so a skipped update reaches
        /// neither. The content control then runs its own update with null information after the
        /// form's.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if (UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);
                contentControl.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// This override and the two below each run the form's base step first and then the same
        /// step on the content control, so both stay in one fill cycle.
        /// </summary>
        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();
            contentControl.InitiallyFillLists();
        }

        protected override void FillItemToControls() {
            base.FillItemToControls();
            contentControl.FillItemToControls();
        }

        protected override void FillControlsToItem() {
            base.FillControlsToItem();
            contentControl.FillControlsToItem();
        }

        /// <summary>
        /// Closes this dialog only when the wizard succeeds. Otherwise both results are reset, so
        /// the caller never sees a path from an earlier attempt.
        /// </summary>
        private void contentControl_NeedRestoreSnapshot(object sender, NeedRestoreSnapshotEventArgs e) {
            // The using block disposes the wizard after ShowDialog returns on both paths, so its
            // results must be read inside the block through GetResult.
            using (RestoreSnapshotWizardForm form = new RestoreSnapshotWizardForm()) {
                form.Initialize(e.FolderPath);
                form.ShowDialog(owner: this);
                if (form.IsSuccess) {
                    // The second output is discarded; only the path and the rebuild flag are kept.
                    form.GetResult(out ZetaLongPaths.ZlpFileOrDirectoryInfo path, out _, out bool rebuild);

                    ProjectPathToLoad = path;
                    // A rebuild is requested only if the restored path exists, so the caller never
                    // rebuilds a missing project.
                    WantRebuild = path.SafeExists() && rebuild;
                    // Setting DialogResult before Close makes ShowDialog return OK to the caller.
                    DialogResult = DialogResult.OK;
                    Close();
                } else {
                    ProjectPathToLoad = null;
                    WantRebuild = false;
                }
            }
        }

        private void buttonNew_Click(object sender, EventArgs e) {
            // The grid is refilled only after a successful create, so a cancelled or failed create
            // leaves the list untouched.
            bool success = SnapshotUIController.CreateSnapshot(this);
            if (success) {
                contentControl.FillGrid();
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// The cancel button is both AcceptButton and CancelButton, so Enter and Escape both close
        /// the dialog with Cancel. The bottom panel and top line dock around the content control,
        /// which fills the rest.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnapshotsForm));
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonNew = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.contentControl = new NorvoFen.Main.Snapshots.Restore.SnapshotsContentControl();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonNew);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 524);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(690, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.buttonNew.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonNew.ImageOptions.SvgImage")));
            this.buttonNew.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.Location = new System.Drawing.Point(15, 9);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonNew.Size = new System.Drawing.Size(155, 26);
            this.buttonNew.TabIndex = 4;
            this.buttonNew.TabStop = false;
            this.buttonNew.Text = "SNAPSHOT ERSTELLEN";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(576, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "SCHLIESSEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // contentControl
            // 
            this.contentControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.contentControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.contentControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.contentControl.Appearance.Options.UseBackColor = true;
            this.contentControl.Appearance.Options.UseFont = true;
            this.contentControl.Appearance.Options.UseForeColor = true;
            this.contentControl.AutoScrollPositionX = 0;
            this.contentControl.AutoScrollPositionY = 0;
            this.contentControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentControl.Location = new System.Drawing.Point(0, 1);
            this.contentControl.Name = "contentControl";
            this.contentControl.Size = new System.Drawing.Size(690, 523);
            this.contentControl.TabIndex = 0;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(690, 1);
            this.formTopHorizontalLine.TabIndex = 4;
            // 
            // SnapshotsForm
            // 
            this.AcceptButton = this.buttonCancel;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(690, 568);
            this.Controls.Add(this.contentControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "SnapshotsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Snapshots";
            this.Load += new System.EventHandler(this.SnapshotsForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
