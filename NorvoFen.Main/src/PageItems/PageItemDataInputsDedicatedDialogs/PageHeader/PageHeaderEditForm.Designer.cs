namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader
{
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using SolsaRel.Skinning;
    using SolsaRel.Skinning.CustomBar;
    using SolsaRel.Skinning.CustomButton.FooterCheck;
    using SolsaRel.Skinning.CustomButton.Normal;
    using SolsaRel.Skinning.CustomForm;
    using SolsaRel.Skinning.CustomPanel;
    using SolsaRel.Skinning.CustomPictureBox;
    using SolsaRel.Skinning.CustomTextEdit.Normal;

    /// <summary>
    /// The page header edit form.
    /// </summary>
    public partial class PageHeaderEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The content panel.
        /// </summary>
        private MyPanelControl contentPanel;

        /// <summary>
        /// The form bottom panel 1.
        /// </summary>
        private FormBottomPanel formBottomPanel1;

        /// <summary>
        /// The button options.
        /// </summary>
        private MyFormFooterCheckButton buttonOptions;

        /// <summary>
        /// The button cancel.
        /// </summary>
        private MySimpleButton buttonCancel;

        /// <summary>
        /// The button ok.
        /// </summary>
        private MySimpleButton buttonOK;

        /// <summary>
        /// The name text box.
        /// </summary>
        private MyTextEdit nameTextBox;

        /// <summary>
        /// The picture box.
        /// </summary>
        private MyPictureBox imagePictureBox;

        /// <summary>
        /// The options panel.
        /// </summary>
        private MyPanelControl optionsPanel;

        /// <summary>
        /// The description box.
        /// </summary>
        private NorvoFen.Main.Html.Minimal.MinimalMinimalHtmlEditorUserControl descriptionTextBox;

        /// <summary>
        /// The items select control.
        /// </summary>
        private NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader.SelectionNew.ItemsSelectControl itemsSelectControl;

        /// <summary>
        /// The options control.
        /// </summary>
        private MoreInformationControl optionsControl;

        /// <summary>
        /// The bar manager.
        /// </summary>
        private MyBarManager barManager;

        /// <summary>
        /// The bar dock control top.
        /// </summary>
        private BarDockControl barDockControlTop;

        /// <summary>
        /// The bar dock control bottom.
        /// </summary>
        private BarDockControl barDockControlBottom;

        /// <summary>
        /// The bar dock control left.
        /// </summary>
        private BarDockControl barDockControlLeft;

        /// <summary>
        /// The bar dock control right.
        /// </summary>
        private BarDockControl barDockControlRight;

        /// <summary>
        /// The delete button.
        /// </summary>
        private BarButtonItem deleteButton;

        /// <summary>
        /// The header item popup menu.
        /// </summary>
        private MyPopupMenu headerItemPopupMenu;

        /// <summary>
        /// The button edit image.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem buttonEditImage;

        /// <summary>
        /// The image popup menu.
        /// </summary>
        private MyPopupMenu imagePopupMenu;

        private DevExpress.XtraBars.BarButtonItem buttonImportImage;

        /// <summary>
        /// The tool tip controller 1.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PageHeaderEditForm));
            this.contentPanel = new MyPanelControl();
            this.descriptionTextBox = new NorvoFen.Main.Html.Minimal.MinimalMinimalHtmlEditorUserControl();
            this.imagePictureBox = new MyPictureBox();
            this.nameTextBox = new MyTextEdit();
            this.optionsPanel = new MyPanelControl();
            this.optionsControl = new MoreInformationControl();
            this.itemsSelectControl = new NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader.SelectionNew.ItemsSelectControl();
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonOptions = new MyFormFooterCheckButton();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.barManager = new MyBarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.deleteButton = new BarButtonItem();
            this.buttonEditImage = new BarButtonItem();
            this.buttonImportImage = new DevExpress.XtraBars.BarButtonItem();
            this.headerItemPopupMenu = new MyPopupMenu(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.imagePopupMenu = new MyPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).BeginInit();
            this.optionsPanel.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerItemPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.descriptionTextBox);
            this.contentPanel.Controls.Add(this.imagePictureBox);
            this.contentPanel.Controls.Add(this.nameTextBox);
            this.contentPanel.Controls.Add(this.optionsPanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 118);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(16);
            this.contentPanel.Size = new System.Drawing.Size(692, 534);
            this.contentPanel.TabIndex = 1;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descriptionTextBox.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.descriptionTextBox.Appearance.Options.UseFont = true;
            this.descriptionTextBox.Appearance.Options.UseForeColor = true;
            this.descriptionTextBox.IsModified = false;
            this.descriptionTextBox.Location = new System.Drawing.Point(16, 309);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(660, 125);
            this.descriptionTextBox.TabIndex = 1;
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imagePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.imagePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imagePictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imagePictureBox.Location = new System.Drawing.Point(16, 16);
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.Size = new System.Drawing.Size(660, 238);
            this.imagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imagePictureBox.TabIndex = 48;
            this.imagePictureBox.TabStop = false;
            this.imagePictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.imagePictureBox_Click);
            this.imagePictureBox.MouseEnter += new System.EventHandler(this.imagePictureBox_MouseEnter);
            this.imagePictureBox.MouseLeave += new System.EventHandler(this.imagePictureBox_MouseLeave);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.CueText = "Überschrift";
            this.nameTextBox.Location = new System.Drawing.Point(16, 272);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = false;
            this.nameTextBox.Properties.NullValuePrompt = null;
            this.nameTextBox.Size = new System.Drawing.Size(660, 30);
            this.nameTextBox.TabIndex = 0;
            // 
            // optionsPanel
            // 
            this.optionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.optionsPanel.Controls.Add(this.optionsControl);
            this.optionsPanel.Location = new System.Drawing.Point(16, 450);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(660, 63);
            this.optionsPanel.TabIndex = 2;
            // 
            // optionsControl
            // 
            this.optionsControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.optionsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.optionsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.optionsControl.Appearance.Options.UseBackColor = true;
            this.optionsControl.Appearance.Options.UseFont = true;
            this.optionsControl.Appearance.Options.UseForeColor = true;
            this.optionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsControl.Location = new System.Drawing.Point(0, 0);
            this.optionsControl.Name = "optionsControl";
            this.optionsControl.Size = new System.Drawing.Size(660, 63);
            this.optionsControl.TabIndex = 0;
            // 
            // itemsSelectControl
            // 
            this.itemsSelectControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.itemsSelectControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.itemsSelectControl.Appearance.Options.UseBackColor = true;
            this.itemsSelectControl.Appearance.Options.UseFont = true;
            this.itemsSelectControl.AutoScrollPositionX = 0;
            this.itemsSelectControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemsSelectControl.Location = new System.Drawing.Point(0, 0);
            this.itemsSelectControl.Name = "itemsSelectControl";
            this.itemsSelectControl.Size = new System.Drawing.Size(692, 118);
            this.itemsSelectControl.TabIndex = 0;
            this.itemsSelectControl.PlusClick += new System.EventHandler(this.itemsSelectControl_WantAddNewItem);
            this.itemsSelectControl.RightClickOnItem += new System.EventHandler<SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend.RightClickOnItemEventArgs>(this.itemsSelectControl_RightClickOnItem);
            this.itemsSelectControl.SelectedHeaderItemChanged += new System.EventHandler<SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend.SelectedHeaderItemChangedEventArgs>(this.itemsSelectControl_ItemSelected);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 652);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(692, 44);
            this.formBottomPanel1.TabIndex = 2;
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Image")));
            this.buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.Location = new System.Drawing.Point(12, 8);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(28, 28);
            this.buttonOptions.TabIndex = 3;
            this.buttonOptions.ToolTip = "Weitere Einstellungen";
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(585, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = false;
            // 
            // buttonOK
            // 
            this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(487, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = false;
            this.buttonOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] {
            this.deleteButton,
            this.buttonEditImage,
            this.buttonImportImage});
            this.barManager.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(692, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 696);
            this.barDockControlBottom.Size = new System.Drawing.Size(692, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 696);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(692, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 696);
            // 
            // deleteButton
            // 
            this.deleteButton.Caption = "Löschen";
            this.deleteButton.Id = 0;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButton_ItemClick);
            // 
            // buttonEditImage
            // 
            this.buttonEditImage.Caption = "Bearbeiten";
            this.buttonEditImage.Id = 1;
            this.buttonEditImage.Name = "buttonEditImage";
            this.buttonEditImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditImage_ItemClick);
            // 
            // buttonImportImage
            // 
            this.buttonImportImage.Caption = "Bild auswählen";
            this.buttonImportImage.Id = 2;
            this.buttonImportImage.Name = "buttonImportImage";
            this.buttonImportImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImportImage_ItemClick);
            // 
            // headerItemPopupMenu
            // 
            this.headerItemPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteButton)});
            this.headerItemPopupMenu.Manager = this.barManager;
            this.headerItemPopupMenu.Name = "headerItemPopupMenu";
            this.headerItemPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.headerItemPopupMenu_BeforePopup);
            // 
            // imagePopupMenu
            // 
            this.imagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImportImage, true)});
            this.imagePopupMenu.Manager = this.barManager;
            this.imagePopupMenu.Name = "imagePopupMenu";
            this.imagePopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.imagePopupMenu_BeforePopup);
            // 
            // PageHeaderEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(692, 696);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.itemsSelectControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageHeaderEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Header";
            this.Load += new System.EventHandler(this.PageHeaderEditForm_Load);
            this.SizeChanged += new System.EventHandler(this.PageHeaderEditForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).EndInit();
            this.optionsPanel.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerItemPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
