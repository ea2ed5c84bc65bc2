/*
 * Shows a user's numeric ID and import-source GUID as two read-only label rows inside a user edit
 * form. Initialize must receive the owning form before FillItemToControls runs, because that
 * method reads the user from it. UI updates pass to the base class only outside design mode, while
 * the host is not exiting, and when the controller accepts them.
 */
namespace NorvoFen.Main.UserManagement.User;

using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;

public class UserEditInformationContentControl : DevExpressXtraUserControlBase {
    /// <summary>
    /// Stays null until Initialize is called, so filling earlier would throw.
    /// </summary>
    private UserEditForm _owner = null!;

    private MyLabelControl adGuidLabel;
    private MyLabelControl label5;
    private MyLabelControl idLabel;
    private MyLabelControl label9;
    private IContainer? components = null;

    public UserEditInformationContentControl() {
        InitializeComponent();
    }

    public void Initialize(UserEditForm owner) {
        _owner = owner;
    }

    public override void DoUpdateUI(UpdateUIInformation information) {
        if (DesignModeHelper.IsDesignMode)
            return;
        if (MainHost.Instance.IsExiting)
            return;
        if (!UuiController.ShouldProcess(information))
            return;
        base.DoUpdateUI(information);
    }

    public override void FillItemToControls() {
        base.FillItemToControls();

        // Invariant culture keeps the ID text the same under any user locale.
        idLabel.Text = _owner.User.ID.ToString(CultureInfo.InvariantCulture);
        adGuidLabel.Text = _owner.User.ImportSourceGuid.ToString();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Caption labels sit at x=0 and value labels at x=70, on rows y=0 and y=25, and the
    /// placeholder values are overwritten by FillItemToControls.
    /// </summary>
    private void InitializeComponent() {
        adGuidLabel = new MyLabelControl();
        label5 = new MyLabelControl();
        idLabel = new MyLabelControl();
        label9 = new MyLabelControl();
        SuspendLayout();

        adGuidLabel.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        adGuidLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        adGuidLabel.Appearance.Options.UseFont = true;
        adGuidLabel.Appearance.Options.UseForeColor = true;
        adGuidLabel.IsGrayed = false;
        adGuidLabel.Location = new Point(70, 25);
        adGuidLabel.Name = "adGuidLabel";
        adGuidLabel.Size = new Size(113, 19);
        adGuidLabel.TabIndex = 2;
        adGuidLabel.Text = "<PLACEHOLDER>";

        label5.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        label5.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        label5.Appearance.Options.UseFont = true;
        label5.Appearance.Options.UseForeColor = true;
        label5.IsGrayed = false;
        label5.Location = new Point(0, 0);
        label5.Name = "label5";
        label5.Size = new Size(17, 19);
        label5.TabIndex = 3;
        label5.Text = "ID:";

        idLabel.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        idLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        idLabel.Appearance.Options.UseFont = true;
        idLabel.Appearance.Options.UseForeColor = true;
        idLabel.IsGrayed = false;
        idLabel.Location = new Point(70, 0);
        idLabel.Name = "idLabel";
        idLabel.Size = new Size(113, 19);
        idLabel.TabIndex = 4;
        idLabel.Text = "<PLACEHOLDER>";

        label9.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        label9.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        label9.Appearance.Options.UseFont = true;
        label9.Appearance.Options.UseForeColor = true;
        label9.IsGrayed = false;
        label9.Location = new Point(0, 25);
        label9.Name = "label9";
        label9.Size = new Size(62, 19);
        label9.TabIndex = 5;
        label9.Text = "AD-GUID:";

        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(adGuidLabel);
        Controls.Add(label5);
        Controls.Add(idLabel);
        Controls.Add(label9);
        Name = "UserEditInformationContentControl";
        Size = new Size(201, 57);
        ResumeLayout(false);
        PerformLayout();
    }
}
