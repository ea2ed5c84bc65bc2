/*
 * Edits a group's name, description and active flag inside the group edit dialog. Initialize must
 * hand over the owning form before either fill method runs, because both read and write the
 * owner's UserGroup. FillItemToControls copies the group into the boxes. FillControlsToItem writes
 * the trimmed text and the flag back. Each change to the name requests a UI update, since the
 * answer of CanOK depends on that box.
 */
namespace NorvoFen.Main.UserManagement.Group;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;

/// <summary>
/// Panel with the group's name, description and active flag; OK needs a name.
/// </summary>
public class UserGroupGroupContentControl : DevExpressXtraUserControlBase {
    /// <summary>
    /// Set by Initialize; until then it is null, so a fill method called earlier throws.
    /// </summary>
    private UserGroupEditForm _owner = null!;

    private MyLabelControl nameLabel;
    private MyTextEdit nameTextBox;
    private MyLabelControl descriptionLabel;
    private MyTextEdit descriptionTextBox;
    private MyCheckEdit isActiveCheckBox;
    private IContainer? components = null;

    public UserGroupGroupContentControl() {
        InitializeComponent();
    }

    public void Initialize(UserGroupEditForm owner) {
        _owner = owner;
    }

    /// <summary>
    /// The base update is skipped in the designer, while the application is exiting, and when the
    /// update controller declines this request.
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

        nameTextBox.Text = _owner.UserGroup.Name;
        descriptionTextBox.Text = _owner.UserGroup.Description;
        isActiveCheckBox.Checked = _owner.UserGroup.IsActive;
    }

    public override void FillControlsToItem() {
        base.FillControlsToItem();

        // Trimming stores a name of only spaces as empty text, the same test CanOK applies.
        _owner.UserGroup.Name = nameTextBox.Text.Trim();
        _owner.UserGroup.Description = descriptionTextBox.Text.Trim();
        _owner.UserGroup.IsActive = isActiveCheckBox.Checked;
    }

    public bool CanOK() {
        // For example, "  " trims to length 0 and OK is refused, while " Admins " trims to
        // "Admins" and passes.
        return nameTextBox.Text.Trim().Length > 0;
    }

    /// <summary>
    /// Requests a UI refresh on every name change, because CanOK can flip with a single keystroke.
    /// </summary>
    private void nameTextBox_TextChanged(object? sender, System.EventArgs e) {
        NotifyNeedUpdateUI();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Places the labels, the boxes and the check box at fixed pixel positions. The two text boxes
    /// stretch with the panel's width.
    /// </summary>
    private void InitializeComponent() {
        nameLabel = new MyLabelControl();
        nameTextBox = new MyTextEdit();
        descriptionLabel = new MyLabelControl();
        descriptionTextBox = new MyTextEdit();
        isActiveCheckBox = new MyCheckEdit();
        SuspendLayout();

        nameLabel.Location = new Point(0, 3);
        nameLabel.Name = "nameLabel";
        nameLabel.Text = "&Name:";
        nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        nameTextBox.Location = new Point(110, 0);
        nameTextBox.Name = "nameTextBox";
        nameTextBox.Size = new Size(265, 26);
        nameTextBox.TabIndex = 1;
        nameTextBox.TextChanged += nameTextBox_TextChanged;

        descriptionLabel.Location = new Point(0, 38);
        descriptionLabel.Name = "descriptionLabel";
        descriptionLabel.Text = "&Beschreibung:";
        descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        descriptionTextBox.Location = new Point(110, 35);
        descriptionTextBox.Name = "descriptionTextBox";
        descriptionTextBox.Size = new Size(265, 26);
        descriptionTextBox.TabIndex = 3;

        isActiveCheckBox.Location = new Point(0, 75);
        isActiveCheckBox.Name = "isActiveCheckBox";
        isActiveCheckBox.Properties.Caption = "Gruppe ist aktiv";
        isActiveCheckBox.Size = new Size(375, 24);
        isActiveCheckBox.TabIndex = 4;

        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(nameLabel);
        Controls.Add(nameTextBox);
        Controls.Add(descriptionLabel);
        Controls.Add(descriptionTextBox);
        Controls.Add(isActiveCheckBox);
        Name = "UserGroupGroupContentControl";
        Size = new Size(375, 303);
        ResumeLayout(false);
        PerformLayout();
    }
}
