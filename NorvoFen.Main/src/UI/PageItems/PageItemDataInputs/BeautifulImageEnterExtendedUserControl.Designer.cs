namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
{
    partial class BeautifulImageEnterExtendedUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeautifulImageEnterExtendedUserControl));
            this.myThinBorderColoredPanel1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderColoredPanel();
            this.buttonImportImage = new SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton();
            this.imagePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.buttonImportImage2 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSelectExistingImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNoImage = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.nameTextBox = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.imagePreviewControl = new NorvoFen.Main.UI.Assets.Images.Main.Core.ImagePreviewUserControl();
            this.hideTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderColoredPanel1)).BeginInit();
            this.myThinBorderColoredPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // myThinBorderColoredPanel1
            // 
            this.myThinBorderColoredPanel1.Controls.Add(this.buttonImportImage);
            this.myThinBorderColoredPanel1.Controls.Add(this.nameTextBox);
            this.myThinBorderColoredPanel1.Controls.Add(this.imagePreviewControl);
            resources.ApplyResources(this.myThinBorderColoredPanel1, "myThinBorderColoredPanel1");
            this.myThinBorderColoredPanel1.Name = "myThinBorderColoredPanel1";
            this.myThinBorderColoredPanel1.MouseEnter += new System.EventHandler(this.myThinBorderColoredPanel1_MouseEnter);
            this.myThinBorderColoredPanel1.MouseLeave += new System.EventHandler(this.myThinBorderColoredPanel1_MouseLeave);
            this.myThinBorderColoredPanel1.MouseHover += new System.EventHandler(this.myThinBorderColoredPanel1_MouseHover);
            this.myThinBorderColoredPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.myThinBorderColoredPanel1_MouseMove);
            // 
            // buttonImportImage
            // 
            resources.ApplyResources(this.buttonImportImage, "buttonImportImage");
            this.buttonImportImage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonImportImage.Appearance.Font")));
            this.buttonImportImage.Appearance.Options.UseFont = true;
            this.buttonImportImage.DropDownControl = this.imagePopupMenu;
            this.buttonImportImage.Name = "buttonImportImage";
            this.buttonImportImage.Click += new System.EventHandler(this.buttonImportImage_Click);
            this.buttonImportImage.MouseEnter += new System.EventHandler(this.buttonImportImage_MouseEnter);
            this.buttonImportImage.MouseLeave += new System.EventHandler(this.buttonImportImage_MouseLeave);
            this.buttonImportImage.MouseHover += new System.EventHandler(this.buttonImportImage_MouseHover);
            this.buttonImportImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonImportImage_MouseMove);
            // 
            // imagePopupMenu
            // 
            this.imagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImportImage2),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectExistingImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoImage, true)});
            this.imagePopupMenu.Manager = this.barManager1;
            this.imagePopupMenu.Name = "imagePopupMenu";
            this.imagePopupMenu.CloseUp += new System.EventHandler(this.imagePopupMenu_CloseUp);
            // 
            // buttonImportImage2
            // 
            resources.ApplyResources(this.buttonImportImage2, "buttonImportImage2");
            this.buttonImportImage2.Id = 0;
            this.buttonImportImage2.Name = "buttonImportImage2";
            this.buttonImportImage2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImportImage2_ItemClick);
            // 
            // buttonSelectExistingImage
            // 
            resources.ApplyResources(this.buttonSelectExistingImage, "buttonSelectExistingImage");
            this.buttonSelectExistingImage.Id = 1;
            this.buttonSelectExistingImage.Name = "buttonSelectExistingImage";
            this.buttonSelectExistingImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSelectExistingImage_ItemClick);
            // 
            // buttonNoImage
            // 
            resources.ApplyResources(this.buttonNoImage, "buttonNoImage");
            this.buttonNoImage.Id = 4;
            this.buttonNoImage.Name = "buttonNoImage";
            this.buttonNoImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNoImage_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonImportImage2,
            this.buttonSelectExistingImage,
            this.buttonNoImage});
            this.barManager1.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("nameTextBox.Appearance.BackColor")));
            this.nameTextBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Appearance.Font")));
            this.nameTextBox.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("nameTextBox.Appearance.ForeColor")));
            this.nameTextBox.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nameTextBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.nameTextBox.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.nameTextBox.AutoEllipsis = true;
            this.nameTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            this.nameTextBox.MouseEnter += new System.EventHandler(this.nameTextBox_MouseEnter);
            this.nameTextBox.MouseLeave += new System.EventHandler(this.nameTextBox_MouseLeave);
            this.nameTextBox.MouseHover += new System.EventHandler(this.nameTextBox_MouseHover);
            this.nameTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.nameTextBox_MouseMove);
            // 
            // imagePreviewControl
            // 
            this.imagePreviewControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("imagePreviewControl.Appearance.BackColor")));
            this.imagePreviewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imagePreviewControl.Appearance.Font")));
            this.imagePreviewControl.Appearance.Options.UseBackColor = true;
            this.imagePreviewControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.imagePreviewControl, "imagePreviewControl");
            this.imagePreviewControl.Image = null;
            this.imagePreviewControl.Name = "imagePreviewControl";
            this.imagePreviewControl.MouseEnter += new System.EventHandler(this.imagePreviewControl_MouseEnter);
            this.imagePreviewControl.MouseLeave += new System.EventHandler(this.imagePreviewControl_MouseLeave);
            this.imagePreviewControl.MouseHover += new System.EventHandler(this.imagePreviewControl_MouseHover);
            this.imagePreviewControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imagePreviewControl_MouseMove);
            // 
            // hideTimer
            // 
            this.hideTimer.Interval = 200;
            this.hideTimer.Tick += new System.EventHandler(this.hideTimer_Tick);
            // 
            // BeautifulImageEnterExtendedUserControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BeautifulImageEnterExtendedUserControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myThinBorderColoredPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BeautifulImageEnterExtendedUserControl";
            this.Load += new System.EventHandler(this.imageEnterUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderColoredPanel1)).EndInit();
            this.myThinBorderColoredPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomPanel.MyThinBorderColoredPanel myThinBorderColoredPanel1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonImportImage2;
        private DevExpress.XtraBars.BarButtonItem buttonSelectExistingImage;
        private DevExpress.XtraBars.BarButtonItem buttonNoImage;
        private DevExpress.XtraBars.PopupMenu imagePopupMenu;
        private SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton buttonImportImage;
        private Assets.Images.Main.Core.ImagePreviewUserControl imagePreviewControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl nameTextBox;
        private System.Windows.Forms.Timer hideTimer;
    }
}
