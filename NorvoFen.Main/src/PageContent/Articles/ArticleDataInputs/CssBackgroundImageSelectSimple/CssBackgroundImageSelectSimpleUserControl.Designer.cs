using DevExpress.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;


using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple
{
    public partial class CssBackgroundImageSelectSimpleUserControl
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override Padding DefaultMargin
        {
            get{

                return NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit.DefMargin;
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.cssBackgroundImageSelectSimpleUserControlContentControl1 = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple.CssBackgroundImageSelectSimpleUserControlContentControl();
            this.imageTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.cssBackgroundImageSelectSimpleUserControlContentControl1);
            this.popupContainerControl1.Location = new System.Drawing.Point(0, 40);
            this.popupContainerControl1.MaximumSize = new System.Drawing.Size(744, 355);
            this.popupContainerControl1.MinimumSize = new System.Drawing.Size(744, 355);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(744, 355);
            this.popupContainerControl1.TabIndex = 1;
            // 
            // cssBackgroundImageSelectSimpleUserControlContentControl1
            // 
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Options.UseBackColor = true;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Options.UseFont = true;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Appearance.Options.UseForeColor = true;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.AutoScrollPositionX = 0;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.AutoScrollPositionY = 0;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Location = new System.Drawing.Point(0, 0);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.MaximumSize = new System.Drawing.Size(744, 355);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.MinimumSize = new System.Drawing.Size(744, 355);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Name = "cssBackgroundImageSelectSimpleUserControlContentControl1";
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Padding = new System.Windows.Forms.Padding(16);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.Size = new System.Drawing.Size(744, 355);
            this.cssBackgroundImageSelectSimpleUserControlContentControl1.TabIndex = 0;
            // 
            // imageTextBox
            // 
            this.imageTextBox.Location = new System.Drawing.Point(0, 0);
            this.imageTextBox.Name = "imageTextBox";
            this.imageTextBox.Properties.ActionButtonIndex = 1;
            this.imageTextBox.Properties.AllowFocused = false;
            this.imageTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imageTextBox.Properties.Appearance.Options.UseFont = true;
            this.imageTextBox.Properties.AutoHeight = false;
            this.imageTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.imageTextBox.Properties.PopupControl = this.popupContainerControl1;
            this.imageTextBox.Properties.PopupSizeable = false;
            this.imageTextBox.Properties.ShowPopupCloseButton = false;
            this.imageTextBox.Size = new System.Drawing.Size(97, 30);
            this.imageTextBox.TabIndex = 0;
            this.imageTextBox.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            this.imageTextBox.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.imageTextBox_ButtonPressed);
            // 
            // CssBackgroundImageSelectSimpleUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.imageTextBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CssBackgroundImageSelectSimpleUserControl";
            this.Size = new System.Drawing.Size(760, 411);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupContainerEdit imageTextBox;
        private CssBackgroundImageSelectSimpleUserControlContentControl cssBackgroundImageSelectSimpleUserControlContentControl1;
    }
}
