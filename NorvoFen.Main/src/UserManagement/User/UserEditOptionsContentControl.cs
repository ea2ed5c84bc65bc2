/*
 * Edits a user's name, e-mail, category and active and directory-user flags by copying values
 * between these controls and the owner form's User. Initialize must run before FillItemToControls
 * or FillControlsToItem, because both read _owner.User. InitiallyFillLists loads the category
 * choices from the project's user manager. Only the directory-user check box triggers a UI update,
 * and IsActiveDirectoryUser reports that box's state before it is saved.
 */
namespace NorvoFen.Main.UserManagement.User;

using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;

/// <summary>
/// Panel with the user's display name, e-mail, category and the active and directory-user flags.
/// </summary>
public class UserEditOptionsContentControl : DevExpressXtraUserControlBase {
    /// <summary>
    /// Holds null until Initialize is called, so filling the controls or the item before then
    /// throws a NullReferenceException.
    /// </summary>
    private UserEditForm _owner = null!;

    private MyLabelControl nameLabel;
    private MyTextEdit nameTextBox;
    private MyLabelControl emailLabel;
    private MyTextEdit emailTextBox;
    private MyLabelControl categoryLabel;
    private MyComboBoxEdit categoryComboBox;
    private MyCheckEdit isActiveCheckBox;
    private MyCheckEdit isActiveDirectoryCheckBox;
    private IContainer? components = null;

    public UserEditOptionsContentControl() {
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
        // Skips the base update in the designer, while the host is exiting, or when UuiController
        // declines this update.
        if (!UuiController.ShouldProcess(information))
            return;
        base.DoUpdateUI(information);
    }

    public override void InitiallyFillLists() {
        base.InitiallyFillLists();

        // Clearing the list first keeps repeated calls from adding each category name again.
        categoryComboBox.Properties.Items.Clear();
        categoryComboBox.Properties.Items.AddRange(MainHost.Instance.Project.UserManager
            .GetAllDistinctUserCategoryNames()
            .Cast<object>()
            .ToArray());
    }

    public override void FillItemToControls() {
        base.FillItemToControls();

        nameTextBox.Text = _owner.User.Name;
        emailTextBox.Text = _owner.User.EMail;
        categoryComboBox.Text = _owner.User.CategoryName;
        isActiveCheckBox.Checked = _owner.User.IsActive;
        isActiveDirectoryCheckBox.Checked = _owner.User.IsActiveDirectoryUser;
    }

    public override void FillControlsToItem() {
        base.FillControlsToItem();

        // Name and e-mail are trimmed before they are stored, but the category text is stored
        // exactly as it appears in the combo box.
        _owner.User.Name = nameTextBox.Text.Trim();
        _owner.User.EMail = emailTextBox.Text.Trim();
        _owner.User.CategoryName = categoryComboBox.Text;
        _owner.User.IsActive = isActiveCheckBox.Checked;
        _owner.User.IsActiveDirectoryUser = isActiveDirectoryCheckBox.Checked;
    }

    /// <summary>
    /// The user page asks this while editing, so the unsaved state of the check box counts.
    /// </summary>
    public bool IsActiveDirectoryUser() {
        return isActiveDirectoryCheckBox.Checked;
    }

    /// <summary>
    /// Only the directory-user check box is wired to this handler.
    /// </summary>
    private void anyControl_Changed(object? sender, System.EventArgs e) {
        NotifyNeedUpdateUI();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        nameLabel = new MyLabelControl();
        nameTextBox = new MyTextEdit();
        emailLabel = new MyLabelControl();
        emailTextBox = new MyTextEdit();
        categoryLabel = new MyLabelControl();
        categoryComboBox = new MyComboBoxEdit();
        isActiveCheckBox = new MyCheckEdit();
        isActiveDirectoryCheckBox = new MyCheckEdit();
        SuspendLayout();

        nameLabel.Location = new Point(0, 3);
        nameLabel.Name = "nameLabel";
        nameLabel.Text = "&Name:";
        nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        nameTextBox.Location = new Point(100, 0);
        nameTextBox.Name = "nameTextBox";
        nameTextBox.Size = new Size(280, 26);
        nameTextBox.TabIndex = 1;

        emailLabel.Location = new Point(0, 38);
        emailLabel.Name = "emailLabel";
        emailLabel.Text = "&E-Mail:";
        emailTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        emailTextBox.Location = new Point(100, 35);
        emailTextBox.Name = "emailTextBox";
        emailTextBox.Size = new Size(280, 26);
        emailTextBox.TabIndex = 3;

        categoryLabel.Location = new Point(0, 73);
        categoryLabel.Name = "categoryLabel";
        categoryLabel.Text = "&Kategorie:";
        categoryComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        categoryComboBox.Location = new Point(100, 70);
        categoryComboBox.Name = "categoryComboBox";
        categoryComboBox.Size = new Size(280, 26);
        categoryComboBox.TabIndex = 5;

        isActiveCheckBox.Location = new Point(0, 115);
        isActiveCheckBox.Name = "isActiveCheckBox";
        isActiveCheckBox.Properties.Caption = "Benutzer ist aktiv und kann sich anmelden";
        isActiveCheckBox.Size = new Size(380, 24);
        isActiveCheckBox.TabIndex = 6;

        isActiveDirectoryCheckBox.Location = new Point(0, 145);
        isActiveDirectoryCheckBox.Name = "isActiveDirectoryCheckBox";
        isActiveDirectoryCheckBox.Properties.Caption = "Benutzer aus dem Active Directory";
        isActiveDirectoryCheckBox.Size = new Size(380, 24);
        isActiveDirectoryCheckBox.TabIndex = 7;
        isActiveDirectoryCheckBox.CheckedChanged += anyControl_Changed;

        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(nameLabel);
        Controls.Add(nameTextBox);
        Controls.Add(emailLabel);
        Controls.Add(emailTextBox);
        Controls.Add(categoryLabel);
        Controls.Add(categoryComboBox);
        Controls.Add(isActiveCheckBox);
        Controls.Add(isActiveDirectoryCheckBox);
        Name = "UserEditOptionsContentControl";
        Size = new Size(380, 180);
        ResumeLayout(false);
        PerformLayout();
    }
}
