/*
 * Asks how the content of the open project is exported: a name, a description, the folder it
 * goes to and whether it becomes one archive file. The folder is remembered for the project.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches;

namespace NorvoFen.Main.Project.Import
{
    public class ExportContentForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// The same key is read in OnLoad and written in buttonOK_Click, so the remembered folder
        /// only carries over while both use this one string.
        /// </summary>
        private const string FolderSettingName = "ExportContentForm.DestinationFolder";

        private MyPanelControl panelControl;
        private MyTextEdit nameTextEdit;
        private MyMemoEdit descriptionMemoEdit;
        private MyButtonEdit folderPathButtonEdit;
        private MyCheckEdit singleFileCheckEdit;
        private FormBottomPanel formBottomPanel;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;

        public ExportContentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a fresh object from the current control values on each call, with the texts
        /// trimmed. The checks only hold once the dialog has closed with OK: the name was non-empty
        /// and the folder existed when OK was pressed.
        /// </summary>
        public BranchContentExportInformation GetExportInformation()
        {
            return new BranchContentExportInformation
            {
                WebProject = MainHost.Instance.Project,
                Name = nameTextEdit.Text.Trim(),
                Description = descriptionMemoEdit.Text.Trim(),
                DestinationFolderPath = folderPathButtonEdit.Text.Trim(),
                ExportAsSingleFile = singleFileCheckEdit.Checked
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The name defaults to the project title. The folder defaults to the stored setting,
            // or to the user's Personal folder when the setting returns null.
            var project = MainHost.Instance.Project;
            nameTextEdit.Text = project.SettingsGeneral.Title;
            folderPathButtonEdit.Text = project.SettingsDynamic.RetrieveValue(FolderSettingName) ??
                                        Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, leaving the form open; the
            // folder is only tested once a name is present.
            if (nameTextEdit.Text.Trim().Length == 0)
            {
                notify("Bitte geben Sie einen Namen ein.", nameTextEdit);
                return;
            }
            if (!Directory.Exists(folderPathButtonEdit.Text.Trim()))
            {
                notify("Bitte wählen Sie einen vorhandenen Ordner.", folderPathButtonEdit);
                return;
            }

            // The folder is saved only after both checks pass, so a path that did not exist is
            // never stored.
            MainHost.Instance.Project.SettingsDynamic.PersistValue(FolderSettingName, folderPathButtonEdit.Text.Trim());
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The message box is shown with this form as owner, and afterwards focus moves to the
        /// control that failed the check.
        /// </summary>
        private void notify(string message, Control control)
        {
            MainHost.Instance.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            control.Focus();
        }

        private void folderPathButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The browser opens at the path currently typed; cancelling it leaves the text
            // unchanged.
            using (var dialog = new FolderBrowserDialog { Description = "Ordner für den exportierten Inhalt wählen", SelectedPath = folderPathButtonEdit.Text.Trim() })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    folderPathButtonEdit.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The local row helper stacks controls in one 420-pixel column. A caption adds a label and
        /// moves top down by 22, then each control moves it by its height plus 10. For example, the
        /// name label sits at 12, its edit at 34, and the next label at 68. OK has no DialogResult,
        /// so Enter runs the click checks, while Cancel closes through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl = new MyPanelControl();
            formBottomPanel = new FormBottomPanel();
            buttonOK = new MySimpleButton();
            buttonCancel = new MySimpleButton();
            SuspendLayout();
            panelControl.Dock = DockStyle.Fill;
            var top = 12;
            T row<T>(string caption, T control, int height = 24) where T : Control
            {
                if (caption != null)
                {
                    panelControl.Controls.Add(new MyLabelControl { Text = caption, Location = new Point(12, top), Size = new Size(420, 20) });
                    top += 22;
                }
                control.Location = new Point(12, top);
                control.Size = new Size(420, height);
                panelControl.Controls.Add(control);
                top += height + 10;
                return control;
            }
            nameTextEdit = row("Name:", new MyTextEdit { Name = "nameTextEdit" });
            descriptionMemoEdit = row("Beschreibung:", new MyMemoEdit { Name = "descriptionMemoEdit" }, 60);
            folderPathButtonEdit = row("Zielordner:", new MyButtonEdit { Name = "folderPathButtonEdit" });
            singleFileCheckEdit = row(null, new MyCheckEdit { Name = "singleFileCheckEdit", Text = "Als eine Datei (ZIP-Archiv) exportieren", Checked = true });
            folderPathButtonEdit.ButtonClick += folderPathButtonEdit_ButtonClick;
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.Location = new Point(224, 12);
            buttonOK.Size = new Size(100, 30);
            buttonOK.Text = "Exportieren";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(332, 12);
            buttonCancel.Size = new Size(100, 30);
            buttonCancel.Text = "Abbrechen";
            formBottomPanel.Size = new Size(444, 54);
            formBottomPanel.Controls.Add(buttonOK);
            formBottomPanel.Controls.Add(buttonCancel);
            formBottomPanel.Dock = DockStyle.Bottom;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(444, 300);
            Controls.Add(panelControl);
            Controls.Add(formBottomPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportContentForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Inhalt exportieren";
            ResumeLayout(false);
        }
    }
}
