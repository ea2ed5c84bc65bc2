using System;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.Assets.Images.Main
{
	public partial class ImagePreviewUserControl
	{
		System.ComponentModel.IContainer components = null;
		MyLabelControl errorLabel;
		MyPictureBox pictureBox;
		System.Windows.Forms.ToolTip infoToolTip;


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.infoToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBox = new MyPictureBox();
			this.errorLabel = new MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// infoToolTip
			// 
			this.infoToolTip.IsBalloon = true;
			// 
			// pictureBox
			// 
			this.pictureBox.Location = new System.Drawing.Point(16, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(107, 44);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			this.infoToolTip.SetToolTip(this.pictureBox, "Image");
			this.pictureBox.SizeChanged += new System.EventHandler(this.pictureBox_SizeChanged);
			this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.pictureBox.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
			this.pictureBox.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
			this.pictureBox.MouseEnter += new System.EventHandler(this.pictureBox_MouseEnter);
			// 
			// errorLabel
			// 
			this.errorLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.errorLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.errorLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.errorLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.errorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.errorLabel.IsGrayed = false;
			this.errorLabel.Location = new System.Drawing.Point(16, 0);
			this.errorLabel.Name = "errorLabel";
			this.errorLabel.Size = new System.Drawing.Size(91, 19);
			this.errorLabel.TabIndex = 0;
			this.errorLabel.Text = "<ERRORTEXT>";
			this.errorLabel.ToolTip = "Fehler";
			this.infoToolTip.SetToolTip(this.errorLabel, "Fehler");
			// 
			// ImagePreviewUserControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.errorLabel);
			this.Controls.Add(this.pictureBox);
			this.Name = "ImagePreviewUserControl";
			this.Padding = new System.Windows.Forms.Padding(10, 16, 16, 16);
			this.Size = new System.Drawing.Size(140, 57);
			this.Load += new System.EventHandler(this.ImagePreviewUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);

		}

	}
}
