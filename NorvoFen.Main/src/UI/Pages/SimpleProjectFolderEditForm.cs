/*
 * Edits the WebProjectFolder held in _elementToEdit, which callers must set with SetElementToEdit
 * before the form loads. On Load the folder's bad-URL fields and language are copied into the
 * controls, the selector control is bound to the tab control, and empty (new) folders are refused
 * with an exception. On OK the controls are written back into the folder and the folder validates
 * itself; a ValidationException keeps the dialog open. The teaser list is filled the first time
 * its tab becomes visible.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTab;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomForm;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.Helpers;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.DatabaseOperations.Helpers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.Pages
{
    public partial class SimpleProjectFolderEditForm : DevExpressXtraFormBase
    {
        private WebProjectFolder _elementToEdit;

        public SimpleProjectFolderEditForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // The constructor runs before SetElementToEdit can be called, so this passes a
                // null folder; FillItemToControls initializes the control again with the real one.
                attributesEditControl.Initialize(GetElementToEdit(), false);
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // UI updates are skipped in the designer and while the application is exiting, and
            // otherwise only run when UuiController accepts the information.
            if (!DesignMode && !MainHost.Current.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                }
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            badUrlEnterControl.Url = _elementToEdit.BadUrlAddress;
            badUrlEnterControl.Target = _elementToEdit.BadUrlTarget;
            badUrlEnterControl.NoFollow = _elementToEdit.BadUrlNoFollow;
            languageComboBox.Text = _elementToEdit.Language2;

            attributesEditControl.Initialize(GetElementToEdit(), false);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Both flags are forced to true on every save, whatever the folder held before.
            _elementToEdit.IsActive = true;
            _elementToEdit.IsVisible = true;
            // A null URL or target from the control is stored as an empty string; otherwise
            // surrounding whitespace is trimmed.
            _elementToEdit.BadUrlAddress = badUrlEnterControl.Url == null ? string.Empty : badUrlEnterControl.Url.Trim();
            _elementToEdit.BadUrlTarget = badUrlEnterControl.Target == null ? string.Empty : badUrlEnterControl.Target.Trim();
            _elementToEdit.BadUrlNoFollow = badUrlEnterControl.NoFollow;
            _elementToEdit.Language2 = languageComboBox.Text.Trim();
        }

        public void SetElementToEdit(WebProjectFolder value)
        {
            _elementToEdit = value;
        }

        public WebProjectFolder GetElementToEdit()
        {
            return _elementToEdit;
        }

        private void PageEditFormNew_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                projectFolderConfigurationTabPageSelectorControl.BindToTabControl(tabControl);
                PerformUpdateUI(null);

                areaTeaserList.RemoveGroupBox();
                areaTeaserList.SmallMode = true;

                // This check comes after the controls were filled, so an empty folder is loaded
                // into them before Load throws.
                if (_elementToEdit.IsEmpty)
                {
                    throw new Exception(Resources.SimpleProjectFolderEditForm_PageEditFormNew_Load_Cannot_show_simple_project_folder_dialog_for_new_items_);
                }

                attributesEditControl.Focus();
            }
        }

        private void PageEditFormNew_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                checkCanDoSave();
            }
            catch (ValidationException)
            {
                // Resetting the result cancels the close that buttonOK's DialogResult.OK would
                // cause, and the rethrow lets the exception still propagate.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        private void checkCanDoSave()
        {
            // The control values are written into the folder before validation, so they stay in it
            // even when Validate throws.
            FillControlsToItem();
            _elementToEdit.Validate();
        }

        private void PageEditForm_Shown(object sender, EventArgs e)
        {
            attributesEditControl.Focus();
        }

        private bool _teaserInitialized;

        private void teaserTabPage_VisibleChanged(object sender, EventArgs e)
        {
            if (teaserTabPage.Visible && !_teaserInitialized)
            {
                // The flag is set before filling, so hiding and showing the tab again never
                // refills the list.
                _teaserInitialized = true;

                areaTeaserList.SelectionInfo = new ExtendedPageTreeSelectionInformation(_elementToEdit, null);
                areaTeaserList.Refill(_elementToEdit);
            }
        }
    }
}
