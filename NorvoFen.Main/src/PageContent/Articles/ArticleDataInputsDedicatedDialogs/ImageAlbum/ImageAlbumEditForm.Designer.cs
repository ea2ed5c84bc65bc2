namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
    partial class ImageAlbumEditForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageAlbumEditForm));
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            this.buttonNew = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.contentPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.headlineControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline.SingleHeadlineUserControlNew();
            this.optionsPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.previewImagesDropDownContainer = new NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer();
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonDelete2 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShowDetails = new DevExpress.XtraBars.BarCheckItem();
            this.buttonImageManagement = new DevExpress.XtraBars.BarButtonItem();
            this.previewImagesDropDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            this.slideShowDropDownContainer = new NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer();
            this.diaShowCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.largeImagesDropDownContainer = new NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer();
            this.largeImagesDropDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            this.buttonMoreOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.prefixTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.labelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.listViewPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel();
            this.thumbnailListView = new NorvoFen.Main.Tools.ImagesListViewing.CoreImageAssetListControl();
            this.contextPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.symlinkInfoControl1 = new NorvoFen.Main.PageContent.Symlink.SymlinkInfoControl();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).BeginInit();
            this.optionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewImagesDropDownContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideShowDropDownContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diaShowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImagesDropDownContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonMoreOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewPanel)).BeginInit();
            this.listViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.buttonNew);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 621);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(709, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonOptions.ImageOptions.SvgImage")));
            this.buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.Location = new System.Drawing.Point(15, 9);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonOptions.Size = new System.Drawing.Size(26, 26);
            this.buttonOptions.TabIndex = 2;
            this.buttonOptions.TabStop = false;
            this.buttonOptions.ToolTip = "Weitere Einstellungen";
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonNew.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonNew.ImageOptions.SvgImage")));
            this.buttonNew.InternalCaptionOffset = new System.Drawing.Point(-2, 0);
            this.buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.Location = new System.Drawing.Point(47, 9);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonNew.Size = new System.Drawing.Size(143, 26);
            this.buttonNew.TabIndex = 3;
            this.buttonNew.TabStop = false;
            this.buttonNew.Text = "BILDER HINZUFÜGEN";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(595, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(496, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // contentPanel
            // 
            this.contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.headlineControl);
            this.contentPanel.Controls.Add(this.optionsPanel);
            this.contentPanel.Controls.Add(this.listViewPanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 33);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(16);
            this.contentPanel.Size = new System.Drawing.Size(709, 588);
            this.contentPanel.TabIndex = 0;
            // 
            // headlineControl
            // 
            this.headlineControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headlineControl.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
            this.headlineControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headlineControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.headlineControl.Appearance.Options.UseBackColor = true;
            this.headlineControl.Appearance.Options.UseFont = true;
            this.headlineControl.Appearance.Options.UseForeColor = true;
            this.headlineControl.AutoScrollPositionX = 0;
            this.headlineControl.AutoScrollPositionY = 0;
            this.headlineControl.CueText = "Überschrift";
            this.headlineControl.Location = new System.Drawing.Point(16, 16);
            this.headlineControl.Name = "headlineControl";
            this.headlineControl.Size = new System.Drawing.Size(677, 30);
            this.headlineControl.TabIndex = 0;
            // 
            // optionsPanel
            // 
            this.optionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.optionsPanel.Controls.Add(this.previewImagesDropDownContainer);
            this.optionsPanel.Controls.Add(this.previewImagesDropDown);
            this.optionsPanel.Controls.Add(this.slideShowDropDownContainer);
            this.optionsPanel.Controls.Add(this.diaShowCheckEdit);
            this.optionsPanel.Controls.Add(this.largeImagesDropDownContainer);
            this.optionsPanel.Controls.Add(this.largeImagesDropDown);
            this.optionsPanel.Controls.Add(this.buttonMoreOptions);
            this.optionsPanel.Controls.Add(this.prefixTextBox);
            this.optionsPanel.Controls.Add(this.labelControl1);
            this.optionsPanel.Location = new System.Drawing.Point(16, 540);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(677, 32);
            this.optionsPanel.TabIndex = 2;
            // 
            // previewImagesDropDownContainer
            // 
            this.previewImagesDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.previewImagesDropDownContainer.Location = new System.Drawing.Point(195, 4);
            this.previewImagesDropDownContainer.Manager = this.barManager;
            this.previewImagesDropDownContainer.Name = "previewImagesDropDownContainer";
            this.previewImagesDropDownContainer.Size = new System.Drawing.Size(26, 25);
            this.previewImagesDropDownContainer.TabIndex = 3;
            this.previewImagesDropDownContainer.Visible = false;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonDelete2,
            this.buttonProperties,
            this.buttonShowDetails,
            this.buttonImageManagement});
            this.barManager.MaxItemId = 14;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(709, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 665);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(709, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 665);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(709, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 665);
            // 
            // buttonDelete2
            // 
            this.buttonDelete2.Caption = "Löschen";
            this.buttonDelete2.Id = 1;
            this.buttonDelete2.Name = "buttonDelete2";
            this.buttonDelete2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDelete2_ItemClick);
            // 
            // buttonProperties
            // 
            this.buttonProperties.Caption = "Eigenschaften";
            this.buttonProperties.Id = 11;
            this.buttonProperties.Name = "buttonProperties";
            this.buttonProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonProperties_ItemClick);
            // 
            // buttonShowDetails
            // 
            this.buttonShowDetails.Caption = "Details";
            this.buttonShowDetails.Id = 12;
            this.buttonShowDetails.Name = "buttonShowDetails";
            this.buttonShowDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShowDetails_ItemClick);
            // 
            // buttonImageManagement
            // 
            this.buttonImageManagement.Caption = "In Bilderverwaltung anzeigen";
            this.buttonImageManagement.Id = 13;
            this.buttonImageManagement.Name = "buttonImageManagement";
            this.buttonImageManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImageManagement_ItemClick);
            // 
            // previewImagesDropDown
            // 
            this.previewImagesDropDown.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.previewImagesDropDown.Appearance.Options.UseFont = true;
            this.previewImagesDropDown.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.previewImagesDropDown.DropDownControl = this.previewImagesDropDownContainer;
            this.previewImagesDropDown.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.previewImagesDropDown.Location = new System.Drawing.Point(91, 1);
            this.previewImagesDropDown.Name = "previewImagesDropDown";
            this.previewImagesDropDown.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.previewImagesDropDown.Size = new System.Drawing.Size(135, 28);
            this.previewImagesDropDown.TabIndex = 1;
            this.previewImagesDropDown.Text = "VORSCHAUBILDER";
            // 
            // slideShowDropDownContainer
            // 
            this.slideShowDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.slideShowDropDownContainer.Location = new System.Drawing.Point(96, 3);
            this.slideShowDropDownContainer.Manager = this.barManager;
            this.slideShowDropDownContainer.Name = "slideShowDropDownContainer";
            this.slideShowDropDownContainer.Size = new System.Drawing.Size(26, 25);
            this.slideShowDropDownContainer.TabIndex = 8;
            this.slideShowDropDownContainer.Visible = false;
            // 
            // diaShowCheckEdit
            // 
            this.diaShowCheckEdit.Location = new System.Drawing.Point(0, 6);
            this.diaShowCheckEdit.Name = "diaShowCheckEdit";
            this.diaShowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.diaShowCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.diaShowCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.diaShowCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.diaShowCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.diaShowCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.diaShowCheckEdit.Properties.AutoWidth = true;
            this.diaShowCheckEdit.Properties.Caption = "Slideshow";
            this.diaShowCheckEdit.Properties.EditValueChanged += new System.EventHandler(this.diaShowCheckEdit_Properties_EditValueChanged);
            this.diaShowCheckEdit.Size = new System.Drawing.Size(83, 19);
            this.diaShowCheckEdit.TabIndex = 0;
            this.diaShowCheckEdit.CheckedChanged += new System.EventHandler(this.diaShowCheckEdit_CheckedChanged);
            this.diaShowCheckEdit.Click += new System.EventHandler(this.diaShowCheckEdit_Click);
            // 
            // largeImagesDropDownContainer
            // 
            this.largeImagesDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.largeImagesDropDownContainer.Location = new System.Drawing.Point(336, 4);
            this.largeImagesDropDownContainer.Manager = this.barManager;
            this.largeImagesDropDownContainer.Name = "largeImagesDropDownContainer";
            this.largeImagesDropDownContainer.Size = new System.Drawing.Size(26, 25);
            this.largeImagesDropDownContainer.TabIndex = 5;
            this.largeImagesDropDownContainer.Visible = false;
            // 
            // largeImagesDropDown
            // 
            this.largeImagesDropDown.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.largeImagesDropDown.Appearance.Options.UseFont = true;
            this.largeImagesDropDown.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.largeImagesDropDown.DropDownControl = this.largeImagesDropDownContainer;
            this.largeImagesDropDown.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.largeImagesDropDown.Location = new System.Drawing.Point(233, 1);
            this.largeImagesDropDown.Name = "largeImagesDropDown";
            this.largeImagesDropDown.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.largeImagesDropDown.Size = new System.Drawing.Size(135, 28);
            this.largeImagesDropDown.TabIndex = 2;
            this.largeImagesDropDown.Text = "GROSSE BILDER";
            // 
            // buttonMoreOptions
            // 
            this.buttonMoreOptions.AllowAutoWidth = true;
            this.buttonMoreOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoreOptions.CausesValidation = false;
            this.buttonMoreOptions.EditValue = "Mehr";
            this.buttonMoreOptions.HoverColor = System.Drawing.Color.Empty;
            this.buttonMoreOptions.Location = new System.Drawing.Point(637, 5);
            this.buttonMoreOptions.Name = "buttonMoreOptions";
            this.buttonMoreOptions.Properties.AllowFocused = false;
            this.buttonMoreOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonMoreOptions.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoreOptions.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.buttonMoreOptions.Properties.Appearance.Options.UseBackColor = true;
            this.buttonMoreOptions.Properties.Appearance.Options.UseFont = true;
            this.buttonMoreOptions.Properties.Appearance.Options.UseForeColor = true;
            this.buttonMoreOptions.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonMoreOptions.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonMoreOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonMoreOptions.Properties.ReadOnly = true;
            this.buttonMoreOptions.Size = new System.Drawing.Size(40, 24);
            this.buttonMoreOptions.TabIndex = 6;
            this.buttonMoreOptions.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonMoreOptions_OpenLink);
            // 
            // prefixTextBox
            // 
            this.prefixTextBox.CueText = null;
            this.prefixTextBox.Location = new System.Drawing.Point(502, 1);
            this.prefixTextBox.Name = "prefixTextBox";
            this.prefixTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.prefixTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.prefixTextBox.Properties.Appearance.Options.UseFont = true;
            this.prefixTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.prefixTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.prefixTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.prefixTextBox.Properties.AutoHeight = false;
            this.prefixTextBox.Properties.NullValuePrompt = null;
            this.prefixTextBox.Size = new System.Drawing.Size(121, 30);
            this.prefixTextBox.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(378, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(116, 19);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Dateinamen-Präfix:";
            // 
            // listViewPanel
            // 
            this.listViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.listViewPanel.Controls.Add(this.thumbnailListView);
            this.listViewPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.listViewPanel.Location = new System.Drawing.Point(16, 53);
            this.listViewPanel.Name = "listViewPanel";
            this.listViewPanel.Padding = new System.Windows.Forms.Padding(1);
            this.listViewPanel.Size = new System.Drawing.Size(677, 479);
            this.listViewPanel.TabIndex = 1;
            // 
            // thumbnailListView
            // 
            this.thumbnailListView.AllowColumnClick = false;
            this.thumbnailListView.AllowDrag = true;
            this.thumbnailListView.AllowDrop = true;
            this.thumbnailListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.thumbnailListView.Colors = new Manina.Windows.Forms.ImageListViewColor(resources.GetString("thumbnailListView.Colors"));
            this.thumbnailListView.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.thumbnailListView.DefaultImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.DefaultImage")));
            this.thumbnailListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbnailListView.EmptyRatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.EmptyRatingImage")));
            this.thumbnailListView.ErrorImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.ErrorImage")));
            this.thumbnailListView.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.thumbnailListView.GroupHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.thumbnailListView.IsOnHoverMenu = false;
            this.thumbnailListView.Location = new System.Drawing.Point(1, 1);
            this.thumbnailListView.Name = "thumbnailListView";
            this.thumbnailListView.PersistentCacheDirectory = "";
            this.thumbnailListView.PersistentCacheSize = ((long)(100));
            this.thumbnailListView.RatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.RatingImage")));
            this.thumbnailListView.SelectedAssetCategory = null;
            this.thumbnailListView.ShellIconFallback = false;
            this.thumbnailListView.Size = new System.Drawing.Size(675, 477);
            this.thumbnailListView.TabIndex = 0;
            this.thumbnailListView.ThumbnailSize = new System.Drawing.Size(200, 150);
            this.thumbnailListView.ItemDoubleClick += new Manina.Windows.Forms.ItemDoubleClickEventHandler(this.thumbnailListView_ItemDoubleClick);
            this.thumbnailListView.SelectionChanged += new System.EventHandler(this.thumbnailListView_SelectionChanged);
            this.thumbnailListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.thumbnailListView_DragDrop);
            this.thumbnailListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            // 
            // contextPopupMenu
            // 
            this.contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete2),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImageManagement, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShowDetails, true)});
            this.contextPopupMenu.Manager = this.barManager;
            this.contextPopupMenu.Name = "contextPopupMenu";
            this.contextPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.contextPopupMenu_BeforePopup);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(709, 1);
            this.formTopHorizontalLine.TabIndex = 6;
            // 
            // symlinkInfoControl1
            // 
            this.symlinkInfoControl1.BackColor = System.Drawing.Color.White;
            this.symlinkInfoControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.symlinkInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.symlinkInfoControl1.Location = new System.Drawing.Point(0, 1);
            this.symlinkInfoControl1.Name = "symlinkInfoControl1";
            this.symlinkInfoControl1.Size = new System.Drawing.Size(709, 32);
            this.symlinkInfoControl1.TabIndex = 13;
            this.symlinkInfoControl1.TabStop = false;
            // 
            // ImageAlbumEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(709, 665);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.symlinkInfoControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageAlbumEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bilderalbum";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageAlbumEditForm_FormClosing);
            this.Load += new System.EventHandler(this.ImageAlbumEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).EndInit();
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewImagesDropDownContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideShowDropDownContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diaShowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImagesDropDownContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonMoreOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewPanel)).EndInit();
            this.listViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl contentPanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel listViewPanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonNew;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu contextPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonDelete2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl optionsPanel;
        private NorvoFen.Main.Tools.ImagesListViewing.CoreImageAssetListControl thumbnailListView;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit prefixTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline.SingleHeadlineUserControlNew headlineControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit buttonMoreOptions;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonOptions;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer largeImagesDropDownContainer;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer previewImagesDropDownContainer;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton largeImagesDropDown;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton previewImagesDropDown;
        private DevExpress.XtraBars.BarButtonItem buttonProperties;
        private DevExpress.XtraBars.BarCheckItem buttonShowDetails;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit diaShowCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer slideShowDropDownContainer;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private NorvoFen.Main.PageContent.Symlink.SymlinkInfoControl symlinkInfoControl1;
        private DevExpress.XtraBars.BarButtonItem buttonImageManagement;
    }
}
