/*
 * Dialog that lists every form asset from the project's asset manager and edits the selected one
 * in a single FormEditUserControl, created on the first selection. A change of selection saves the
 * previously selected form before the editor is loaded with the new one: the editor's contents are
 * written back, then the form is stored. Closing the dialog saves the current selection and
 * refills the page item selection cache. New, Copy and Delete store or delete assets at once and
 * then reselect or refill the list. _previousForm is the state that ties selection changes to
 * saving.
 */
using System;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Tools;

using NorvoFen.LicensingV11;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Controller;
using SolsaRel.General.UIUpdating;

using NorvoFen.RuntimeBusinessLogic.Webbing.Base;

namespace NorvoFen.Main.UI.Assets.FormsNew.Main
{
   public class AssetManagementFormsNewForm : SolsaRel.General.Base.DevExpressXtraFormBase
   {
      private System.ComponentModel.IContainer components;
      private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
      private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl noFormPlaceholderLabel;
      private SolsaRel.Skinning.CustomButton.MySimpleButton buttonClose;
      private SolsaRel.General.ListBoxWithoutFocusRectangle formsListBox;
      private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
      private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCopy;
      private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDelete;
      private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNew;

      private FormEditUserControl _formEditControl;
      /// <summary>
      /// Form to save when the selection moves away from it; cleared at the start of every refill
      /// so the form shown before the refill is not saved afterwards.
      /// </summary>
      private WebFormAsset _previousForm;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetManagementFormsNewForm));
         this.formsListBox = new SolsaRel.General.ListBoxWithoutFocusRectangle();
         this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
         this.noFormPlaceholderLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
         this.buttonClose = new SolsaRel.Skinning.CustomButton.MySimpleButton();
         this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
         this.buttonCopy = new SolsaRel.Skinning.CustomButton.MySimpleButton();
         this.buttonDelete = new SolsaRel.Skinning.CustomButton.MySimpleButton();
         this.buttonNew = new SolsaRel.Skinning.CustomButton.MySimpleButton();
         ((System.ComponentModel.ISupportInitialize)(this.formsListBox)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
         this.panelControl1.SuspendLayout();
         this.formBottomPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // formsListBox
         // 
         resources.ApplyResources(this.formsListBox, "formsListBox");
         this.formsListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("formsListBox.Appearance.Font")));
         this.formsListBox.Appearance.Options.UseFont = true;
         this.formsListBox.Appearance.Options.UseTextOptions = true;
         this.formsListBox.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
         this.formsListBox.Name = "formsListBox";
         this.formsListBox.SelectedIndexChanged += new System.EventHandler(this.formsListBox_SelectedIndexChanged);
         // 
         // panelControl1
         // 
         this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
         this.panelControl1.Appearance.Options.UseBackColor = true;
         this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelControl1.Controls.Add(this.formsListBox);
         this.panelControl1.Controls.Add(this.noFormPlaceholderLabel);
         resources.ApplyResources(this.panelControl1, "panelControl1");
         this.panelControl1.Name = "panelControl1";
         // 
         // noFormPlaceholderLabel
         // 
         resources.ApplyResources(this.noFormPlaceholderLabel, "noFormPlaceholderLabel");
         this.noFormPlaceholderLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("noFormPlaceholderLabel.Appearance.Font")));
         this.noFormPlaceholderLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
         this.noFormPlaceholderLabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
         this.noFormPlaceholderLabel.Name = "noFormPlaceholderLabel";
         // 
         // buttonClose
         // 
         resources.ApplyResources(this.buttonClose, "buttonClose");
         this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
         this.buttonClose.Appearance.Options.UseFont = true;
         this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonClose.Name = "buttonClose";
         // 
         // formBottomPanel1
         // 
         this.formBottomPanel1.Controls.Add(this.buttonCopy);
         this.formBottomPanel1.Controls.Add(this.buttonDelete);
         this.formBottomPanel1.Controls.Add(this.buttonNew);
         this.formBottomPanel1.Controls.Add(this.buttonClose);
         resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
         this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
         this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
         this.formBottomPanel1.Name = "formBottomPanel1";
         // 
         // buttonCopy
         //
         resources.ApplyResources(this.buttonCopy, "buttonCopy");
         this.buttonCopy.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCopy.Appearance.Font")));
         this.buttonCopy.Appearance.Options.UseFont = true;
         this.buttonCopy.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopy.Image")));
         this.buttonCopy.ImageLocation = ImageLocation.BottomCenter;
         this.buttonCopy.Name = "buttonCopy";
         this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_ItemClick);
         // 
         // buttonDelete
         //
         resources.ApplyResources(this.buttonDelete, "buttonDelete");
         this.buttonDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDelete.Appearance.Font")));
         this.buttonDelete.Appearance.Options.UseFont = true;
         this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
         this.buttonDelete.ImageLocation = ImageLocation.BottomCenter;
         this.buttonDelete.Name = "buttonDelete";
         this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_ItemClick);
         // 
         // buttonNew
         // 
         resources.ApplyResources(this.buttonNew, "buttonNew");
         this.buttonNew.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNew.Appearance.Font")));
         this.buttonNew.Appearance.Options.UseFont = true;
         this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
         this.buttonNew.ImageLocation = ImageLocation.BottomCenter;
         this.buttonNew.Name = "buttonNew";
         this.buttonNew.Click += new System.EventHandler(this.buttonNew_ItemClick);
         // 
         // AssetManagementFormsNewForm
         // 
         this.AcceptButton = this.buttonClose;
         this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AssetManagementFormsNewForm.Appearance.Font")));
         this.Appearance.Options.UseFont = true;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.CancelButton = this.buttonClose;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.panelControl1);
         this.Controls.Add(this.formBottomPanel1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "AssetManagementFormsNewForm";
         this.ShowInTaskbar = false;
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssetManagementFormsNewForm_FormClosing);
         this.Load += new System.EventHandler(this.AssetManagementFormsNewForm_Load);
         ((System.ComponentModel.ISupportInitialize)(this.formsListBox)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
         this.panelControl1.ResumeLayout(false);
         this.formBottomPanel1.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion

      public AssetManagementFormsNewForm()
      {
         InitializeComponent();

         // The license check is skipped in the designer; without the feature the placeholder text
         // becomes a purchase message.
         if (!DesignMode)
         {
            if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.FormsAndCalendars))
            {
               noFormPlaceholderLabel.Text = Resources.AssetManagementFormsNewForm_PurchaseLicense;
            }
         }
      }

      public bool IsValidToStore()
      {
         // True while no editor exists yet, that is, before any form was selected; otherwise the
         // editor decides.
         return _formEditControl == null || _formEditControl.IsValidToStore();
      }

      public override void DoUpdateUI(UpdateUIInformation information)
      {
         // Skips all work in the designer, during application exit, or when the controller filters
         // out this update.
         if (DesignMode || MainHost.Current.IsExiting || !UuiController.ShouldProcess(information))
         {
            return;
         }

         base.DoUpdateUI(information);

         bool licenseValid = MainHost.Current.LicenseManager.HasFeature(FeatureTypes.FormsAndCalendars);

         // New and Copy need the FormsAndCalendars feature; Delete only needs a selection, so
         // existing forms can be removed without the license.
         buttonNew.Enabled = licenseValid;
         buttonDelete.Enabled = (formsListBox.SelectedItem != null);
         buttonCopy.Enabled = (licenseValid && formsListBox.SelectedItem != null);

         WebFormAsset selectedItem = formsListBox.SelectedItem as WebFormAsset;
         if (selectedItem != null)
         {
            // Puts the selected asset back into its own slot on every UI update, so the list entry
            // is replaced by the current object.
            formsListBox.SetItemValue(selectedItem, formsListBox.SelectedIndex);
         }
      }

      #region IZetaView Members

      protected override void InitiallyFillLists()
      {
         base.InitiallyFillLists();
         FillFormsList();
      }

      #endregion

      #region Fill Lists

      private void FillFormsList()
      {
         _previousForm = null;

         formsListBox.Items.Clear();

         var forms = MainHost.Current.WebProject.AssetManager.GetAllFormAssets();

         foreach (var webFormAsset in forms)
         {
            formsListBox.Items.Add(webFormAsset);
         }

         // Every refill ends with nothing selected, including the refill after a delete.
         formsListBox.ClearSelection();
      }
      #endregion

      #region Events

      private void AssetManagementFormsNewForm_Load(object sender, EventArgs e)
      {
         if (DesignMode)
         {
            return;
         }

         CenterToParent();

         // The lists are filled before the controls, and the final update with null information
         // sets the button states.
         InitiallyFillLists();
         FillItemToControls();

         PerformUpdateUI(null);
      }

      private void AssetManagementFormsNewForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         WebFormAsset form = formsListBox.SelectedItem as WebFormAsset;
         if (form != null)
         {
            // Writes pending edits of the open form back before the dialog goes away; the cache
            // refill below runs whether or not anything was saved.
            SaveForm(form);
         }
         MainHost.Current.WebProject.PageItemSelectionCacheManager.Refill();
      }


      private void CheckShowHideDetails()
      {
         if (formsListBox.SelectedItem == null)
         {
            noFormPlaceholderLabel.Visible = true;
            if (_formEditControl != null)
            {
               _formEditControl.Visible = false;
            }
         }
         else
         {
            noFormPlaceholderLabel.Visible = false;
            if (_formEditControl == null)
            {
               // The editor takes the placeholder's tab index, position, size and anchor so it
               // fills the same slot; it is created once and reused for every later selection.
               _formEditControl = new FormEditUserControl {
                  TabIndex = noFormPlaceholderLabel.TabIndex,
                  Left = noFormPlaceholderLabel.Left,
                  Top = noFormPlaceholderLabel.Top,
                  Anchor = noFormPlaceholderLabel.Anchor,
                  Width = noFormPlaceholderLabel.Width,
                  Height = noFormPlaceholderLabel.Height,
               };
               // Edits inside the editor re-run DoUpdateUI so the button states follow them.
               _formEditControl.NeedUpdatUI += (a, b) => PerformUpdateUI(null);
               noFormPlaceholderLabel.Parent.Controls.Add(_formEditControl);
            }
            _formEditControl.Visible = true;
            // Runs on each selection and loads the newly selected form into the reused editor.
            _formEditControl.Initialize((WebFormAsset)formsListBox.SelectedItem);
         }

         PerformUpdateUI(null);
      }

      private void formsListBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_previousForm != null)
         {
            // This must happen before _previousForm is replaced and before the editor is
            // initialized with the new form; otherwise the editor's contents would be written into
            // the wrong asset or lost.
            SaveForm(_previousForm);
         }

         _previousForm = formsListBox.SelectedItem as WebFormAsset;

         CheckShowHideDetails();
      }

      private void SaveForm(WebFormAsset form)
      {
         // Requires the editor to exist: its control values are copied into the asset first, then
         // the asset is persisted.
         _formEditControl.FillControlsToItem();
         form.Store(OutputInformation.All);
      }

      private void buttonNew_ItemClick(object sender, EventArgs e)
      {
         WebFormAssetController controller = new WebFormAssetController(MainHost.Current.WebProject);
         WebFormAsset form = controller.CreateNewFormWithDefaults();

         form.Store(OutputInformation.All);

         // Items.Add returns the new index. Setting SelectedIndex raises the selection change,
         // which saves the previous form and creates or initializes the editor, so the editor
         // exists for the focus calls below.
         formsListBox.SelectedIndex = formsListBox.Items.Add(form);
         _formEditControl.Focus();
         _formEditControl.Select();
         _formEditControl.SetFocusToSubject();
      }

      private void buttonDelete_ItemClick(object sender, EventArgs e)
      {
         var assets = new WebFormAssetCollection { (WebFormAsset)formsListBox.SelectedItem };

         using (var form = new DeleteUsedElementForm())
         {
            form.SetElement(assets);
            var result = form.ShowDialog(this);

            // The refill clears _previousForm, so the deleted form is not saved on the next
            // selection change.
            if (result == DialogResult.OK)
            {
               using (new WaitCursor(this))
               {
                  var webFormAsset = (WebFormAsset)formsListBox.SelectedItem;

                  webFormAsset.Delete(OutputInformation.All);

                  FillFormsList();

                  PerformUpdateUI(null);
               }
            }
            else if (result == DialogResult.Retry)
            {
               // Retry closes this dialog with Cancel and then navigates to the page and page item
               // reported by the delete dialog; the closing handler still saves the selected form.
               DialogResult = DialogResult.Cancel;
               Close();
               DeleteUsedElementForm.Goto(form.PageID, form.PageItemID);
            }
         }
      }

      private void buttonCopy_ItemClick(object sender, EventArgs e)
      {
         WebFormAsset orgForm = (WebFormAsset)formsListBox.SelectedItem;

         WebFormAsset copyAsset = (WebFormAsset)orgForm.Clone(OutputInformation.All);
         // Resetting the three identities makes the clone a separate asset when stored, not an
         // overwrite of the original.
         copyAsset.ResetID();
         copyAsset.ResetUnique();
         copyAsset.ResetObjectID();
         copyAsset.Name = string.Format(Resources.Str_UIPageItems_CopyOfStyle, orgForm.Name);
         copyAsset.Store(OutputInformation.All);

         // Selecting the copy makes the change handler save the original form first.
         formsListBox.SelectedIndex = formsListBox.Items.Add(copyAsset);
      }
      #endregion
   }
}
