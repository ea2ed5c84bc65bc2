/*
 * Runs a modal dialog that edits one attribute by handing all work to a single embedded content
 * control. Its properties, Initialize, list filling, data transfer and UI refresh each pass
 * straight through to that control. On Load the form fills lists, puts the item's values into the
 * controls, refreshes the UI and centres itself on its parent. Only the OK click copies control
 * values back before the dialog closes with OK. Cancel closes without copying.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using JetBrains.Annotations;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Attributes
{
	[UsedImplicitly]
	public class AttributeEditExtendedForm : DevExpressXtraFormBase
	{
		private MyPanelControl panelControl1;
		private MyLabelControl labelControl2;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonOK;
		private FormBottomPanel formBottomPanel1;
		private FormTopHorizontalLine formTopHorizontalLine;
		private AttributeEditExtendedContentControl contentControl;
		private IContainer components = null;

		public AttributeEditExtendedForm()
		{
			InitializeComponent();

			if (!DesignModeHelper.IsDesignMode) {
				// The subscription is made only at run time. Any change the content control
				// reports triggers a refresh of the whole form.
				contentControl.NeedUpdateUI += (sender, args) => { PerformUpdateUI (null); };
			}
		}

		public bool NeedUpdateFirstTab { get => contentControl.NeedUpdateFirstTab; }

		public bool HasFieldStyleChanged { get => contentControl.HasFieldStyleChanged; }

		public bool EntailCheckBoxChecked {
			get => contentControl.EntailCheckBoxChecked;

			set => contentControl.EntailCheckBoxChecked = value;
		}

		public string CategoryControlText {
			get => contentControl.CategoryControlText;

			set => contentControl.CategoryControlText = value;
		}

		public string UINameText {
			get => contentControl.UINameText;

			set => contentControl.UINameText = value;
		}

		public WebStyleFieldDefinitionBase FieldStyleDef { get => contentControl.FieldStyleDef; }

		public override void DoUpdateUI (UpdateUIInformation information)
		{
			// The refresh is skipped in the designer, while the host is exiting, and when the
			// controller rejects the request. Otherwise the base form refreshes first and then the
			// content control.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess (information)) {
				base.DoUpdateUI (information);
				contentControl.PerformUpdateUI (null);
			}
		}

		public void Initialize (WebAttribute attributeToWork, AttributeMode mode, bool allowNameChange, WebPage elementToEdit, bool isEntailedAttribute) { contentControl.Initialize (attributeToWork, mode, allowNameChange, elementToEdit, isEntailedAttribute); }

		#region Control Data Transfer

		/// <summary>
		/// Each transfer step runs the base form's part before the content control's part.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			contentControl.InitiallyFillLists();
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();
			contentControl.FillItemToControls();
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();
			contentControl.FillControlsToItem();
		}

		#endregion

		#region Events

		/// <summary>
		/// Lists are filled before item values are placed. The UI refresh runs after both, so it
		/// sees the loaded values.
		/// </summary>
		private void attributeEditForm_Load (object sender, EventArgs e)
		{
			InitiallyFillLists();
			FillItemToControls();

			PerformUpdateUI (null);

			CenterToParent();
		}

		private void attributeEditForm_FormClosing (object sender, FormClosingEventArgs e) { }

		/// <summary>
		/// The button's DialogResult closes the dialog with OK after this handler has run. Callers
		/// reading properties after ShowDialog therefore see the edited values.
		/// </summary>
		private void buttonOK_Click (object sender, EventArgs e) { FillControlsToItem(); }

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// The form disposes its designer components container and then the base form.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}

			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds the layout for a 434 by 211 client area. A 1 pixel top line and a 44 pixel bottom
		/// panel hold the OK and Cancel buttons, and a panel with 16 pixel padding fills the rest
		/// with the content control. AcceptButton and CancelButton tie Enter and Esc to OK and
		/// Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelControl1 = new MyPanelControl();
			this.contentControl = new AttributeEditExtendedContentControl();
			this.labelControl2 = new MyLabelControl();
			this.buttonCancel = new MySimpleButton();
			this.buttonOK = new MySimpleButton();
			this.formBottomPanel1 = new FormBottomPanel();
			this.formTopHorizontalLine = new FormTopHorizontalLine();
			((ISupportInitialize) (this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = BorderStyles.NoBorder;
			this.panelControl1.Controls.Add (this.contentControl);
			this.panelControl1.Controls.Add (this.labelControl2);
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Location = new Point (0, 1);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new Padding (16);
			this.panelControl1.Size = new Size (434, 166);
			this.panelControl1.TabIndex = 0;
			// 
			// contentControl
			// 
			this.contentControl.Appearance.BackColor = Color.Transparent;
			this.contentControl.Appearance.Font = new Font ("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.contentControl.Appearance.ForeColor = Color.FromArgb (79, 79, 79);
			this.contentControl.Appearance.Options.UseBackColor = true;
			this.contentControl.Appearance.Options.UseFont = true;
			this.contentControl.Appearance.Options.UseForeColor = true;
			this.contentControl.AutoScrollPositionX = 0;
			this.contentControl.AutoScrollPositionY = 0;
			this.contentControl.Dock = DockStyle.Fill;
			this.contentControl.Location = new Point (16, 16);
			this.contentControl.Name = "contentControl";
			this.contentControl.Size = new Size (402, 134);
			this.contentControl.TabIndex = 8;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new Font ("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelControl2.Appearance.ForeColor = Color.FromArgb (79, 79, 79);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseForeColor = true;
			this.labelControl2.IsGrayed = false;
			this.labelControl2.Location = new Point (16, 95);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new Size (25, 19);
			this.labelControl2.TabIndex = 4;
			this.labelControl2.Text = "&Typ:";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Appearance.Font = new Font ("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb (185, 185, 185);
			this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new Point (0, 0);
			this.buttonCancel.InternalImageOffset = new Point (0, 0);
			this.buttonCancel.Location = new Point (320, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size (93, 26);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "ABBRECHEN";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Appearance.Font = new Font ("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb (185, 185, 185);
			this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new Point (0, 0);
			this.buttonOK.InternalImageOffset = new Point (0, 0);
			this.buttonOK.Location = new Point (221, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size (93, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new EventHandler (this.buttonOK_Click);
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add (this.buttonCancel);
			this.formBottomPanel1.Controls.Add (this.buttonOK);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new Font ("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new Point (0, 167);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size (434, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = DockStyle.Top;
			this.formTopHorizontalLine.Font = new Font ("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new Point (0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new Size (434, 1);
			this.formTopHorizontalLine.TabIndex = 3;
			// 
			// AttributeEditExtendedForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = Color.FromArgb (250, 250, 250);
			this.Appearance.ForeColor = Color.FromArgb (54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size (434, 211);
			this.Controls.Add (this.panelControl1);
			this.Controls.Add (this.formBottomPanel1);
			this.Controls.Add (this.formTopHorizontalLine);
			this.Font = new Font ("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AttributeEditExtendedForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Einstellungen bearbeiten";
			this.FormClosing += new FormClosingEventHandler (this.attributeEditForm_FormClosing);
			this.Load += new EventHandler (this.attributeEditForm_Load);
			((ISupportInitialize) (this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout (false);
			this.panelControl1.PerformLayout();
			this.formBottomPanel1.ResumeLayout (false);
			this.ResumeLayout (false);
		}

		#endregion
	}
}
