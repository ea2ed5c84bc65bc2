/*
 * The caller runs one of the Initialize overloads and then shows the dialog. Each text change
 * triggers DoUpdateUI, which enables OK only for a non-empty trimmed name that is not on the
 * forbidden list. Clicking OK writes the name into the category through FillControlsToItem before
 * the button's DialogResult closes the form.
 */
namespace NorvoFen.Main.Assets;

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

/// <summary>
/// Asks for the name of a new or renamed asset category (album or file folder); OK needs a name
/// that none of the other categories has.
/// </summary>
public class EditNameForm : DevExpressXtraFormBase {
    /// <summary>
    /// Set by Initialize; the null-forgiving default means Initialize must run before OK is
    /// clicked.
    /// </summary>
    private WebAssetCategory _category = null!;
    private string[] _forbiddenNames = [];
    private bool _isNew;

    private MyLabelControl nameLabel;
    private MyTextEdit nameTextBox;
    private FormBottomPanel formBottomPanel;
    private MySimpleButton buttonOK;
    private MySimpleButton buttonCancel;

    public EditNameForm() {
        InitializeComponent();
    }

    public void Initialize(WebAssetCategory category, string[] forbiddenNames) {
        // Treats an empty category as new, so its Name is also set from the typed text.
        Initialize(category.IsEmpty, category, forbiddenNames, null);
    }

    /// <summary>
    /// With <paramref name="fixedDisplayName"/> (the root of a tree) the name is shown but cannot
    /// be changed.
    /// </summary>
    public void Initialize(bool isNew, WebAssetCategory category, string[] forbiddenNames, string? fixedDisplayName) {
        _isNew = isNew;
        _category = category;
        // A null list is replaced by an empty one, so the check in DoUpdateUI never meets null.
        _forbiddenNames = forbiddenNames ?? [];

        nameTextBox.Text = fixedDisplayName ?? category.UINameIntelligent;
        nameTextBox.Properties.ReadOnly = fixedDisplayName != null;
    }

    public override void DoUpdateUI(UpdateUIInformation information) {
        if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
            return;
        base.DoUpdateUI(information);

        var name = nameTextBox.Text.Trim();
        // The comparison is ordinal and ignores case, so "Photos" is refused when "photos" is
        // forbidden; surrounding spaces are trimmed away before comparing.
        buttonOK.Enabled = name.Length > 0 &&
                           !_forbiddenNames.Any(forbidden => string.Equals(forbidden, name, StringComparison.OrdinalIgnoreCase));
    }

    protected override void FillControlsToItem() {
        base.FillControlsToItem();

        // A read-only box shows a fixed display name, so the category keeps its names.
        if (nameTextBox.Properties.ReadOnly) return;

        var name = nameTextBox.Text.Trim();
        _category.UIName = name;
        // UIName always takes the text, but Name only does for new categories or ones with no name
        // yet, so renaming keeps an existing Name.
        if (_isNew || string.IsNullOrEmpty(_category.Name)) {
            _category.Name = name;
        }
    }

    private void EditNameForm_Load(object? sender, EventArgs e) {
        if (!DesignModeHelper.IsDesignMode) {
            CenterToParent();
            PerformUpdateUI();
        }
    }

    private void buttonOK_Click(object? sender, EventArgs e) {
        FillControlsToItem();
    }

    private void nameTextBox_TextChanged(object? sender, EventArgs e) {
        PerformUpdateUI();
    }

    private void InitializeComponent() {
        nameLabel = new MyLabelControl();
        nameTextBox = new MyTextEdit();
        formBottomPanel = new FormBottomPanel();
        buttonOK = new MySimpleButton();
        buttonCancel = new MySimpleButton();
        formBottomPanel.SuspendLayout();
        SuspendLayout();

        nameLabel.Location = new Point(20, 23);
        nameLabel.Name = "nameLabel";
        nameLabel.Text = "&Name:";

        nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        nameTextBox.Location = new Point(90, 20);
        nameTextBox.Name = "nameTextBox";
        nameTextBox.Size = new Size(290, 26);
        nameTextBox.TabIndex = 1;
        nameTextBox.TextChanged += nameTextBox_TextChanged;

        buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonOK.DialogResult = DialogResult.OK;
        buttonOK.Location = new Point(188, 9);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new Size(93, 26);
        buttonOK.TabIndex = 0;
        buttonOK.Text = "OK";
        buttonOK.Click += buttonOK_Click;

        buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonCancel.DialogResult = DialogResult.Cancel;
        buttonCancel.Location = new Point(287, 9);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(93, 26);
        buttonCancel.TabIndex = 1;
        buttonCancel.Text = "ABBRECHEN";

        formBottomPanel.Controls.Add(buttonOK);
        formBottomPanel.Controls.Add(buttonCancel);
        formBottomPanel.Dock = DockStyle.Bottom;
        formBottomPanel.Name = "formBottomPanel";
        formBottomPanel.Size = new Size(400, 44);
        formBottomPanel.TabIndex = 2;

        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(400, 110);
        Controls.Add(nameLabel);
        Controls.Add(nameTextBox);
        Controls.Add(formBottomPanel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "EditNameForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Name";
        Load += EditNameForm_Load;
        formBottomPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
