namespace NorvoFen.Main.Shop.Articles
{
	partial class ShopArticleOptionsControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopArticleOptionsControl));
			this.allowOrdersWithZeroInStockCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.useStockCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.manageStockOnlineLinkLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
			this.freeShippingCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myInfoSmallPictureBox2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
			this.myInfoSmallPictureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
			this.freeShippingInfoBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
			((System.ComponentModel.ISupportInitialize)(this.allowOrdersWithZeroInStockCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.useStockCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.manageStockOnlineLinkLabel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.freeShippingCheckEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// allowOrdersWithZeroInStockCheckEdit
			// 
			this.allowOrdersWithZeroInStockCheckEdit.Location = new System.Drawing.Point(0, 26);
			this.allowOrdersWithZeroInStockCheckEdit.Name = "allowOrdersWithZeroInStockCheckEdit";
			this.allowOrdersWithZeroInStockCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.allowOrdersWithZeroInStockCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.allowOrdersWithZeroInStockCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.allowOrdersWithZeroInStockCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this.allowOrdersWithZeroInStockCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.allowOrdersWithZeroInStockCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.allowOrdersWithZeroInStockCheckEdit.Properties.AutoWidth = true;
			this.allowOrdersWithZeroInStockCheckEdit.Properties.Caption = "&Bestellung bei Lagerbestand 0 zulassen";
			this.allowOrdersWithZeroInStockCheckEdit.Size = new System.Drawing.Size(263, 19);
			this.allowOrdersWithZeroInStockCheckEdit.TabIndex = 3;
			this.allowOrdersWithZeroInStockCheckEdit.CheckedChanged += new System.EventHandler(this.isActiveCheckBox_CheckedChanged);
			// 
			// useStockCheckEdit
			// 
			this.useStockCheckEdit.Location = new System.Drawing.Point(0, 0);
			this.useStockCheckEdit.Name = "useStockCheckEdit";
			this.useStockCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.useStockCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.useStockCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.useStockCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this.useStockCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.useStockCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.useStockCheckEdit.Properties.AutoWidth = true;
			this.useStockCheckEdit.Properties.Caption = "&Lagerbestand führen";
			this.useStockCheckEdit.Size = new System.Drawing.Size(151, 19);
			this.useStockCheckEdit.TabIndex = 0;
			// 
			// manageStockOnlineLinkLabel
			// 
			this.manageStockOnlineLinkLabel.AllowAutoWidth = true;
			this.manageStockOnlineLinkLabel.CausesValidation = false;
			this.manageStockOnlineLinkLabel.EditValue = "Online verwalten";
			this.manageStockOnlineLinkLabel.HoverColor = System.Drawing.Color.Empty;
			this.manageStockOnlineLinkLabel.Location = new System.Drawing.Point(202, -2);
			this.manageStockOnlineLinkLabel.Name = "manageStockOnlineLinkLabel";
			this.manageStockOnlineLinkLabel.Properties.AllowFocused = false;
			this.manageStockOnlineLinkLabel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.manageStockOnlineLinkLabel.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.manageStockOnlineLinkLabel.Properties.Appearance.Options.UseBackColor = true;
			this.manageStockOnlineLinkLabel.Properties.Appearance.Options.UseFont = true;
			this.manageStockOnlineLinkLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.manageStockOnlineLinkLabel.Properties.ReadOnly = true;
			this.manageStockOnlineLinkLabel.Size = new System.Drawing.Size(111, 24);
			this.manageStockOnlineLinkLabel.TabIndex = 2;
			this.manageStockOnlineLinkLabel.TabStop = false;
			this.manageStockOnlineLinkLabel.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.manageStockOnlineLinkLabel_OpenLink);
			// 
			// freeShippingCheckEdit
			// 
			this.freeShippingCheckEdit.Location = new System.Drawing.Point(0, 52);
			this.freeShippingCheckEdit.Name = "freeShippingCheckEdit";
			this.freeShippingCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.freeShippingCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.freeShippingCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.freeShippingCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this.freeShippingCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.freeShippingCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.freeShippingCheckEdit.Properties.AutoWidth = true;
			this.freeShippingCheckEdit.Properties.Caption = "&Kostenloser Versand";
			this.freeShippingCheckEdit.Size = new System.Drawing.Size(149, 19);
			this.freeShippingCheckEdit.TabIndex = 4;
			this.freeShippingCheckEdit.CheckedChanged += new System.EventHandler(this.isActiveCheckBox_CheckedChanged);
			// 
			// myLabelControl3
			// 
			this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.myLabelControl3.Appearance.Options.UseFont = true;
			this.myLabelControl3.Appearance.Options.UseForeColor = true;
			this.myLabelControl3.IsGrayed = false;
			this.myLabelControl3.Location = new System.Drawing.Point(189, 0);
			this.myLabelControl3.Name = "myLabelControl3";
			this.myLabelControl3.Size = new System.Drawing.Size(12, 19);
			this.myLabelControl3.TabIndex = 1;
			this.myLabelControl3.Text = "→";
			// 
			// myInfoSmallPictureBox2
			// 
			this.myInfoSmallPictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.myInfoSmallPictureBox2.DrawImageSize = new System.Drawing.Size(0, 0);
			this.myInfoSmallPictureBox2.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.myInfoSmallPictureBox2.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
			this.myInfoSmallPictureBox2.Location = new System.Drawing.Point(159, 2);
			this.myInfoSmallPictureBox2.Name = "myInfoSmallPictureBox2";
			this.myInfoSmallPictureBox2.Size = new System.Drawing.Size(16, 16);
			this.myInfoSmallPictureBox2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("myInfoSmallPictureBox2.SvgImage")));
			this.myInfoSmallPictureBox2.TabIndex = 6;
			this.myInfoSmallPictureBox2.Text = "mySimpleSvgPictureControl1";
			this.myInfoSmallPictureBox2.Click += new System.EventHandler(this.myInfoSmallPictureBox2_Click);
			// 
			// myInfoSmallPictureBox1
			// 
			this.myInfoSmallPictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.myInfoSmallPictureBox1.DrawImageSize = new System.Drawing.Size(0, 0);
			this.myInfoSmallPictureBox1.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.myInfoSmallPictureBox1.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
			this.myInfoSmallPictureBox1.Location = new System.Drawing.Point(271, 28);
			this.myInfoSmallPictureBox1.Name = "myInfoSmallPictureBox1";
			this.myInfoSmallPictureBox1.Size = new System.Drawing.Size(16, 16);
			this.myInfoSmallPictureBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("myInfoSmallPictureBox1.SvgImage")));
			this.myInfoSmallPictureBox1.TabIndex = 7;
			this.myInfoSmallPictureBox1.Text = "mySimpleSvgPictureControl1";
			this.myInfoSmallPictureBox1.Click += new System.EventHandler(this.myInfoSmallPictureBox1_Click);
			// 
			// freeShippingInfoBox
			// 
			this.freeShippingInfoBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.freeShippingInfoBox.DrawImageSize = new System.Drawing.Size(0, 0);
			this.freeShippingInfoBox.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.freeShippingInfoBox.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
			this.freeShippingInfoBox.Location = new System.Drawing.Point(157, 54);
			this.freeShippingInfoBox.Name = "freeShippingInfoBox";
			this.freeShippingInfoBox.Size = new System.Drawing.Size(16, 16);
			this.freeShippingInfoBox.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("freeShippingInfoBox.SvgImage")));
			this.freeShippingInfoBox.TabIndex = 8;
			this.freeShippingInfoBox.Text = "mySimpleSvgPictureControl1";
			this.freeShippingInfoBox.Click += new System.EventHandler(this.cloudProjectInfoBox_Click);
			// 
			// ShopArticleOptionsControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.freeShippingInfoBox);
			this.Controls.Add(this.myInfoSmallPictureBox1);
			this.Controls.Add(this.myInfoSmallPictureBox2);
			this.Controls.Add(this.myLabelControl3);
			this.Controls.Add(this.manageStockOnlineLinkLabel);
			this.Controls.Add(this.useStockCheckEdit);
			this.Controls.Add(this.freeShippingCheckEdit);
			this.Controls.Add(this.allowOrdersWithZeroInStockCheckEdit);
			this.Name = "ShopArticleOptionsControl";
			this.Size = new System.Drawing.Size(340, 93);
			this.Load += new System.EventHandler(this.ShopArticleOptionsControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.allowOrdersWithZeroInStockCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.useStockCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.manageStockOnlineLinkLabel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.freeShippingCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit allowOrdersWithZeroInStockCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit useStockCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit manageStockOnlineLinkLabel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit freeShippingCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl myInfoSmallPictureBox2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl myInfoSmallPictureBox1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl freeShippingInfoBox;
	}
}
