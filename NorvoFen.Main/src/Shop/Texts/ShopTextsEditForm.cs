/*
 * Dialog that hosts the shop texts editor below an info bar, with a bottom panel holding a single
 * button. That button is both AcceptButton and CancelButton, so Enter and Escape both close the
 * form with DialogResult.Cancel. The window state is restored from application lifetime storage
 * when the form loads and saved back when it closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using EltaTor.WinForms.Persistance;

namespace NorvoFen.Main.Shop.Texts
{
	public class ShopTextsEditForm : DevExpressXtraFormBase
	{
        #region Designer

        private FormBottomPanel formBottomPanel1;
	    private MySimpleButton buttonCancel;
	    private MyPanelControl panel1;
        private MainShopTextsControl mainShopTextsControl1;
	    private NorvoFen.Main.Shop.Helper.ShopLimitedInfoControl shopLimitedInfoControl1;
	    private FormTopHorizontalLine formTopHorizontalLine;

	    /// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
        
        #endregion


        public ShopTextsEditForm()
		{
		    InitializeComponent();
		}


	    private void ShopTextsEditForm_Load(object sender, EventArgs e)
	    {
	        // This is skipped in the designer. Centering runs after the restore, so the form ends
	        // up over its parent whatever location the restore applied.
	        if (!DesignModeHelper.IsDesignMode)
	        {
                WinFormsPersistanceHelper.RestoreState(
                    MainHost.Instance.ApplicationLifetimeStorage, 
                    this);

                CenterToParent();
	        }
	    }


	    private void ShopTextsEditForm_FormClosing(object sender, FormClosingEventArgs e)
	    {
            WinFormsPersistanceHelper.SaveState(
                MainHost.Instance.ApplicationLifetimeStorage,
                this);
	    }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Designer

        /// <summary>
        /// Docked controls are laid out starting from the last one added. The 1-pixel line goes at
        /// the top, the 32-pixel info bar sits below it at y=1, and the 44-pixel bottom panel goes
        /// at the bottom. panel1 fills the remaining 561 - 33 - 44 = 484 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            panel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            mainShopTextsControl1 = new MainShopTextsControl();
            shopLimitedInfoControl1 = new NorvoFen.Main.Shop.Helper.ShopLimitedInfoControl();
            formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formBottomPanel1.Location = new System.Drawing.Point(0, 517);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(584, 44);
            formBottomPanel1.TabIndex = 20;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonCancel.Location = new System.Drawing.Point(470, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(93, 26);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "SCHLIESSEN";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // panel1
            // 
            panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel1.Controls.Add(mainShopTextsControl1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 33);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(16);
            panel1.Size = new System.Drawing.Size(584, 484);
            panel1.TabIndex = 22;
            // 
            // mainShopTextsControl1
            // 
            mainShopTextsControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            mainShopTextsControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            mainShopTextsControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            mainShopTextsControl1.Appearance.Options.UseBackColor = true;
            mainShopTextsControl1.Appearance.Options.UseFont = true;
            mainShopTextsControl1.Appearance.Options.UseForeColor = true;
            mainShopTextsControl1.AutoScrollPositionX = 0;
            mainShopTextsControl1.AutoScrollPositionY = 0;
            mainShopTextsControl1.Dock = DockStyle.Fill;
            mainShopTextsControl1.Location = new System.Drawing.Point(16, 16);
            mainShopTextsControl1.Name = "mainShopTextsControl1";
            mainShopTextsControl1.Size = new System.Drawing.Size(552, 452);
            mainShopTextsControl1.TabIndex = 0;
            // 
            // shopLimitedInfoControl1
            // 
            shopLimitedInfoControl1.BackColor = System.Drawing.Color.White;
            shopLimitedInfoControl1.Cursor = Cursors.Hand;
            shopLimitedInfoControl1.Dock = DockStyle.Top;
            shopLimitedInfoControl1.Location = new System.Drawing.Point(0, 1);
            shopLimitedInfoControl1.Name = "shopLimitedInfoControl1";
            shopLimitedInfoControl1.Size = new System.Drawing.Size(584, 32);
            shopLimitedInfoControl1.TabIndex = 23;
            shopLimitedInfoControl1.TabStop = false;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new System.Drawing.Size(584, 1);
            formTopHorizontalLine.TabIndex = 24;
            // 
            // ShopTextsEditForm
            // 
            AcceptButton = buttonCancel;
            Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(584, 561);
            Controls.Add(panel1);
            Controls.Add(formBottomPanel1);
            Controls.Add(shopLimitedInfoControl1);
            Controls.Add(formTopHorizontalLine);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(600, 600);
            Name = "ShopTextsEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Texte";
            FormClosing += new FormClosingEventHandler(ShopTextsEditForm_FormClosing);
            Load += new System.EventHandler(ShopTextsEditForm_Load);
            formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
    }
}
