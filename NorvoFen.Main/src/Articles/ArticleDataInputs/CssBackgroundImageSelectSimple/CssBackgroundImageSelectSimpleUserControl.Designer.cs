using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using SolsaRel.Skinning.CustomPopupContainer;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple
{
	partial class CssBackgroundImageSelectSimpleUserControl : DevExpressXtraUserControlBase, ISimpleEditControl
	{
		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
			imageTextBox = new MyPopupContainerEdit();
			cssBackgroundImageSelectSimpleUserControlContentControl1 = new CssBackgroundImageSelectSimpleUserControlContentControl();
			((System.ComponentModel.ISupportInitialize)popupContainerControl1).BeginInit();
			popupContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)imageTextBox.Properties).BeginInit();
			SuspendLayout();
			// 
			// popupContainerControl1
			// 
			popupContainerControl1.Controls.Add(cssBackgroundImageSelectSimpleUserControlContentControl1);
			popupContainerControl1.Location = new Point(0, 40);
			popupContainerControl1.MaximumSize = new Size(744, 355);
			popupContainerControl1.MinimumSize = new Size(744, 355);
			popupContainerControl1.Name = "popupContainerControl1";
			popupContainerControl1.Size = new Size(744, 355);
			popupContainerControl1.TabIndex = 1;
			// 
			// imageTextBox
			// 
			imageTextBox.Location = new Point(0, 0);
			imageTextBox.Name = "imageTextBox";
			imageTextBox.Properties.AllowFocused = false;
			imageTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			imageTextBox.Properties.Appearance.Options.UseFont = true;
			imageTextBox.Properties.AutoHeight = false;
			imageTextBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			imageTextBox.Properties.PopupControl = popupContainerControl1;
			imageTextBox.Properties.PopupSizeable = false;
			imageTextBox.Properties.ShowPopupCloseButton = false;
			imageTextBox.Size = new Size(97, 30);
			imageTextBox.TabIndex = 0;
			imageTextBox.Closed += popupContainerEdit1_Closed;
			// 
			// cssBackgroundImageSelectSimpleUserControlContentControl1
			// 
			cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Options.UseBackColor = true;
			cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Options.UseFont = true;
			cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Options.UseForeColor = true;
			cssBackgroundImageSelectSimpleUserControlContentControl1.Dock = DockStyle.Fill;
			cssBackgroundImageSelectSimpleUserControlContentControl1.Location = new Point(0, 0);
			cssBackgroundImageSelectSimpleUserControlContentControl1.MaximumSize = new Size(744, 355);
			cssBackgroundImageSelectSimpleUserControlContentControl1.MinimumSize = new Size(744, 355);
			cssBackgroundImageSelectSimpleUserControlContentControl1.Name = "cssBackgroundImageSelectSimpleUserControlContentControl1";
			cssBackgroundImageSelectSimpleUserControlContentControl1.Padding = new Padding(16);
			cssBackgroundImageSelectSimpleUserControlContentControl1.Size = new Size(744, 355);
			cssBackgroundImageSelectSimpleUserControlContentControl1.TabIndex = 0;
			// 
			// CssBackgroundImageSelectSimpleUserControl
			// 
			Appearance.BackColor = Color.Transparent;
			Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(popupContainerControl1);
			Controls.Add(imageTextBox);
			Margin = new Padding(0);
			Name = "CssBackgroundImageSelectSimpleUserControl";
			Size = new Size(760, 411);
			((System.ComponentModel.ISupportInitialize)popupContainerControl1).EndInit();
			popupContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)imageTextBox.Properties).EndInit();
			ResumeLayout(false);
		}
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private MyPopupContainerEdit imageTextBox;
		private CssBackgroundImageSelectSimpleUserControlContentControl cssBackgroundImageSelectSimpleUserControlContentControl1;
	}
}
