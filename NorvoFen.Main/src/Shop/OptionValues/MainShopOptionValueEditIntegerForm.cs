/*
 * Edits one whole-number option value of a shop view model in a modal dialog. Initialize must run
 * before the form loads: it stores the view model and initializes its inner model with the host's
 * shop context. On Load, the option's name, bounds and current value are copied into the spin
 * editor. OK writes the value back as text, or null after Reset, and then lets the model reset
 * itself if the result matches its default.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;

using DevExpress.XtraEditors;

namespace NorvoFen.Main.Shop.OptionValues
{
	/// <summary>
	/// Zusammenfassung für MainShopOptionValueEditIntegerForm.
	/// </summary>
	public class MainShopOptionValueEditIntegerForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Set only by Initialize; every fill method dereferences it, so it must not be null by
		/// Load.
		/// </summary>
		ShopOptionValueViewModel _model;
		/// <summary>
		/// True only while a Reset is pending; it makes FillControlsToItem store null instead of
		/// the number.
		/// </summary>
		private bool _wantNull;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public MainShopOptionValueEditIntegerForm()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
		}

		public void Initialize(ShopOptionValueViewModel model)
		{
			{
				_model = model;

				ShopContext shopContext = MainHost.Instance.ShopContext;

				_model.Model.Initialize(shopContext);
			}
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			{
				Text = _model.Name;
				// The option's bounds replace the designer's range (maximum 100) before the value
				// is assigned.
				integerControl.Properties.MinValue = _model.Info.MinIntValue;
				integerControl.Properties.MaxValue = _model.Info.MaxIntValue;
				integerControl.Value = ConvertHelper.ToInt32(_model.ValueFullIntelli);
			}
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			{
				ShopContext shopContext = MainHost.Instance.ShopContext;

				// A value of 5 is stored as "5"; a pending reset stores null.
				_model.Model.Value = _wantNull ? null : ConvertHelper.ToInt32(integerControl.Value).ToString();

				// Called without a missing-value warning, because a null from Reset is intended
				// here.
				_model.Model.CheckResetIfDefault(shopContext, warningOnValueMissing: false);
			}
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips UI refreshes in the designer, during application exit, or when the controller
			// declines this update.
			if ((DesignModeHelper.IsDesignMode == false) && (MainHost.Instance.IsExiting == false) && (UuiController.ShouldProcess(information)))
			{
				// PERFORM
				base.DoUpdateUI(information);
			}
		}

		/// <summary>
		/// Controls are filled before the forced UI update, so that update sees the loaded values.
		/// </summary>
		private void MainShopOptionValueEditSingleLineHtmlForm_Load(object sender, System.EventArgs e)
		{
			// zentrieren
			CenterToParent();

			// lists
			InitiallyFillLists();

			// In Controls auffüllen
			FillItemToControls();

			// force
			PerformUpdateUI(null);
		}

		#region Event Implementation

		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Controls in Item zurückschreiben
				FillControlsToItem();
			}
			catch (ValidationException)
			{
				// CmdOK carries DialogResult.OK, so clearing the result keeps the dialog open when
				// validation fails before the exception is rethrown.
				DialogResult = DialogResult.None;

				throw;
			}
		}

		private void buttonReset_Click(object sender, EventArgs e)
		{
			using (new EltaTor.WinForms.Common.WaitCursor(this))
			{
				// The flag must be set before the click, so that FillControlsToItem stores null
				// and OK closes the dialog.
				_wantNull = true;

				// Übergebe Wert
				CmdOK.PerformClick();
			}
		}

		private void integerControl_EditValueChanged(object sender, EventArgs e)
		{
			// Any edit to the number cancels a pending reset.
			_wantNull = false;

			PerformUpdateUI(null);
		}

		#endregion

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainShopOptionValueEditIntegerForm));
            this.panel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.integerControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonReset = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.CmdCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerControl.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.integerControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(24);
            this.panel1.Size = new System.Drawing.Size(269, 79);
            this.panel1.TabIndex = 0;
            // 
            // integerControl
            // 
            this.integerControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.integerControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.integerControl.Location = new System.Drawing.Point(24, 24);
            this.integerControl.Name = "integerControl";
            this.integerControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.integerControl.Properties.Appearance.Options.UseFont = true;
            this.integerControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.integerControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.integerControl.Properties.AutoHeight = false;
            this.integerControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.integerControl.Properties.IsFloatValue = false;
            this.integerControl.Properties.Mask.EditMask = "N00";
            this.integerControl.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.integerControl.Size = new System.Drawing.Size(221, 30);
            this.integerControl.TabIndex = 0;
            this.integerControl.EditValueChanged += new System.EventHandler(this.integerControl_EditValueChanged);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonReset);
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 80);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(269, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonReset.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.buttonReset.Appearance.Options.UseFont = true;
            this.buttonReset.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonReset.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonReset.ImageOptions.SvgImage")));
            this.buttonReset.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonReset.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonReset.Location = new System.Drawing.Point(15, 9);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.buttonReset.Size = new System.Drawing.Size(26, 26);
            this.buttonReset.TabIndex = 2;
            this.buttonReset.TabStop = false;
            this.buttonReset.ToolTip = "Zurücksetzen";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.Location = new System.Drawing.Point(155, 9);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(93, 26);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "ABBRECHEN";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(56, 9);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 26);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(269, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // MainShopOptionValueEditIntegerForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(269, 124);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainShopOptionValueEditIntegerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wert";
            this.Load += new System.EventHandler(this.MainShopOptionValueEditSingleLineHtmlForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerControl)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonReset;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit integerControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
	}
}
