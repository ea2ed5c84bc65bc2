/*
 * Shows the group's ID as read-only text in the group edit dialog. Initialize must supply the
 * owning form before FillItemToControls runs, because that method reads the owner's UserGroup. The
 * ID is formatted with the invariant culture, so its text does not depend on the user's regional
 * settings.
 */
namespace NorvoFen.Main.UserManagement.Group;

using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;

/// <summary>
/// Read-only panel showing the group's ID.
/// </summary>
public class UserGroupInformationContentControl : DevExpressXtraUserControlBase {
    /// <summary>
    /// Set by Initialize; it stays null until then.
    /// </summary>
    private UserGroupEditForm _owner = null!;

    private MyLabelControl label5;
    private MyLabelControl idLabel;
    private IContainer? components = null;

    public UserGroupInformationContentControl() {
        InitializeComponent();
    }

    public void Initialize(UserGroupEditForm owner) {
        _owner = owner;
    }

    /// <summary>
    /// The same guards as on the other panels: no update in the designer, while exiting, or when
    /// the controller declines.
    /// </summary>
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

        // Replaces the designer's placeholder text with the real ID each time the item is loaded.
        idLabel.Text = _owner.UserGroup.ID.ToString(CultureInfo.InvariantCulture);
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Puts the caption and the value side by side on one row, 70 pixels apart.
    /// </summary>
    private void InitializeComponent() {
        label5 = new MyLabelControl();
        idLabel = new MyLabelControl();
        SuspendLayout();

        label5.Location = new Point(0, 0);
        label5.Name = "label5";
        label5.Size = new Size(17, 19);
        label5.Text = "ID:";

        idLabel.Location = new Point(70, 0);
        idLabel.Name = "idLabel";
        idLabel.Size = new Size(113, 19);
        idLabel.Text = "<PLACEHOLDER>";

        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(label5);
        Controls.Add(idLabel);
        Name = "UserGroupInformationContentControl";
        Size = new Size(201, 57);
        ResumeLayout(false);
        PerformLayout();
    }
}
