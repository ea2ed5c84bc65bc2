namespace NorvoFen.Main.Shop.LegalEntities
{
    partial class ShopLegalEntityEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.CmdCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.selectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.legalEntityTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.legalEntityControl = new NorvoFen.Main.Shop.LegalEntities.ShopLegalEntityCoreEditControl();
            this.moreTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.moreEditControl = new NorvoFen.Main.Shop.LegalEntities.ShopLegalEntityMoreEditControl();
            this.paymentMethodsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.paymentMethodsControl = new NorvoFen.Main.Shop.PaymentMethods.MainShopPaymentMethodsControl();
            this.shipmentCostsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.shipmentCostsControl = new NorvoFen.Main.Shop.ShipmentCosts.MainShopShipmentCostSetsControl();
            this.shopLimitedInfoControl1 = new NorvoFen.Main.Shop.Helper.ShopLimitedInfoControl();
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.legalEntityTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.moreTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs3)).BeginInit();
            this.myGroupControlForArrowDialogs3.SuspendLayout();
            this.paymentMethodsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).BeginInit();
            this.myGroupControlForArrowDialogs2.SuspendLayout();
            this.shipmentCostsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).BeginInit();
            this.myGroupControlForArrowDialogs1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 487);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(732, 44);
            this.formBottomPanel1.TabIndex = 2;
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.Location = new System.Drawing.Point(618, 9);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(93, 26);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "ABBRECHEN";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(519, 9);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 26);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // selectorControl
            // 
            this.selectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.selectorControl.Location = new System.Drawing.Point(0, 0);
            this.selectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.selectorControl.Name = "selectorControl";
            this.selectorControl.Size = new System.Drawing.Size(233, 454);
            this.selectorControl.TabIndex = 3;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(233, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.legalEntityTabPage;
            this.tabControl.Size = new System.Drawing.Size(499, 454);
            this.tabControl.TabIndex = 24;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.legalEntityTabPage,
            this.moreTabPage,
            this.paymentMethodsTabPage,
            this.shipmentCostsTabPage});
            this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControl_SelectedPageChanging);
            // 
            // legalEntityTabPage
            // 
            this.legalEntityTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.legalEntityTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.legalEntityTabPage.Controls.Add(this.groupControl1);
            this.legalEntityTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.legalEntityTabPage.Name = "legalEntityTabPage";
            this.legalEntityTabPage.Size = new System.Drawing.Size(499, 454);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.legalEntityControl);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(499, 454);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Mandant";
            // 
            // legalEntityControl
            // 
            this.legalEntityControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.legalEntityControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntityControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.legalEntityControl.Appearance.Options.UseBackColor = true;
            this.legalEntityControl.Appearance.Options.UseFont = true;
            this.legalEntityControl.Appearance.Options.UseForeColor = true;
            this.legalEntityControl.AutoScrollPositionX = 0;
            this.legalEntityControl.AutoScrollPositionY = 0;
            this.legalEntityControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legalEntityControl.Location = new System.Drawing.Point(40, 68);
            this.legalEntityControl.Name = "legalEntityControl";
            this.legalEntityControl.Size = new System.Drawing.Size(418, 345);
            this.legalEntityControl.TabIndex = 0;
            this.legalEntityControl.NeedUpdateUI += new System.EventHandler(this.legalEntityControl_NeedUpdateUI);
            // 
            // moreTabPage
            // 
            this.moreTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.moreTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.moreTabPage.Controls.Add(this.myGroupControlForArrowDialogs3);
            this.moreTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.moreTabPage.Name = "moreTabPage";
            this.moreTabPage.Size = new System.Drawing.Size(499, 454);
            this.moreTabPage.Text = "myHelperXtraTabPage1";
            // 
            // myGroupControlForArrowDialogs3
            // 
            this.myGroupControlForArrowDialogs3.Controls.Add(this.moreEditControl);
            this.myGroupControlForArrowDialogs3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs3.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs3.Name = "myGroupControlForArrowDialogs3";
            this.myGroupControlForArrowDialogs3.Size = new System.Drawing.Size(499, 454);
            this.myGroupControlForArrowDialogs3.TabIndex = 1;
            this.myGroupControlForArrowDialogs3.Text = "Rechnungen";
            // 
            // moreEditControl
            // 
            this.moreEditControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.moreEditControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.moreEditControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.moreEditControl.Appearance.Options.UseBackColor = true;
            this.moreEditControl.Appearance.Options.UseFont = true;
            this.moreEditControl.Appearance.Options.UseForeColor = true;
            this.moreEditControl.AutoScrollPositionX = 0;
            this.moreEditControl.AutoScrollPositionY = 0;
            this.moreEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moreEditControl.Location = new System.Drawing.Point(40, 68);
            this.moreEditControl.Name = "moreEditControl";
            this.moreEditControl.Size = new System.Drawing.Size(418, 345);
            this.moreEditControl.TabIndex = 0;
            this.moreEditControl.NeedUpdateUI += new System.EventHandler(this.moreEditControl_NeedUpdateUI);
            // 
            // paymentMethodsTabPage
            // 
            this.paymentMethodsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.paymentMethodsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.paymentMethodsTabPage.Controls.Add(this.myGroupControlForArrowDialogs2);
            this.paymentMethodsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.paymentMethodsTabPage.Name = "paymentMethodsTabPage";
            this.paymentMethodsTabPage.Size = new System.Drawing.Size(499, 454);
            // 
            // myGroupControlForArrowDialogs2
            // 
            this.myGroupControlForArrowDialogs2.Controls.Add(this.paymentMethodsControl);
            this.myGroupControlForArrowDialogs2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs2.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs2.Name = "myGroupControlForArrowDialogs2";
            this.myGroupControlForArrowDialogs2.Size = new System.Drawing.Size(499, 454);
            this.myGroupControlForArrowDialogs2.TabIndex = 2;
            this.myGroupControlForArrowDialogs2.Text = "Zahlungsarten";
            // 
            // paymentMethodsControl
            // 
            this.paymentMethodsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.paymentMethodsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paymentMethodsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.paymentMethodsControl.Appearance.Options.UseBackColor = true;
            this.paymentMethodsControl.Appearance.Options.UseFont = true;
            this.paymentMethodsControl.Appearance.Options.UseForeColor = true;
            this.paymentMethodsControl.AutoScrollPositionX = 0;
            this.paymentMethodsControl.AutoScrollPositionY = 0;
            this.paymentMethodsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paymentMethodsControl.Location = new System.Drawing.Point(40, 68);
            this.paymentMethodsControl.Name = "paymentMethodsControl";
            this.paymentMethodsControl.Size = new System.Drawing.Size(418, 345);
            this.paymentMethodsControl.TabIndex = 0;
            this.paymentMethodsControl.NeedUpdateUI += new System.EventHandler(this.paymentMethodsControl_NeedUpdateUI);
            // 
            // shipmentCostsTabPage
            // 
            this.shipmentCostsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.shipmentCostsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.shipmentCostsTabPage.Controls.Add(this.myGroupControlForArrowDialogs1);
            this.shipmentCostsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.shipmentCostsTabPage.Name = "shipmentCostsTabPage";
            this.shipmentCostsTabPage.Size = new System.Drawing.Size(499, 454);
            // 
            // myGroupControlForArrowDialogs1
            // 
            this.myGroupControlForArrowDialogs1.Controls.Add(this.shipmentCostsControl);
            this.myGroupControlForArrowDialogs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs1.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs1.Name = "myGroupControlForArrowDialogs1";
            this.myGroupControlForArrowDialogs1.Size = new System.Drawing.Size(499, 454);
            this.myGroupControlForArrowDialogs1.TabIndex = 1;
            this.myGroupControlForArrowDialogs1.Text = "Versandarten";
            // 
            // shipmentCostsControl
            // 
            this.shipmentCostsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.shipmentCostsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shipmentCostsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.shipmentCostsControl.Appearance.Options.UseBackColor = true;
            this.shipmentCostsControl.Appearance.Options.UseFont = true;
            this.shipmentCostsControl.Appearance.Options.UseForeColor = true;
            this.shipmentCostsControl.AutoScrollPositionX = 0;
            this.shipmentCostsControl.AutoScrollPositionY = 0;
            this.shipmentCostsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shipmentCostsControl.Location = new System.Drawing.Point(40, 68);
            this.shipmentCostsControl.Name = "shipmentCostsControl";
            this.shipmentCostsControl.Size = new System.Drawing.Size(418, 345);
            this.shipmentCostsControl.TabIndex = 0;
            this.shipmentCostsControl.NeedUpdateUI += new System.EventHandler(this.shipmentCostsControl_NeedUpdateUI);
            // 
            // shopLimitedInfoControl1
            // 
            this.shopLimitedInfoControl1.BackColor = System.Drawing.Color.White;
            this.shopLimitedInfoControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shopLimitedInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.shopLimitedInfoControl1.Location = new System.Drawing.Point(0, 1);
            this.shopLimitedInfoControl1.Name = "shopLimitedInfoControl1";
            this.shopLimitedInfoControl1.Size = new System.Drawing.Size(732, 32);
            this.shopLimitedInfoControl1.TabIndex = 1;
            this.shopLimitedInfoControl1.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tabControl);
            this.panelControl1.Controls.Add(this.selectorControl);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 33);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(732, 454);
            this.panelControl1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(732, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ShopLegalEntityEditForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(732, 531);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.shopLimitedInfoControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopLegalEntityEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mandant";
            this.Load += new System.EventHandler(this.ShopLegalEntityEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.legalEntityTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.moreTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs3)).EndInit();
            this.myGroupControlForArrowDialogs3.ResumeLayout(false);
            this.paymentMethodsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).EndInit();
            this.myGroupControlForArrowDialogs2.ResumeLayout(false);
            this.shipmentCostsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).EndInit();
            this.myGroupControlForArrowDialogs1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl selectorControl;
        private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage legalEntityTabPage;
        private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
        private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage paymentMethodsTabPage;
        private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs2;
        private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage shipmentCostsTabPage;
        private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs1;
        private PaymentMethods.MainShopPaymentMethodsControl paymentMethodsControl;
        private ShipmentCosts.MainShopShipmentCostSetsControl shipmentCostsControl;
        private ShopLegalEntityCoreEditControl legalEntityControl;
        private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage moreTabPage;
        private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs3;
        private ShopLegalEntityMoreEditControl moreEditControl;
        private Helper.ShopLimitedInfoControl shopLimitedInfoControl1;
        private ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
    }
}
