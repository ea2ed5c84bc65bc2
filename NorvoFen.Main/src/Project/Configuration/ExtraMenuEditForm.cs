/*
 * Loads the extra-menu links and flags from the current project's ExtraMenuController into six
 * link editors and two check boxes, and writes them back when OK is clicked. Load fills the
 * controls first and only then sets _wasInitialized, so the change events raised while filling are
 * not counted. Edits made after that set NeedsRebuild, which the caller can read once the dialog
 * closes. The static fill and save helpers take their controls as arguments, and a page-specific
 * pair works the same way for a given WebPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ExtraMenu;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;

namespace NorvoFen.Main.Project.Configuration
{
    public partial class ExtraMenuEditForm : DevExpressXtraFormBase
    {
        #region fields
        /// <summary>
        /// Stays false until Load has filled the controls, so edits made by the program itself
        /// while filling never set NeedsRebuild.
        /// </summary>
        private bool _wasInitialized;
        #endregion

        #region constructor
        public ExtraMenuEditForm()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Set only when the layout link was used to close the dialog. The attributes keep this
        /// property out of the designer and out of the generated code.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WantSettings { get; private set; }
        /// <summary>
        /// True once the user has changed a link or the visibility box after loading. It is never
        /// reset to false.
        /// </summary>
        public bool NeedsRebuild { get; private set; }

        /// <summary>
        /// Runs separately from the constructor and reads the project from MainHost.Instance.
        /// </summary>
        public void Initialize()
        {
            var extraMenuController = new ExtraMenuController(MainHost.Instance.Project);
            if (extraMenuController.CanLanguageMenu == false)
            {
                // Gap between the language check box and the layout link as placed by the
                // designer, 314 − 284 = 30 pixels. The link moves up by this amount and the form
                // shrinks by it.
                var diff = myHyperLinkEdit1.Top - showLanguageSelectionCheckEdit.Top;
                showLanguageSelectionCheckEdit.Visible = false;
                myHyperLinkEdit1.Top -= diff;

                Height = Height - diff;
                this.showLanguageSelectionCheckEdit.Checked = false;
            }
        }

        #region methods

        #region own methods

        /// <summary>
        /// Ignored before Load sets _wasInitialized, so controls set from the stored models do not
        /// count as user edits.
        /// </summary>
        private void markAsNeedRebuild()
        {
            if (_wasInitialized)
            {
                this.NeedsRebuild = true;
            }
        }

        /// <summary>
        /// Does nothing in design mode or while the host is exiting. Otherwise the base update runs
        /// only if UuiController accepts this information.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
            {
                return;
            }

            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        /// <summary>
        /// Index() pairs each model with its position, so model n goes to controls[n]. Models
        /// beyond the list are dropped, and controls with no model keep their current contents.
        /// </summary>
        public static void FillProjectFolderMenuItemToControls(List<ExtraMenuLinkSelectButtonEdit> controls, WebPage page)
        {
            var extraMenuController = new ExtraMenuController(MainHost.Instance.Project);
            var extraMenuModels = extraMenuController.GetModels(page);

            extraMenuModels.Index().ForEach(m =>
            {
                if (m.Key >= controls.Count)
                {
                    return;
                }

                controls[m.Key].Text = m.Value.Name;
                controls[m.Key].UrlInfo.Url = m.Value.Url;
                controls[m.Key].UrlInfo.NoFollow = m.Value.NoFollow;
                controls[m.Key].UrlInfo.Target = m.Value.Target;
            });
        }

        /// <summary>
        /// Same mapping as the page variant, but it reads the models with a null page and also sets
        /// both check boxes from the controller.
        /// </summary>
        public static void FillMenuItemToControls(
            List<ExtraMenuLinkSelectButtonEdit> controls, MyCheckEdit activeCheckBox, MyCheckEdit languageMenuCheckBox)
        {
            var extraMenuController = new ExtraMenuController(MainHost.Instance.Project);
            var extraMenuModels = extraMenuController.GetModels(null);

            extraMenuModels.Index().ForEach(m =>
            {
                if (m.Key >= controls.Count)
                {
                    return;
                }

                controls[m.Key].Text = m.Value.Name;
                controls[m.Key].UrlInfo.Url = m.Value.Url;
                controls[m.Key].UrlInfo.NoFollow = m.Value.NoFollow;
                controls[m.Key].UrlInfo.Target = m.Value.Target;
            });

            activeCheckBox.Checked = extraMenuController.WantExtraMenu;
            languageMenuCheckBox.Checked = extraMenuController.WantLanguageMenu;
        }

        public static void FillProjectFolderControlsToMenuItem(IEnumerable<ExtraMenuLinkSelectButtonEdit> controls, WebPage page)
        {
            var extraMenuController = new ExtraMenuController(MainHost.Instance.Project);
            extraMenuController.SetModels(
                controls.Select(c => new ExtraMenuModel()
                {
                    Name = c.Text.Trim(),
                    Url = c.UrlInfo.Url?.Trim(),
                    NoFollow = c.UrlInfo.NoFollow,
                    Target = c.UrlInfo.Target?.Trim(),
                }),
                page);
        }

        /// <summary>
        /// Builds one model for every control, empty ones included. Name, Url and Target are
        /// trimmed; a null Url or Target stays null.
        /// </summary>
        public static void FillControlsToMenuItem(IEnumerable<ExtraMenuLinkSelectButtonEdit> controls,
            MyCheckEdit activeCheckBox, MyCheckEdit languageMenuCheckBox)
        {
            var extraMenuController = new ExtraMenuController(MainHost.Instance.Project);
            extraMenuController.SetModels(
                controls.Select(c => new ExtraMenuModel()
                {
                    Name = c.Text.Trim(),
                    Url = c.UrlInfo.Url?.Trim(),
                    NoFollow = c.UrlInfo.NoFollow,
                    Target = c.UrlInfo.Target?.Trim(),
                }),
                null);

            // Flags are written after the models, mirroring the order they are read in
            // FillMenuItemToControls.
            extraMenuController.WantExtraMenu = activeCheckBox.Checked;
            extraMenuController.WantLanguageMenu = languageMenuCheckBox.Checked;
        }

        /// <summary>
        /// The list order fixes the link slots: name1TextBox is model 0 through name6TextBox as
        /// model 5. Fill and save both rely on this order.
        /// </summary>
        private List<ExtraMenuLinkSelectButtonEdit> getLinkSelectButtonEdits()
        {
            return new List<ExtraMenuLinkSelectButtonEdit>()
                       {
                           this.name1TextBox,
                           this.name2TextBox,
                           this.name3TextBox,
                           this.name4TextBox,
                           this.name5TextBox,
                           this.name6TextBox,
                       };
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            FillMenuItemToControls(getLinkSelectButtonEdits(), this.checkBoxExtraMenuVisible, this.showLanguageSelectionCheckEdit);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            FillControlsToMenuItem(getLinkSelectButtonEdits(), this.checkBoxExtraMenuVisible, this.showLanguageSelectionCheckEdit);
        }
        #endregion

        #region ereignishandler
        private void ExtraMenuEditForm_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            // Set only after filling, because setting Text and Checked during the fill raises the
            // change handlers.
            _wasInitialized = true;
            this.PerformUpdateUI(null);

            // CheckedChanged fires during the fill only if the value changes, so this call makes
            // the enabled state match the loaded value in every case.
            this.enableDisableExtraMenuControls();
        }

        /// <summary>
        /// CmdOK has DialogResult OK, so the dialog closes after saving. Cancel closes without
        /// calling FillControlsToItem.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            this.FillControlsToItem();
        }

        /// <summary>
        /// The designer wires both name1TextBox and name4TextBox to this handler and to
        /// name1TextBox_Changed.
        /// </summary>
        private void name1TextBox_EditValueChanged(object sender, EventArgs e)
        {
            this.markAsNeedRebuild();
        }

        /// <summary>
        /// Also wired to name5TextBox.
        /// </summary>
        private void name2TextBox_EditValueChanged(object sender, EventArgs e)
        {
            this.markAsNeedRebuild();
        }
        /// <summary>
        /// Also wired to name6TextBox.
        /// </summary>
        private void name3TextBox_EditValueChanged(object sender, EventArgs e)
        {
            this.markAsNeedRebuild();
        }

        /// <summary>
        /// Wired to checkBoxExtraMenuVisible. It refreshes the UI, records the change and then
        /// toggles the dependent controls.
        /// </summary>
        private void checkBoxBreadcrumbNavigationVisible_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
            this.markAsNeedRebuild();

            this.enableDisableExtraMenuControls();
        }

        /// <summary>
        /// Every control in contentPanel with a TabIndex above the check box's own index of 0
        /// follows its state. This covers the labels, the six editors, the language check box and
        /// the layout link.
        /// </summary>
        private void enableDisableExtraMenuControls()
        {
            var enableOrDisable = this.checkBoxExtraMenuVisible.Checked;

            foreach (Control control in
                this.contentPanel.Controls.Cast<Control>().Where(control => control.TabIndex > this.checkBoxExtraMenuVisible.TabIndex))
            {
                control.Enabled = enableOrDisable;
            }
        }

        /// <summary>
        /// Uses the OK path, so the current values are saved before the caller sees WantSettings.
        /// </summary>
        private void myHyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled stops the editor's default action of opening its text as a
            // link.
            e.Handled = true;
            this.WantSettings = true;
            this.CmdOK.PerformClick();
        }
        #endregion

        /// <summary>
        /// The designer wires both name1TextBox and name4TextBox here, alongside their
        /// EditValueChanged handler.
        /// </summary>
        private void name1TextBox_Changed(object sender, EventArgs e)
        {
            this.markAsNeedRebuild();
        }

        private void name2TextBox_Changed(object sender, EventArgs e)
        {
            this.markAsNeedRebuild();
        }

        private void name3TextBox_Changed(object sender, EventArgs e)
        {
            this.markAsNeedRebuild();
        }

        #endregion methods
    }
}
