/*
 * Builds a dialog that edits a project folder's name and description, plus two content controls on
 * tab pages, each handed this form and the same folder object. The caller passes the folder to
 * SetElementToEdit before the form loads. Load then fills lists and values while
 * DuringFillItemToControls is true, and notifies the controls only after the flag is cleared. OK
 * writes the trimmed texts and each control's values back into that same folder object, then sets
 * DialogResult.OK. Cancel closes without this write-back. Name edits are forwarded live to the
 * Open Graph control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Pages.ProjectFolder
{
    /// <summary>
    /// Edits a project folder: its name and description, and on two pages the file settings
    /// (folder name, address for unknown URLs) and the Open Graph values.
    /// </summary>
    public class ProjectFolderEditForm : DevExpressXtraFormBase
    {
        private readonly TextBox _nameTextBox;
        private readonly TextBox _descriptionTextBox;
        private readonly ProjectFolderFileContentControl _fileContentControl;
        private readonly ProjectFolderEditOpenGraphContentControl _openGraphContentControl;

        public ProjectFolderEditForm()
        {
            Text = @"Projektordner bearbeiten";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Size = new Size(640, 560);

            _nameTextBox = new TextBox { Dock = DockStyle.Top };
            _descriptionTextBox = new TextBox { Dock = DockStyle.Top, Multiline = true, Height = 60 };
            // The null check covers the time before the Open Graph control is created further
            // down. During Load this handler also runs, while DuringFillItemToControls is still
            // true.
            _nameTextBox.TextChanged += (s, e) => _openGraphContentControl?.NotifyNameChanged(_nameTextBox.Text);

            var generalPanel = new Panel { Dock = DockStyle.Top, Height = 130, Padding = new Padding(10) };
            // Top-docked controls added later sit higher, so from the top the order is the Name
            // label, the name box, the description label and then the description box.
            generalPanel.Controls.Add(_descriptionTextBox);
            generalPanel.Controls.Add(new Label { Text = @"Beschreibung:", Dock = DockStyle.Top, Height = 20 });
            generalPanel.Controls.Add(_nameTextBox);
            generalPanel.Controls.Add(new Label { Text = @"Name:", Dock = DockStyle.Top, Height = 20 });

            _fileContentControl = new ProjectFolderFileContentControl { Dock = DockStyle.Fill };
            _openGraphContentControl = new ProjectFolderEditOpenGraphContentControl { Dock = DockStyle.Fill };
            _fileContentControl.Initialize(this);
            _openGraphContentControl.Initialize(this);

            var filePage = new TabPage(@"Datei");
            filePage.Controls.Add(_fileContentControl);
            var openGraphPage = new TabPage(@"Open Graph");
            openGraphPage.Controls.Add(_openGraphContentControl);
            var tabControl = new TabControl { Dock = DockStyle.Fill };
            tabControl.TabPages.Add(filePage);
            tabControl.TabPages.Add(openGraphPage);

            var okButton = new Button { Text = @"OK", Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var cancelButton = new Button { Text = @"Abbrechen", Size = new Size(90, 26), DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            okButton.Click += okButton_Click;
            var footer = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            cancelButton.Location = new Point(footer.Width - cancelButton.Width - 10, 9);
            okButton.Location = new Point(cancelButton.Left - okButton.Width - 8, 9);
            footer.Controls.Add(okButton);
            footer.Controls.Add(cancelButton);

            // Added first, the Fill tab control is docked last and takes the space that the top
            // panel and the footer leave free.
            Controls.Add(tabControl);
            Controls.Add(generalPanel);
            Controls.Add(footer);
            AcceptButton = okButton;
            CancelButton = cancelButton;

            Load += ProjectFolderEditForm_Load;
        }

        public WebProjectFolder ProjectFolderToEdit { get; private set; }

        /// <summary>True while the controls are filled from the folder, so their change events do nothing.</summary>
        public bool DuringFillItemToControls { get; private set; }

        public string GetNameTextBoxText() => _nameTextBox.Text;

        /// <summary>
        /// Must be called before the form loads, because Load reads ProjectFolderToEdit without a
        /// null check. Both controls receive the same folder object.
        /// </summary>
        public void SetElementToEdit(WebProjectFolder projectFolder)
        {
            ProjectFolderToEdit = projectFolder;
            _fileContentControl.SetElementToEdit(projectFolder);
            _openGraphContentControl.SetElementToEdit(projectFolder);
        }

        private void ProjectFolderEditForm_Load(object sender, EventArgs e)
        {
            DuringFillItemToControls = true;
            try
            {
                // Lists are filled before any value is set. The finally block clears the flag even
                // if one of the fills throws.
                _fileContentControl.InitiallyFillLists();
                _openGraphContentControl.InitiallyFillLists();

                _nameTextBox.Text = ProjectFolderToEdit.Name;
                _descriptionTextBox.Text = ProjectFolderToEdit.Description;
                _fileContentControl.FillItemToControls();
                _openGraphContentControl.FillItemToControls();
            }
            finally
            {
                DuringFillItemToControls = false;
            }

            // Runs after the flag is cleared, so what the controls do here is not treated as part
            // of the fill.
            _fileContentControl.NotifyLoad();
            _openGraphContentControl.NotifyLoad();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The folder is changed in place before DialogResult is set. Name and description are
            // stored trimmed.
            ProjectFolderToEdit.Name = _nameTextBox.Text.Trim();
            ProjectFolderToEdit.Description = _descriptionTextBox.Text.Trim();
            _fileContentControl.FillControlsToItem();
            _openGraphContentControl.FillControlsToItem();
            // The Open Graph control is notified only after both controls have written their
            // values back.
            _openGraphContentControl.NotifyAfterOKClick();

            DialogResult = DialogResult.OK;
        }
    }
}
