/*
 * Edits a page teaser held in two attributes, a title and a formatted text, that the caller must
 * assign before showing the dialog. Load copies their values into the controls. OK copies them
 * back, validates both, stores both attributes and marks the owning page dirty. A validation
 * failure keeps the dialog open. ProjectFolder is optional and only sets the spell-check language,
 * while ForceInherit hides the inherit checkbox.
 */
using System;

using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomForm;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.App;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;

namespace NorvoFen.Main.UI.PageItems
{
    public partial class TeaserEditForm : DevExpressXtraFormBase
    {
        private WebProjectFolder _projectFolder = null;
        private WebAttribute _titleAttribute = null;
        private WebAttribute _textAttribute = null;

        public WebAttribute TitleAttribute
        {
            get
            {
                return this._titleAttribute;
            }
            set
            {
                this._titleAttribute = value;
            }
        }

        public WebAttribute TextAttribute
        {
            get
            {
                return this._textAttribute;
            }
            set
            {
                this._textAttribute = value;
            }
        }

        public WebProjectFolder ProjectFolder
        {
            get
            {
                return this._projectFolder;
            }
            set
            {
                this._projectFolder = value;
            }
        }

        /// <summary>
        /// The getter reads the checkbox's visibility, so it is true only after a true value was
        /// set. Setting false shows the box again without changing its checked state.
        /// </summary>
        public bool ForceInherit
        {
            get
            {
                return !this.entailCheckBox.Visible;
            }
            set
            {
                if (value)
                {
                    this.entailCheckBox.Visible = false;
                    this.entailCheckBox.Checked = true;
                }
                else
                {
                    this.entailCheckBox.Visible = true;
                }
            }
        }

        public TeaserEditForm()
            : base()
        {
            InitializeComponent();
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            // The cast assumes the folder is a WebPage; any other folder type throws
            // InvalidCastException here.
            if (this._projectFolder != null)
            {
                string s = ((WebPage)this._projectFolder).Language2ForSpellChecking;
                this.textEditor.WebBrowser.Language2 = s;
            }

            // The caption grows by " - name" on every call, so this should run once per dialog.
            this.Text = this.Text + " - " + this._textAttribute.Name;

            this.titleTextBox.Text = this._titleAttribute.Value;
            this.textEditor.ControlValue = this._textAttribute.Value;
            this.entailCheckBox.Checked = this._textAttribute.Entail;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Only the title is trimmed; the text is kept as the editor returns it, and becomes
            // null if ControlValue is not a string.
            this._titleAttribute.Value = this.titleTextBox.Text.Trim();
            this._textAttribute.Value = this.textEditor.ControlValue as string;
            // One checkbox drives both attributes, so their Entail flags always match after
            // saving.
            this._titleAttribute.Entail = this.entailCheckBox.Checked;
            this._textAttribute.Entail = this.entailCheckBox.Checked;
        }

        private void teaserEditForm_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
            this.InitiallyFillLists();

            // fill data to controls
            this.FillItemToControls();
            this.PerformUpdateUI(null);
        }

        private void teaserEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.FillControlsToItem();

                this._titleAttribute.Validate();
                this._textAttribute.Validate();
                this._textAttribute.Store(OutputInformation.All);
                this._titleAttribute.Store(OutputInformation.All);
                // Both dirty notices use the text attribute's PageID and differ only in the
                // attribute name in the message, for example "Teaser" and "Title".
                MainHost.Current.WebProject.DependencyManager.SetPageDirty(
                    this._textAttribute.PageID,
                    string.Format(Properties.Resources.Str_UIPageItems_TeaserWasModified, this._textAttribute.Name),
                    OutputInformation.All);

                MainHost.Current.WebProject.DependencyManager.SetPageDirty(
                    this._textAttribute.PageID,
                    string.Format(Properties.Resources.Str_UIPageItems_TeaserWasModified, this._titleAttribute.Name),
                    OutputInformation.All);
            }
            catch (ValidationException )
            {
                // buttonOK has DialogResult OK, so without this reset the form would close after a
                // failed validation. Rethrowing leaves the error to be reported further up.
                this.DialogResult = DialogResult.None;
                throw;
            }
        }

        private void teaserEditForm_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than Load because a control can take focus only once the form
            // is visible.
            this.titleTextBox.Focus();
        }
    }
}
