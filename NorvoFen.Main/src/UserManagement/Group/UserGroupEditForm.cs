/*
 * Edit dialog for a web user group that spreads its fields over three content controls and passes
 * each form-level step on to them in the same order. On load it fills lists, copies the item into
 * the controls, binds the side selector to the tab control and refreshes the UI. A refresh request
 * from any content control refreshes all three, and only the group content decides whether OK is
 * enabled. Clicking OK copies the control values back into the item and validates it.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;

namespace NorvoFen.Main.UserManagement.Group
{
    public partial class UserGroupEditForm : DevExpressXtraFormBase
    {
        public UserGroupEditForm()
        {
            InitializeComponent();

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            if (!DesignModeHelper.IsDesignMode)
            {
                // The information page is removed at runtime, but its content control is still
                // wired, initialized and refreshed. The removal happens before Load binds the
                // selector to the tab control.
                tabControl.TabPages.Remove(informationTabPage);

                // A change inside any content control triggers a form-level refresh, so a change
                // on one page can update the OK button.
                groupContent.NeedUpdateUI += (a, b) => PerformUpdateUI(null);
                memberContent.NeedUpdateUI += (a, b) => PerformUpdateUI(null);
                informationContent.NeedUpdateUI += (a, b) => PerformUpdateUI(null);

                groupContent.Initialize(this);
                memberContent.Initialize(this);
                informationContent.Initialize(this);
            }
        }

        public WebUserGroup UserGroup
        {
            get;
            set;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Refreshes are skipped in the designer, while the host is exiting, or when the
            // controller says this update need not be processed.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                groupContent.PerformUpdateUI(null);
                memberContent.PerformUpdateUI(null);
                informationContent.PerformUpdateUI(null);

                buttonOK.Enabled = groupContent.CanOK();
            }
        }

        #region Private/Protected Methods

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            groupContent.InitiallyFillLists();
            memberContent.InitiallyFillLists();
            informationContent.InitiallyFillLists();
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            groupContent.FillItemToControls();
            memberContent.FillItemToControls();
            informationContent.FillItemToControls();
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            groupContent.FillControlsToItem();
            memberContent.FillControlsToItem();
            informationContent.FillControlsToItem();
        }
        #endregion

        #region Form-Event-Handler Methods

        private void UserGroupEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // Lists are filled before the item is copied into the controls. The UI refresh
                // runs last, so the OK state reflects the loaded values.
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                optionsTabPageSelectorControl.EffectiveListBox.BindToTabControl(tabControl);

                PerformUpdateUI(null);
            }

        }

        private void UserGroupEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
                UserGroup.Validate(true);
            }
            catch (ValidationException)
            {
                // buttonOK carries DialogResult.OK from the designer, which would close the form.
                // Resetting it to None keeps the dialog open while the exception still propagates.
                DialogResult = DialogResult.None;
                throw;
            }
        }
        #endregion
    }
}
