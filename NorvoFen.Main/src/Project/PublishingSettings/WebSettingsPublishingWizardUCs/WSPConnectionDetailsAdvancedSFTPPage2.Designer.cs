using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
	partial class WSPConnectionDetailsAdvancedSFTPPage2 : DevExpressXtraUserControlBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private int _optionDisableSftp4 = 0;
		private int _optionEnableRedundantCreateTimeWorkaround = 0;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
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
			this.buttonTestFtpConnection = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.optionsListBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked.MyCheckedListBoxControl();
			this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.optionsListBox)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonTestFtpConnection
			// 
			this.buttonTestFtpConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTestFtpConnection.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonTestFtpConnection.Appearance.Options.UseFont = true;
			this.buttonTestFtpConnection.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.buttonTestFtpConnection.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonTestFtpConnection.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.buttonTestFtpConnection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonTestFtpConnection.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonTestFtpConnection.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonTestFtpConnection.Location = new System.Drawing.Point(319, 283);
			this.buttonTestFtpConnection.Name = "buttonTestFtpConnection";
			this.buttonTestFtpConnection.Size = new System.Drawing.Size(93, 26);
			this.buttonTestFtpConnection.TabIndex = 1;
			this.buttonTestFtpConnection.Text = "&TESTEN";
			this.buttonTestFtpConnection.WantDrawFocusRectangle = true;
			this.buttonTestFtpConnection.Click += new System.EventHandler(this.buttonTestFtpConnection_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.optionsListBox);
			this.panel2.Controls.Add(this.buttonTestFtpConnection);
			this.panel2.Controls.Add(this.myLabelControl2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(412, 309);
			this.panel2.TabIndex = 0;
			// 
			// optionsListBox
			// 
			this.optionsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.optionsListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.optionsListBox.Appearance.Options.UseFont = true;
			this.optionsListBox.CheckOnClick = true;
			this.optionsListBox.Location = new System.Drawing.Point(72, 0);
			this.optionsListBox.Name = "optionsListBox";
			this.optionsListBox.ShowFocusRect = false;
			this.optionsListBox.Size = new System.Drawing.Size(340, 88);
			this.optionsListBox.TabIndex = 5;
			// 
			// myLabelControl2
			// 
			this.myLabelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl2.Appearance.Options.UseBackColor = true;
			this.myLabelControl2.Appearance.Options.UseFont = true;
			this.myLabelControl2.Appearance.Options.UseForeColor = true;
			this.myLabelControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelControl2.IsGrayed = false;
			this.myLabelControl2.Location = new System.Drawing.Point(1, 5);
			this.myLabelControl2.Name = "myLabelControl2";
			this.myLabelControl2.Size = new System.Drawing.Size(61, 19);
			this.myLabelControl2.TabIndex = 4;
			this.myLabelControl2.Text = "Optionen:";
			// 
			// WSPConnectionDetailsAdvancedSFTPPage2
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panel2);
			this.Name = "WSPConnectionDetailsAdvancedSFTPPage2";
			this.Size = new System.Drawing.Size(412, 309);
			this.VisibleChanged += new System.EventHandler(this.WSPConnectionDetailsAdvancedSFTPPage2_VisibleChanged);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.optionsListBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private MySimpleButton buttonTestFtpConnection;
		private System.Windows.Forms.Panel panel2;
		private MyCheckedListBoxControl optionsListBox;
		private MyLabelControl myLabelControl2;
	}
}
