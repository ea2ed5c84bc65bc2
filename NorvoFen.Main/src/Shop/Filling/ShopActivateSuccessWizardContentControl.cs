/*
 * Closing wizard page with a bold heading and three numbered buttons. It holds no state of its
 * own: each button's Click handler passes control to another part of the application. The handlers
 * are attached in InitializeComponent, so they are live only once the constructor has run it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Shop.Filling
{
	public class ShopActivateSuccessWizardContentControl :
		NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
	{
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton button03;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton button02;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton button01;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelControl4;
		private System.ComponentModel.IContainer components = null;

		public ShopActivateSuccessWizardContentControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// First step: calls EditShopController with no arguments taken from this page.
		/// </summary>
		void button01_Click(object sender, System.EventArgs e)
		{
			EditShopController.ShowShopConfiguration();
		}

		void button02_Click(object sender, System.EventArgs e)
		{
			// Second step: passes null and true straight through; the page supplies no article or
			// category of its own.
			EditShopController.ShowShopArticles(null, true);
		}

		void button03_Click(object sender, System.EventArgs e)
		{
			// Third step: the manual is reached through MainHost by the command key below, not by
			// a link stored here, and null is passed as the command's argument.
			NorvoFen.Main.AppHost.MainHost.Instance.ExecuteOnlineCommand(
				"activate-onlineshop-after-wizard-read-more", null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Designer

		private void InitializeComponent()
		{
			this.button03 = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.button02 = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.button01 = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.myLabelControl6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
			this.SuspendLayout();
			// 
			// button03
			// 
			this.button03.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.button03.Appearance.Options.UseFont = true;
			this.button03.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.button03.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button03.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.button03.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.button03.Location = new System.Drawing.Point(19, 102);
			this.button03.Name = "button03";
			this.button03.Size = new System.Drawing.Size(246, 26);
			this.button03.TabIndex = 13;
			this.button03.Text = "INFOS IM HANDBUCH LESEN";
			this.button03.WantDrawFocusRectangle = true;
			this.button03.Click += new System.EventHandler(this.button03_Click);
			// 
			// button02
			// 
			this.button02.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.button02.Appearance.Options.UseFont = true;
			this.button02.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.button02.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button02.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.button02.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.button02.Location = new System.Drawing.Point(19, 67);
			this.button02.Name = "button02";
			this.button02.Size = new System.Drawing.Size(246, 26);
			this.button02.TabIndex = 11;
			this.button02.Text = "ARTIKEL UND KATEGORIEN EINRICHTEN";
			this.button02.WantDrawFocusRectangle = true;
			this.button02.Click += new System.EventHandler(this.button02_Click);
			// 
			// myLabelControl3
			// 
			this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl3.Appearance.Options.UseFont = true;
			this.myLabelControl3.Appearance.Options.UseForeColor = true;
			this.myLabelControl3.IsGrayed = false;
			this.myLabelControl3.Location = new System.Drawing.Point(0, 105);
			this.myLabelControl3.Name = "myLabelControl3";
			this.myLabelControl3.Size = new System.Drawing.Size(11, 19);
			this.myLabelControl3.TabIndex = 12;
			this.myLabelControl3.Text = "3.";
			// 
			// button01
			// 
			this.button01.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.button01.Appearance.Options.UseFont = true;
			this.button01.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.button01.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button01.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.button01.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.button01.Location = new System.Drawing.Point(19, 32);
			this.button01.Name = "button01";
			this.button01.Size = new System.Drawing.Size(246, 26);
			this.button01.TabIndex = 9;
			this.button01.Text = "SHOP KONFIGURIEREN";
			this.button01.WantDrawFocusRectangle = true;
			this.button01.Click += new System.EventHandler(this.button01_Click);
			// 
			// myLabelControl6
			// 
			this.myLabelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl6.Appearance.Options.UseFont = true;
			this.myLabelControl6.Appearance.Options.UseForeColor = true;
			this.myLabelControl6.IsGrayed = false;
			this.myLabelControl6.Location = new System.Drawing.Point(0, 70);
			this.myLabelControl6.Name = "myLabelControl6";
			this.myLabelControl6.Size = new System.Drawing.Size(11, 19);
			this.myLabelControl6.TabIndex = 10;
			this.myLabelControl6.Text = "2.";
			// 
			// myLabelControl5
			// 
			this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl5.Appearance.Options.UseFont = true;
			this.myLabelControl5.Appearance.Options.UseForeColor = true;
			this.myLabelControl5.IsGrayed = false;
			this.myLabelControl5.Location = new System.Drawing.Point(0, 35);
			this.myLabelControl5.Name = "myLabelControl5";
			this.myLabelControl5.Size = new System.Drawing.Size(11, 19);
			this.myLabelControl5.TabIndex = 8;
			this.myLabelControl5.Text = "1.";
			// 
			// myLabelControl4
			// 
			this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl4.Appearance.Options.UseFont = true;
			this.myLabelControl4.Appearance.Options.UseForeColor = true;
			this.myLabelControl4.IsGrayed = false;
			this.myLabelControl4.Location = new System.Drawing.Point(0, 0);
			this.myLabelControl4.Name = "myLabelControl4";
			this.myLabelControl4.Size = new System.Drawing.Size(112, 19);
			this.myLabelControl4.TabIndex = 7;
			this.myLabelControl4.Text = "Nächste Schritte:";
			// 
			// ShopActivateSuccessWizardContentControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.button03);
			this.Controls.Add(this.button02);
			this.Controls.Add(this.myLabelControl3);
			this.Controls.Add(this.button01);
			this.Controls.Add(this.myLabelControl6);
			this.Controls.Add(this.myLabelControl5);
			this.Controls.Add(this.myLabelControl4);
			this.Name = "ShopActivateSuccessWizardContentControl";
			this.Size = new System.Drawing.Size(284, 150);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
