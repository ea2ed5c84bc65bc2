namespace NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Customizing
{
	partial class TabularDataColumnsEditUserControl
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabularDataColumnsEditUserControl));
			this.buttonMoveDown = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			this.buttonMoveUp = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			this.buttonDelete = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			this.elementsListBox = new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.ExtendedListBox();
			this.noElementPlaceholderLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.popupMenu1 = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
			this.buttonAddTextColumn = new DevExpress.XtraBars.BarButtonItem();
			this.buttonAddNumericColumn = new DevExpress.XtraBars.BarButtonItem();
			this.buttonAddListColumn = new DevExpress.XtraBars.BarButtonItem();
			this.buttonAddDateColumn = new DevExpress.XtraBars.BarButtonItem();
			this.buttonAddWysiwygColumn = new DevExpress.XtraBars.BarButtonItem();
			this.barManager1 = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.buttonAddCheckBoxes = new DevExpress.XtraBars.BarButtonItem();
			this.buttonAddDescriptionText = new DevExpress.XtraBars.BarButtonItem();
			this.buttonAddAdditionalText = new DevExpress.XtraBars.BarButtonItem();
			this.buttonAddSeparator = new DevExpress.XtraBars.BarButtonItem();
			this.buttonAddFileUpload = new DevExpress.XtraBars.BarButtonItem();
			this.buttonImportImage = new SolsaRel.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton();
			((System.ComponentModel.ISupportInitialize)(this.elementsListBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonMoveDown
			// 
			this.buttonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonMoveDown.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonMoveDown.Appearance.Options.UseFont = true;
			this.buttonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Image")));
			this.buttonMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonMoveDown.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonMoveDown.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonMoveDown.Location = new System.Drawing.Point(102, 324);
			this.buttonMoveDown.Name = "buttonMoveDown";
			this.buttonMoveDown.Size = new System.Drawing.Size(28, 28);
			this.buttonMoveDown.TabIndex = 5;
			this.buttonMoveDown.ToolTip = "Spalte nach unten";
			this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveItemDown_ItemClick);
			// 
			// buttonMoveUp
			// 
			this.buttonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonMoveUp.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonMoveUp.Appearance.Options.UseFont = true;
			this.buttonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Image")));
			this.buttonMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonMoveUp.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonMoveUp.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonMoveUp.Location = new System.Drawing.Point(73, 324);
			this.buttonMoveUp.Name = "buttonMoveUp";
			this.buttonMoveUp.Size = new System.Drawing.Size(28, 28);
			this.buttonMoveUp.TabIndex = 4;
			this.buttonMoveUp.ToolTip = "Spalte nach oben";
			this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveItemUp_ItemClick);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonDelete.Appearance.Options.UseFont = true;
			this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
			this.buttonDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonDelete.Location = new System.Drawing.Point(29, 324);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(28, 28);
			this.buttonDelete.TabIndex = 3;
			this.buttonDelete.ToolTip = "Spalte löschen";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDeleteItem_ItemClick);
			// 
			// elementsListBox
			// 
			this.elementsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.elementsListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.elementsListBox.Appearance.Options.UseFont = true;
			this.elementsListBox.Appearance.Options.UseTextOptions = true;
			this.elementsListBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.elementsListBox.Location = new System.Drawing.Point(0, 2);
			this.elementsListBox.Margin = new System.Windows.Forms.Padding(0);
			this.elementsListBox.Name = "elementsListBox";
			this.elementsListBox.Size = new System.Drawing.Size(157, 316);
			this.elementsListBox.TabIndex = 1;
			this.elementsListBox.WantDisabledBorder = false;
			this.elementsListBox.SelectedIndexChanged += new System.EventHandler(this.elementsListBox_SelectedIndexChanged);
			// 
			// noElementPlaceholderLabel
			// 
			this.noElementPlaceholderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.noElementPlaceholderLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.noElementPlaceholderLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.noElementPlaceholderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.noElementPlaceholderLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.noElementPlaceholderLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.noElementPlaceholderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.noElementPlaceholderLabel.IsGrayed = false;
			this.noElementPlaceholderLabel.Location = new System.Drawing.Point(169, 2);
			this.noElementPlaceholderLabel.Name = "noElementPlaceholderLabel";
			this.noElementPlaceholderLabel.Size = new System.Drawing.Size(283, 316);
			this.noElementPlaceholderLabel.TabIndex = 6;
			this.noElementPlaceholderLabel.Text = "Spalte auswählen oder Neue hinzufügen";
			// 
			// popupMenu1
			// 
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddTextColumn),
			new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddNumericColumn),
			new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddListColumn),
			new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddDateColumn),
			new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddWysiwygColumn)});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			// 
			// buttonAddTextColumn
			// 
			this.buttonAddTextColumn.Caption = "Text";
			this.buttonAddTextColumn.Id = 13;
			this.buttonAddTextColumn.Name = "buttonAddTextColumn";
			this.buttonAddTextColumn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddTextColumn_ItemClick);
			// 
			// buttonAddNumericColumn
			// 
			this.buttonAddNumericColumn.Caption = "Zahl";
			this.buttonAddNumericColumn.Id = 14;
			this.buttonAddNumericColumn.Name = "buttonAddNumericColumn";
			this.buttonAddNumericColumn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddNumericColumn_ItemClick);
			// 
			// buttonAddListColumn
			// 
			this.buttonAddListColumn.Caption = "Liste";
			this.buttonAddListColumn.Id = 15;
			this.buttonAddListColumn.Name = "buttonAddListColumn";
			this.buttonAddListColumn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddListColumn_ItemClick);
			// 
			// buttonAddDateColumn
			// 
			this.buttonAddDateColumn.Caption = "Datum";
			this.buttonAddDateColumn.Id = 16;
			this.buttonAddDateColumn.Name = "buttonAddDateColumn";
			this.buttonAddDateColumn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddLinkColumn_ItemClick);
			// 
			// buttonAddWysiwygColumn
			// 
			this.buttonAddWysiwygColumn.Caption = "Grafischer HTML-Editor";
			this.buttonAddWysiwygColumn.Id = 22;
			this.buttonAddWysiwygColumn.Name = "buttonAddWysiwygColumn";
			this.buttonAddWysiwygColumn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddWysiwygColumn_ItemClick);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.buttonAddTextColumn,
			this.buttonAddNumericColumn,
			this.buttonAddListColumn,
			this.buttonAddDateColumn,
			this.buttonAddCheckBoxes,
			this.buttonAddDescriptionText,
			this.buttonAddAdditionalText,
			this.buttonAddSeparator,
			this.buttonAddFileUpload,
			this.buttonAddWysiwygColumn});
			this.barManager1.MaxItemId = 23;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(452, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 352);
			this.barDockControlBottom.Size = new System.Drawing.Size(452, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 352);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(452, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 352);
			// 
			// buttonAddCheckBoxes
			// 
			this.buttonAddCheckBoxes.Caption = "Kontrollkästchen";
			this.buttonAddCheckBoxes.Id = 17;
			this.buttonAddCheckBoxes.Name = "buttonAddCheckBoxes";
			// 
			// buttonAddDescriptionText
			// 
			this.buttonAddDescriptionText.Caption = "Beschreibungstext";
			this.buttonAddDescriptionText.Id = 18;
			this.buttonAddDescriptionText.Name = "buttonAddDescriptionText";
			// 
			// buttonAddAdditionalText
			// 
			this.buttonAddAdditionalText.Caption = "Zusatztext";
			this.buttonAddAdditionalText.Id = 19;
			this.buttonAddAdditionalText.Name = "buttonAddAdditionalText";
			// 
			// buttonAddSeparator
			// 
			this.buttonAddSeparator.Caption = "Trennlinie";
			this.buttonAddSeparator.Id = 20;
			this.buttonAddSeparator.Name = "buttonAddSeparator";
			// 
			// buttonAddFileUpload
			// 
			this.buttonAddFileUpload.Caption = "Dateiupload";
			this.buttonAddFileUpload.Id = 21;
			this.buttonAddFileUpload.Name = "buttonAddFileUpload";
			// 
			// buttonImportImage
			// 
			this.buttonImportImage.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonImportImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonImportImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonImportImage.Appearance.Options.UseFont = true;
			this.buttonImportImage.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.buttonImportImage.DropDownControl = this.popupMenu1;
			this.buttonImportImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportImage.Image")));
			this.buttonImportImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonImportImage.Location = new System.Drawing.Point(0, 324);
			this.buttonImportImage.MenuManager = this.barManager1;
			this.buttonImportImage.Name = "buttonImportImage";
			this.buttonImportImage.Size = new System.Drawing.Size(28, 28);
			this.buttonImportImage.TabIndex = 2;
			this.buttonImportImage.ToolTip = "Neue Spalte";
			this.buttonImportImage.WantCenterDropDownArrow = true;
			// 
			// TabularDataColumnsEditUserControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.buttonImportImage);
			this.Controls.Add(this.buttonMoveDown);
			this.Controls.Add(this.buttonMoveUp);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.elementsListBox);
			this.Controls.Add(this.noElementPlaceholderLabel);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "TabularDataColumnsEditUserControl";
			this.Size = new System.Drawing.Size(452, 352);
			((System.ComponentModel.ISupportInitialize)(this.elementsListBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonMoveDown;
		private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonMoveUp;
		private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonDelete;
		private NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.ExtendedListBox elementsListBox;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl noElementPlaceholderLabel;
		private SolsaRel.Skinning.CustomBar.MyPopupMenu popupMenu1;
		private DevExpress.XtraBars.BarButtonItem buttonAddTextColumn;
		private DevExpress.XtraBars.BarButtonItem buttonAddNumericColumn;
		private DevExpress.XtraBars.BarButtonItem buttonAddListColumn;
		private DevExpress.XtraBars.BarButtonItem buttonAddDateColumn;
		private DevExpress.XtraBars.BarButtonItem buttonAddCheckBoxes;
		private DevExpress.XtraBars.BarButtonItem buttonAddDescriptionText;
		private DevExpress.XtraBars.BarButtonItem buttonAddAdditionalText;
		private DevExpress.XtraBars.BarButtonItem buttonAddSeparator;
		private DevExpress.XtraBars.BarButtonItem buttonAddFileUpload;
		private SolsaRel.Skinning.CustomBar.MyBarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private SolsaRel.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton buttonImportImage;
		private DevExpress.XtraBars.BarButtonItem buttonAddWysiwygColumn;
	}
}
