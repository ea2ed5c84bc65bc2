/*
 * Edits one shop option value as an image in a modal dialog. The caller must call Initialize with
 * the view model before the form loads. The Load handler then shows the model's name as the
 * caption and its ValueFullIntelli in the image picker. OK writes the picker's value back into the
 * model's Value as a string and calls CheckResetIfDefault with the shop context. Reset clears the
 * picker and then takes the same OK path.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

namespace NorvoFen.Main.Shop.OptionValues
{
   public class MainShopOptionValueEditImageAssetSelectForm :
      ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
   {
      /// <summary>
      /// Only Initialize sets this field. FillItemToControls and FillControlsToItem dereference it,
      /// so Initialize must run before the Load event fires.
      /// </summary>
      private RuntimeBusinessLogic.Shop.ViewModels.ShopOptionValueViewModel _model;
      private ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panel1;
      private ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
      private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
      private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
      private ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonReset;
      private PageContent.Articles.ArticleDataInputs.ImageSelect.ImageEnterUserControlNew textTextBox;
      private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
      private System.ComponentModel.IContainer components = null;

      public MainShopOptionValueEditImageAssetSelectForm()
      {
         InitializeComponent();
      }

      public void Initialize(
         RuntimeBusinessLogic.Shop.ViewModels.ShopOptionValueViewModel model
      )
      {
         _model = model;

         var shopContext = AppHost.MainHost.Instance.ShopContext;

         // Gives the wrapped model the shop context before any value is read from or written to
         // it.
         _model.Model.Initialize(
           shopContext
         );
      }

      protected override void FillItemToControls()
      {
         base.FillItemToControls();

         Text = _model.Name;

         textTextBox.ControlValue = _model.ValueFullIntelli;
      }

      protected override void FillControlsToItem()
      {
         base.FillControlsToItem();

         var shopContext = AppHost.MainHost.Instance.ShopContext;

         // A null picker value yields a null Value because of the null-conditional ToString.
         _model.Model.Value = textTextBox.ControlValue?.ToString();

         _model.Model.CheckResetIfDefault(
            shopContext,
            false
         );
      }

      public override void DoUpdateUI(
         ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information
      )
      {
         // Skips the refresh in design mode, while the app is exiting, or when
         // UuiController.ShouldProcess rejects the request.
         if (ExtendedControls.Core.DesignModeHelper.IsDesignMode || AppHost.MainHost.Instance.IsExiting) return;
         if (UuiController.ShouldProcess(information) == false) return;
         
         base.DoUpdateUI(information);
      }

      private void MainShopOptionValueEditSingleLineHtmlForm_Load(
         object sender,
         EventArgs e
      )
      {
         CenterToParent();

         InitiallyFillLists();
         FillItemToControls();
         PerformUpdateUI(null);
      }

      private void CmdOK_Click(
         object sender,
         EventArgs e
      )
      {
         try
         {
            FillControlsToItem();
         }
         catch (RuntimeBase.App.ValidationException)
         {
            // CmdOK's DialogResult is OK, so the form would otherwise close. Setting None keeps it
            // open when validation fails, and the exception is then rethrown.
            DialogResult = DialogResult.None;
            throw;
         }
      }

      private void myTextEdit1_EditValueChanged(
         object sender,
         EventArgs e
      )
      {
         PerformUpdateUI(null);
      }

      private void buttonReset_Click(
         object sender, 
         EventArgs e
      )
      {
         using (new EltaTor.WinForms.Common.WaitCursor(
            this,
            EltaTor.WinForms.Common.WaitCursorOption.EnableControl)
         )
         {
            // Clearing the picker and clicking OK stores a null value and closes the dialog with
            // OK.
            textTextBox.ControlValue = null;

            CmdOK.PerformClick();
         }
      }

      protected override void Dispose(
         bool disposing
      )
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainShopOptionValueEditImageAssetSelectForm));
         panel1 = new ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
         textTextBox = new PageContent.Articles.ArticleDataInputs.ImageSelect.ImageEnterUserControlNew();
         formBottomPanel1 = new ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
         buttonReset = new ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
         CmdCancel = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
         CmdOK = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
         formTopHorizontalLine = new ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
         ((System.ComponentModel.ISupportInitialize)panel1).BeginInit();
         panel1.SuspendLayout();
         formBottomPanel1.SuspendLayout();
         SuspendLayout();
         // 
         // panel1
         // 
         panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
         panel1.Appearance.Options.UseBackColor = true;
         panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         panel1.Controls.Add(textTextBox);
         panel1.Dock = DockStyle.Fill;
         panel1.Location = new System.Drawing.Point(0, 1);
         panel1.Name = "panel1";
         panel1.Padding = new Padding(24);
         panel1.Size = new System.Drawing.Size(561, 423);
         panel1.TabIndex = 0;
         // 
         // textTextBox
         // 
         textTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         textTextBox.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
         textTextBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         textTextBox.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
         textTextBox.Appearance.Options.UseBackColor = true;
         textTextBox.Appearance.Options.UseFont = true;
         textTextBox.Appearance.Options.UseForeColor = true;
         textTextBox.AutoScrollPositionX = 0;
         textTextBox.AutoScrollPositionY = 0;
         textTextBox.IsModified = false;
         textTextBox.Location = new System.Drawing.Point(27, 27);
         textTextBox.Name = "textTextBox";
         textTextBox.Size = new System.Drawing.Size(507, 369);
         textTextBox.TabIndex = 0;
         textTextBox.ModifyChanged += myTextEdit1_EditValueChanged;
         // 
         // formBottomPanel1
         // 
         formBottomPanel1.Controls.Add(buttonReset);
         formBottomPanel1.Controls.Add(CmdCancel);
         formBottomPanel1.Controls.Add(CmdOK);
         formBottomPanel1.Dock = DockStyle.Bottom;
         formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         formBottomPanel1.Location = new System.Drawing.Point(0, 424);
         formBottomPanel1.Name = "formBottomPanel1";
         formBottomPanel1.Size = new System.Drawing.Size(561, 44);
         formBottomPanel1.TabIndex = 1;
         // 
         // buttonReset
         // 
         buttonReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         buttonReset.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
         buttonReset.Appearance.Options.UseFont = true;
         buttonReset.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
         buttonReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
         buttonReset.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonReset.ImageOptions.SvgImage");
         buttonReset.InternalCaptionOffset = new System.Drawing.Point(0, 0);
         buttonReset.InternalImageOffset = new System.Drawing.Point(0, 0);
         buttonReset.Location = new System.Drawing.Point(15, 9);
         buttonReset.Name = "buttonReset";
         buttonReset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         buttonReset.Size = new System.Drawing.Size(26, 26);
         buttonReset.TabIndex = 2;
         buttonReset.TabStop = false;
         buttonReset.ToolTip = "Zurücksetzen";
         buttonReset.Click += buttonReset_Click;
         // 
         // CmdCancel
         // 
         CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
         CmdCancel.Appearance.Options.UseFont = true;
         CmdCancel.DialogResult = DialogResult.Cancel;
         CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
         CmdCancel.ImeMode = ImeMode.NoControl;
         CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
         CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
         CmdCancel.Location = new System.Drawing.Point(447, 9);
         CmdCancel.Name = "CmdCancel";
         CmdCancel.Size = new System.Drawing.Size(93, 26);
         CmdCancel.TabIndex = 1;
         CmdCancel.Text = "ABBRECHEN";
         CmdCancel.WantDrawFocusRectangle = true;
         // 
         // CmdOK
         // 
         CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
         CmdOK.Appearance.Options.UseFont = true;
         CmdOK.DialogResult = DialogResult.OK;
         CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
         CmdOK.ImeMode = ImeMode.NoControl;
         CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
         CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
         CmdOK.Location = new System.Drawing.Point(348, 9);
         CmdOK.Name = "CmdOK";
         CmdOK.Size = new System.Drawing.Size(93, 26);
         CmdOK.TabIndex = 0;
         CmdOK.Text = "OK";
         CmdOK.WantDrawFocusRectangle = true;
         CmdOK.Click += CmdOK_Click;
         // 
         // formTopHorizontalLine
         // 
         formTopHorizontalLine.Dock = DockStyle.Top;
         formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
         formTopHorizontalLine.Name = "formTopHorizontalLine";
         formTopHorizontalLine.Size = new System.Drawing.Size(561, 1);
         formTopHorizontalLine.TabIndex = 3;
         // 
         // MainShopOptionValueEditImageAssetSelectForm
         // 
         AcceptButton = CmdOK;
         Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
         Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
         Appearance.Options.UseBackColor = true;
         Appearance.Options.UseFont = true;
         Appearance.Options.UseForeColor = true;
         AutoScaleMode = AutoScaleMode.None;
         CancelButton = CmdCancel;
         ClientSize = new System.Drawing.Size(561, 468);
         Controls.Add(panel1);
         Controls.Add(formBottomPanel1);
         Controls.Add(formTopHorizontalLine);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "MainShopOptionValueEditImageAssetSelectForm";
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         Text = "Wert";
         Load += MainShopOptionValueEditSingleLineHtmlForm_Load;
         ((System.ComponentModel.ISupportInitialize)panel1).EndInit();
         panel1.ResumeLayout(false);
         formBottomPanel1.ResumeLayout(false);
         ResumeLayout(false);
      }
   }
}
