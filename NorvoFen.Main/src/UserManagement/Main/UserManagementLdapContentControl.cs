/*
 * Lists the project's Active Directory import configurations from its general settings and lets
 * the user create, edit, copy, delete and run them. After each successful action the handler
 * rebuilds the list from the settings collection and calls NotifyNeedUpdateUI, so DoUpdateUI can
 * enable the buttons again from the new selection count. New, edit and copy call
 * SettingsGeneral.Store on the owning web project. Delete calls the configuration's own Delete.
 * Initialize must run before an import, because the import handler calls _owner.Refill(). Edit,
 * copy, delete and import cast SelectedItem, and rely on DoUpdateUI enabling their buttons only
 * when something is selected.
 */
namespace NorvoFen.Main.UserManagement.Main;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UserManagement.Import;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using NorvoFen.RuntimeGui.Progress;

/// <summary>
/// The Active Directory tab of the user management: the project's import configurations with
/// new, edit, copy and delete, and the import of the selected one.
/// </summary>
public class UserManagementLdapContentControl : DevExpressXtraUserControlBase {
    /// <summary>
    /// Stays null until Initialize is called, and only the import handler dereferences it.
    /// </summary>
    private UserManagementForm _owner = null!;

    private MyListBoxControl ldapConfigurationListBox;
    private MySimpleButton buttonNewConfiguration;
    private MySimpleButton buttonEditConfiguration;
    private MySimpleButton buttonCloneConfiguration;
    private MySimpleButton buttonDeleteConfiguration;
    private MySimpleButton buttonImport;
    private IContainer? components = null;

    public UserManagementLdapContentControl() {
        InitializeComponent();
    }

    public void Initialize(UserManagementForm owner) {
        _owner = owner;
    }

    /// <summary>
    /// The three guards skip design-time hosts, application shutdown and updates the UuiController
    /// filter rejects, and they run before base.DoUpdateUI.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information) {
        if (DesignModeHelper.IsDesignMode)
            return;
        if (MainHost.Instance.IsExiting)
            return;
        if (!UuiController.ShouldProcess(information))
            return;
        base.DoUpdateUI(information);

        // Edit, copy and import act on one configuration and need exactly one selected. Delete
        // needs at least one. With two selected, only delete is enabled.
        buttonImport.Enabled = buttonEditConfiguration.Enabled = buttonCloneConfiguration.Enabled =
            ldapConfigurationListBox.SelectedItems.Count == 1;
        buttonDeleteConfiguration.Enabled = ldapConfigurationListBox.SelectedItems.Count > 0;
    }

    public override void InitiallyFillLists() {
        base.InitiallyFillLists();
        fillLdapConfigurations();
    }

    /// <summary>
    /// The list is cleared first so that repeated refills do not duplicate entries. A null
    /// collection leaves the list empty.
    /// </summary>
    private void fillLdapConfigurations() {
        var configurations = MainHost.Instance.Project.SettingsGeneral.ActiveDirectoryImportConfigurations;
        ldapConfigurationListBox.Items.Clear();
        if (configurations != null) {
            foreach (var configuration in configurations) {
                ldapConfigurationListBox.Items.Add(configuration);
            }
        }
    }

    private void buttonNewConfiguration_Click(object? sender, EventArgs e) {
        using var editForm = new ActiveDirectoryImportConfigurationEditForm();
        // The factory result is handed to the dialog, and this handler adds it to its owning
        // collection only on the OK path.
        editForm.SelectedObject = MainHost.Instance.Project.SettingsGeneral.ActiveDirectoryImportConfigurations.FactoryNewConfiguration();
        if (editForm.ShowDialog(this) == DialogResult.OK) {
            editForm.SelectedObject.OwningCollection.Add(editForm.SelectedObject);
            // Persists through the web project's general settings, reached through the collection
            // the configuration now belongs to.
            editForm.SelectedObject.OwningCollection.WebProject.SettingsGeneral.Store();
            fillLdapConfigurations();
            NotifyNeedUpdateUI();
        }
    }

    private void buttonEditConfiguration_Click(object? sender, EventArgs e) {
        var configuration = (ActiveDirectoryImportConfiguration)ldapConfigurationListBox.SelectedItem;
        using var editForm = new ActiveDirectoryImportConfigurationEditForm();
        // The dialog gets the selected configuration itself, not a clone as on the users tab. Only
        // the OK path stores the settings and refills.
        editForm.SelectedObject = configuration;
        if (editForm.ShowDialog(this) == DialogResult.OK) {
            configuration.OwningCollection.WebProject.SettingsGeneral.Store();
            fillLdapConfigurations();
            NotifyNeedUpdateUI();
        }
    }

    private void buttonCloneConfiguration_Click(object? sender, EventArgs e) {
        var configuration = (ActiveDirectoryImportConfiguration)ldapConfigurationListBox.SelectedItem;

        var clonedConfiguration = (ActiveDirectoryImportConfiguration)configuration.Clone();
        // Resources.CopyOf is used as a format string with the old name as argument {0}.
        clonedConfiguration.Name = string.Format(Resources.CopyOf, clonedConfiguration.Name);

        // The copy goes into the same owning collection as the source and is stored right away,
        // with no dialog.
        configuration.OwningCollection.Add(clonedConfiguration);
        clonedConfiguration.OwningCollection.WebProject.SettingsGeneral.Store();

        fillLdapConfigurations();
        NotifyNeedUpdateUI();
    }

    private void buttonDeleteConfiguration_Click(object? sender, EventArgs e) {
        var configuration = (ActiveDirectoryImportConfiguration)ldapConfigurationListBox.SelectedItem;

        // Button2 (No, labelled Cancel) is the default, so pressing Enter does not delete.
        if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
                    Owner = this,
                    Text = Resources.SR_UserManagementForm_buttonDeleteConfigurationClick_ConfirmDelete,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                .SetButtonText(DialogResult.Yes, Resources.SR_DeleteConfiguration)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes) {
            configuration.Delete();
            fillLdapConfigurations();
            NotifyNeedUpdateUI();
        }
    }

    /// <summary>
    /// Imports in the background with a progress window; afterwards every tab is refilled, since
    /// the import adds users and groups.
    /// </summary>
    private void buttonImport_Click(object? sender, EventArgs e) {
        var configuration = (ActiveDirectoryImportConfiguration)ldapConfigurationListBox.SelectedItem;

        // The progress window is created and disposed by a using statement with an empty body. The
        // refill after it runs once the using statement has finished.
        using (new BackgroundWorkerLongProgressGui(
                   new BackgroundWorkerLongProgressGuiParameters {
                       Worker = (s, args) => {
                           // The sender is the progress worker, whose cancelable is passed in so
                           // the import can react to CancelAsync from the progress window.
                           var b = (BackgroundWorkerLongProgress)s;
                           MainHost.Instance.Project.UserManager.ImportFromActiveDirectory(configuration, b.GetCancelable(), StoreInformation.All);
                       },
                       RunWorkerCompleted = (s, args) => {
                           // The success message appears only when the worker ended with no error
                           // and was not cancelled. Nothing here reports an error.
                           if (args.Error == null && !args.Cancelled) {
                               MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_SuccessfullyImported,
                                   RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                           }
                       },
                       CancellationMode = ProgressCancellationMode.CancelAsync
                   })) {
        }

        // Runs whatever the import's outcome, whether success, error or cancel.
        _owner.Refill();
    }

    private void ldapConfigurationListBox_DoubleClick(object? sender, EventArgs e) {
        // Refreshes button states first so that the Enabled check reflects the current selection.
        // A double-click opens the editor only when exactly one item is selected.
        PerformUpdateUI();
        if (buttonEditConfiguration.Enabled) {
            buttonEditConfiguration.PerformClick();
        }
    }

    private void ldapConfigurationListBox_SelectedIndexChanged(object? sender, EventArgs e) {
        PerformUpdateUI();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// All buttons share x = 399, size 109×26 and top-right anchoring. Callers pass y values 32
    /// apart (26 height plus 6 gap), and the import button at 144 sits one extra step lower.
    /// </summary>
    private static MySimpleButton makeButton(string name, string text, int y, int tabIndex, EventHandler click) {
        var button = new MySimpleButton {
            Anchor = AnchorStyles.Top | AnchorStyles.Right,
            Location = new Point(399, y),
            Name = name,
            Size = new Size(109, 26),
            TabIndex = tabIndex,
            Text = text
        };
        button.Click += click;
        return button;
    }

    /// <summary>
    /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so that the list box and
    /// layout apply the property changes together.
    /// </summary>
    private void InitializeComponent() {
        ldapConfigurationListBox = new MyListBoxControl();
        buttonNewConfiguration = makeButton("buttonNewConfiguration", "&Neu", 0, 1, buttonNewConfiguration_Click);
        buttonEditConfiguration = makeButton("buttonEditConfiguration", "&Bearbeiten", 32, 2, buttonEditConfiguration_Click);
        buttonCloneConfiguration = makeButton("buttonCloneConfiguration", "&Kopieren", 64, 3, buttonCloneConfiguration_Click);
        buttonDeleteConfiguration = makeButton("buttonDeleteConfiguration", "&Löschen", 96, 4, buttonDeleteConfiguration_Click);
        buttonImport = makeButton("buttonImport", "&Importieren", 144, 5, buttonImport_Click);
        ((ISupportInitialize)ldapConfigurationListBox).BeginInit();
        SuspendLayout();

        ldapConfigurationListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        ldapConfigurationListBox.Location = new Point(0, 0);
        ldapConfigurationListBox.Name = "ldapConfigurationListBox";
        ldapConfigurationListBox.Size = new Size(389, 439);
        ldapConfigurationListBox.TabIndex = 0;
        ldapConfigurationListBox.DoubleClick += ldapConfigurationListBox_DoubleClick;
        ldapConfigurationListBox.SelectedIndexChanged += ldapConfigurationListBox_SelectedIndexChanged;

        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(ldapConfigurationListBox);
        Controls.Add(buttonNewConfiguration);
        Controls.Add(buttonEditConfiguration);
        Controls.Add(buttonCloneConfiguration);
        Controls.Add(buttonDeleteConfiguration);
        Controls.Add(buttonImport);
        Name = "UserManagementLdapContentControl";
        Size = new Size(508, 439);
        ((ISupportInitialize)ldapConfigurationListBox).EndInit();
        ResumeLayout(false);
    }
}
