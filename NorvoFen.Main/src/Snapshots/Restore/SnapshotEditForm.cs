/*
 * A fixed-size modal dialog that hosts a snapshot edit content control between a one-pixel top
 * line and a bottom panel holding OK and Cancel buttons. Each button carries a DialogResult, so
 * clicking it closes a dialog opened with ShowDialog and returns that result. AcceptButton and
 * CancelButton map Enter and Escape to the same two buttons.
 */
using System.Drawing;
using System.Windows.Forms;

using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;

namespace NorvoFen.Main.Snapshots.Restore;

public class SnapshotEditForm : DevExpressXtraFormBase
{
    public SnapshotEditForm()
    {
        InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components stays null unless the designer adds non-visual components, so the check skips
        // disposal in that case.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Designer erstellter Code

    private FormBottomPanel formBottomPanel1;
    private MySimpleButton buttonCancel;
    private MySimpleButton buttonOK;
    /// <summary>
    /// Its Fill docking works because it is added to Controls before the bottom panel and the top
    /// line, so it gets only the space those two leave.
    /// </summary>
    private SnapshotEditContentControl snapshotEditUserControl1;
    private FormTopHorizontalLine formTopHorizontalLine;

    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            snapshotEditUserControl1 = new NorvoFen.Main.Snapshots.Restore.SnapshotEditContentControl();
            formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // formBottomPanel1
            formBottomPanel1.Controls.Add( buttonCancel );
            formBottomPanel1.Controls.Add( buttonOK );
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font( "Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel );
            formBottomPanel1.Location = new Point( 0, 324 );
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size( 380, 44 );
            formBottomPanel1.TabIndex = 1;
            // buttonCancel
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font( "Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel );
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb( 185, 185, 185 );
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCancel.InternalCaptionOffset = new Point( 0, 0 );
            buttonCancel.InternalImageOffset = new Point( 0, 0 );
            buttonCancel.Location = new Point( 266, 9 );
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size( 93, 26 );
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            // buttonOK
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font( "Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel );
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb( 185, 185, 185 );
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOK.InternalCaptionOffset = new Point( 0, 0 );
            buttonOK.InternalImageOffset = new Point( 0, 0 );
            buttonOK.Location = new Point( 167, 9 );
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size( 93, 26 );
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            // snapshotEditUserControl1
            snapshotEditUserControl1.Appearance.BackColor = Color.Transparent;
            snapshotEditUserControl1.Appearance.Font = new Font( "Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel );
            snapshotEditUserControl1.Appearance.ForeColor = Color.FromArgb( 79, 79, 79 );
            snapshotEditUserControl1.Appearance.Options.UseBackColor = true;
            snapshotEditUserControl1.Appearance.Options.UseFont = true;
            snapshotEditUserControl1.Appearance.Options.UseForeColor = true;
            snapshotEditUserControl1.AutoScrollPositionX = 0;
            snapshotEditUserControl1.AutoScrollPositionY = 0;
            snapshotEditUserControl1.Dock = DockStyle.Fill;
            snapshotEditUserControl1.Location = new Point( 0, 1 );
            snapshotEditUserControl1.Name = "snapshotEditUserControl1";
            snapshotEditUserControl1.Size = new Size( 380, 323 );
            snapshotEditUserControl1.TabIndex = 0;
            // formTopHorizontalLine
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new Font( "Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel );
            formTopHorizontalLine.Location = new Point( 0, 0 );
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new Size( 380, 1 );
            formTopHorizontalLine.TabIndex = 4;
            // SnapshotEditForm
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb( 250, 250, 250 );
            Appearance.ForeColor = Color.FromArgb( 79, 79, 79 );
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size( 380, 368 );
            Controls.Add( snapshotEditUserControl1 );
            Controls.Add( formBottomPanel1 );
            Controls.Add( formTopHorizontalLine );
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SnapshotEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Snapshot";
            formBottomPanel1.ResumeLayout( false );
            ResumeLayout( false );
    }

    #endregion
}
