/*
 * Lets the user pick one image album of the current project. Initialize stores the album to
 * preselect. On Load the form centres itself, fills the list sorted by display name and preselects
 * the matching album. OK is enabled only while an album is selected, and SelectedCategoryID then
 * reports that album's ID.
 */
namespace NorvoFen.Main.Assets.Images.Main;

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

/// <summary>
/// Asks for the album to move images into: every image album of the project, the current one
/// preselected; OK needs a selection.
/// </summary>
public class AssetCategorySelectForm : DevExpressXtraFormBase {
    /// <summary>
    /// -1 matches no album, so nothing is preselected unless Initialize set a real ID.
    /// </summary>
    private int _initialCategoryID = -1;

    private MyListBoxControl categoriesListBox;
    private FormBottomPanel formBottomPanel;
    private MySimpleButton buttonOK;
    private MySimpleButton buttonCancel;

    public AssetCategorySelectForm() {
        InitializeComponent();
    }

    /// <summary>The album that is preselected; -1 for none.</summary>
    public void Initialize(int currentCategoryID) {
        _initialCategoryID = currentCategoryID;
    }

    /// <summary>The ID of the chosen album; -1 while none is chosen.</summary>
    public int SelectedCategoryID => (categoriesListBox.SelectedItem as WebAssetCategory)?.ID ?? -1;

    protected override void InitiallyFillLists() {
        base.InitiallyFillLists();

        categoriesListBox.Items.Clear();
        // Sorted case-insensitively by display name; if no album has the initial ID, nothing is
        // selected and OK stays disabled.
        foreach (var category in MainHost.Instance.Project.AssetManager.GetAssetCategoriesByType(AssetType.Image)
                     .OrderBy(c => c.UINameIntelligent, StringComparer.CurrentCultureIgnoreCase)) {
            categoriesListBox.Items.Add(category);
            if (category.ID == _initialCategoryID) {
                categoriesListBox.SelectedItem = category;
            }
        }
    }

    public override void DoUpdateUI(UpdateUIInformation information) {
        if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
            return;
        base.DoUpdateUI(information);

        // SelectedCategoryID is -1 without a selection, so OK is enabled only when there is one.
        buttonOK.Enabled = categoriesListBox.SelectedItem != null;
    }

    private void AssetCategorySelectForm_Load(object? sender, EventArgs e) {
        if (!DesignModeHelper.IsDesignMode) {
            CenterToParent();
            InitiallyFillLists();
            PerformUpdateUI();
        }
    }

    private void categoriesListBox_SelectedIndexChanged(object? sender, EventArgs e) {
        // Re-evaluates the OK button on every selection change.
        PerformUpdateUI();
    }

    private void categoriesListBox_DoubleClick(object? sender, EventArgs e) {
        if (categoriesListBox.SelectedItem != null) {
            // Double-clicking an album accepts the modal dialog like OK; a double-click with
            // nothing selected does nothing.
            DialogResult = DialogResult.OK;
        }
    }

    private void InitializeComponent() {
        categoriesListBox = new MyListBoxControl();
        formBottomPanel = new FormBottomPanel();
        buttonOK = new MySimpleButton();
        buttonCancel = new MySimpleButton();
        formBottomPanel.SuspendLayout();
        SuspendLayout();

        categoriesListBox.Dock = DockStyle.Fill;
        categoriesListBox.Name = "categoriesListBox";
        categoriesListBox.TabIndex = 0;
        categoriesListBox.SelectedIndexChanged += categoriesListBox_SelectedIndexChanged;
        categoriesListBox.DoubleClick += categoriesListBox_DoubleClick;

        buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonOK.DialogResult = DialogResult.OK;
        buttonOK.Location = new Point(168, 9);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new Size(93, 26);
        buttonOK.Text = "OK";

        buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonCancel.DialogResult = DialogResult.Cancel;
        buttonCancel.Location = new Point(267, 9);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(93, 26);
        buttonCancel.Text = "ABBRECHEN";

        formBottomPanel.Controls.Add(buttonOK);
        formBottomPanel.Controls.Add(buttonCancel);
        formBottomPanel.Dock = DockStyle.Bottom;
        formBottomPanel.Name = "formBottomPanel";
        formBottomPanel.Size = new Size(380, 44);

        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(380, 400);
        Controls.Add(categoriesListBox);
        Controls.Add(formBottomPanel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "AssetCategorySelectForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Album auswählen";
        Load += AssetCategorySelectForm_Load;
        formBottomPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
