namespace NorvoFen.Main.UI.PageItems.Styles
{
    partial class PageItemStyleRootCategoryEditForm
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorvoFen.Main.UI.PageItems.Styles.PageItemStyleRootCategoryEditForm));
			this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			this.lineUserControl2 = new SolsaRel.General.LineUserControl();
			this.categoriesListBox = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
			this.buttonDelete = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonEdit = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonNew = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonImageOptions = new SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton();
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.buttonSelectImage = new DevExpress.XtraBars.BarButtonItem();
			this.buttonNoImage = new DevExpress.XtraBars.BarButtonItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.labelControl11 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.orderPositionControl = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
			this.myLabelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.internalNameTextExit = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.uiNameTextEdit = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.isDefaultCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.isMruCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.labelControl8 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.imagePreviewControl = new NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl();
			this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			this.CmdCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.CmdOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.categoriesListBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.orderPositionControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.internalNameTextExit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.isDefaultCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.isMruCheckEdit.Properties)).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
			this.panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
			this.panel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Appearance.Image")));
			this.panel1.Appearance.Options.UseBackColor = true;
			this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel1.Controls.Add(this.lineUserControl2);
			this.panel1.Controls.Add(this.categoriesListBox);
			this.panel1.Controls.Add(this.buttonDelete);
			this.panel1.Controls.Add(this.buttonEdit);
			this.panel1.Controls.Add(this.buttonNew);
			this.panel1.Controls.Add(this.buttonImageOptions);
			this.panel1.Controls.Add(this.labelControl11);
			this.panel1.Controls.Add(this.orderPositionControl);
			this.panel1.Controls.Add(this.myLabelControl2);
			this.panel1.Controls.Add(this.myLabelControl1);
			this.panel1.Controls.Add(this.labelControl9);
			this.panel1.Controls.Add(this.internalNameTextExit);
			this.panel1.Controls.Add(this.uiNameTextEdit);
			this.panel1.Controls.Add(this.isDefaultCheckEdit);
			this.panel1.Controls.Add(this.isMruCheckEdit);
			this.panel1.Controls.Add(this.labelControl8);
			this.panel1.Controls.Add(this.imagePreviewControl);
			this.panel1.Name = "panel1";
			// 
			// lineUserControl2
			// 
			resources.ApplyResources(this.lineUserControl2, "lineUserControl2");
			this.lineUserControl2.Name = "lineUserControl2";
			// 
			// categoriesListBox
			// 
			resources.ApplyResources(this.categoriesListBox, "categoriesListBox");
			this.categoriesListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("categoriesListBox.Appearance.Font")));
			this.categoriesListBox.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("categoriesListBox.Appearance.GradientMode")));
			this.categoriesListBox.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("categoriesListBox.Appearance.Image")));
			this.categoriesListBox.Appearance.Options.UseFont = true;
			this.categoriesListBox.Name = "categoriesListBox";
			this.categoriesListBox.SelectedIndexChanged += new System.EventHandler(this.categoriesListBox_SelectedIndexChanged);
			this.categoriesListBox.DoubleClick += new System.EventHandler(this.categoriesListBox_DoubleClick);
			// 
			// buttonDelete
			// 
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDelete.Appearance.Font")));
			this.buttonDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonDelete.Appearance.GradientMode")));
			this.buttonDelete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Appearance.Image")));
			this.buttonDelete.Appearance.Options.UseFont = true;
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.WantDrawFocusRectangle = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonEdit
			// 
			resources.ApplyResources(this.buttonEdit, "buttonEdit");
			this.buttonEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEdit.Appearance.Font")));
			this.buttonEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonEdit.Appearance.GradientMode")));
			this.buttonEdit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Appearance.Image")));
			this.buttonEdit.Appearance.Options.UseFont = true;
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.WantDrawFocusRectangle = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonNew
			// 
			resources.ApplyResources(this.buttonNew, "buttonNew");
			this.buttonNew.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNew.Appearance.Font")));
			this.buttonNew.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNew.Appearance.GradientMode")));
			this.buttonNew.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Appearance.Image")));
			this.buttonNew.Appearance.Options.UseFont = true;
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.WantDrawFocusRectangle = true;
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonImageOptions
			// 
			resources.ApplyResources(this.buttonImageOptions, "buttonImageOptions");
			this.buttonImageOptions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonImageOptions.Appearance.Font")));
			this.buttonImageOptions.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonImageOptions.Appearance.GradientMode")));
			this.buttonImageOptions.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions.Appearance.Image")));
			this.buttonImageOptions.Appearance.Options.UseFont = true;
			this.buttonImageOptions.DropDownControl = this.popupMenu;
			this.buttonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions.Image")));
			this.buttonImageOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonImageOptions.Name = "buttonImageOptions";
			this.buttonImageOptions.ShowArrowButton = false;
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoImage)});
			this.popupMenu.Manager = this.barManager1;
			this.popupMenu.Name = "popupMenu";
			this.popupMenu.Popup += new System.EventHandler(this.popupMenu_Popup);
			// 
			// buttonSelectImage
			// 
			resources.ApplyResources(this.buttonSelectImage, "buttonSelectImage");
			this.buttonSelectImage.Id = 3;
			this.buttonSelectImage.Name = "buttonSelectImage";
			this.buttonSelectImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.smallImageSelectImageToolStripMenuItem_Click);
			// 
			// buttonNoImage
			// 
			resources.ApplyResources(this.buttonNoImage, "buttonNoImage");
			this.buttonNoImage.Id = 4;
			this.buttonNoImage.Name = "buttonNoImage";
			this.buttonNoImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.smallImageNoImageToolStripMenuItem_Click);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barSubItem1,
            this.barButtonItem2,
            this.buttonSelectImage,
            this.buttonNoImage});
			this.barManager1.MaxItemId = 5;
			// 
			// barDockControlTop
			// 
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
			this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
			this.barDockControlTop.CausesValidation = false;
			// 
			// barDockControlBottom
			// 
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
			this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
			this.barDockControlBottom.CausesValidation = false;
			// 
			// barDockControlLeft
			// 
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
			this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
			this.barDockControlLeft.CausesValidation = false;
			// 
			// barDockControlRight
			// 
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
			this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
			this.barDockControlRight.CausesValidation = false;
			// 
			// barButtonItem1
			// 
			resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
			this.barButtonItem1.Id = 0;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// barSubItem1
			// 
			resources.ApplyResources(this.barSubItem1, "barSubItem1");
			this.barSubItem1.Id = 1;
			this.barSubItem1.Name = "barSubItem1";
			// 
			// barButtonItem2
			// 
			resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
			this.barButtonItem2.Id = 2;
			this.barButtonItem2.Name = "barButtonItem2";
			// 
			// labelControl11
			// 
			resources.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.DisabledImage")));
			this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
			this.labelControl11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl11.Appearance.GradientMode")));
			this.labelControl11.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.HoverImage")));
			this.labelControl11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.Image")));
			this.labelControl11.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.PressedImage")));
			this.labelControl11.Name = "labelControl11";
			// 
			// orderPositionControl
			// 
			resources.ApplyResources(this.orderPositionControl, "orderPositionControl");
			this.orderPositionControl.Name = "orderPositionControl";
			this.orderPositionControl.Properties.AccessibleDescription = resources.GetString("orderPositionControl.Properties.AccessibleDescription");
			this.orderPositionControl.Properties.AccessibleName = resources.GetString("orderPositionControl.Properties.AccessibleName");
			this.orderPositionControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("orderPositionControl.Properties.Appearance.Font")));
			this.orderPositionControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("orderPositionControl.Properties.Appearance.GradientMode")));
			this.orderPositionControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("orderPositionControl.Properties.Appearance.Image")));
			this.orderPositionControl.Properties.Appearance.Options.UseFont = true;
			this.orderPositionControl.Properties.AutoHeight = ((bool)(resources.GetObject("orderPositionControl.Properties.AutoHeight")));
			this.orderPositionControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.orderPositionControl.Properties.IsFloatValue = false;
			this.orderPositionControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("orderPositionControl.Properties.Mask.AutoComplete")));
			this.orderPositionControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("orderPositionControl.Properties.Mask.BeepOnError")));
			this.orderPositionControl.Properties.Mask.EditMask = resources.GetString("orderPositionControl.Properties.Mask.EditMask");
			this.orderPositionControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("orderPositionControl.Properties.Mask.IgnoreMaskBlank")));
			this.orderPositionControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("orderPositionControl.Properties.Mask.MaskType")));
			this.orderPositionControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("orderPositionControl.Properties.Mask.PlaceHolder")));
			this.orderPositionControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("orderPositionControl.Properties.Mask.SaveLiteral")));
			this.orderPositionControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("orderPositionControl.Properties.Mask.ShowPlaceHolders")));
			this.orderPositionControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("orderPositionControl.Properties.Mask.UseMaskAsDisplayFormat")));
			this.orderPositionControl.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.orderPositionControl.Properties.MinValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
			this.orderPositionControl.Properties.NullValuePrompt = resources.GetString("orderPositionControl.Properties.NullValuePrompt");
			this.orderPositionControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("orderPositionControl.Properties.NullValuePromptShowForEmptyValue")));
			this.orderPositionControl.EditValueChanged += new System.EventHandler(this.orderPositionControl_EditValueChanged);
			// 
			// myLabelControl2
			// 
			resources.ApplyResources(this.myLabelControl2, "myLabelControl2");
			this.myLabelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl2.Appearance.DisabledImage")));
			this.myLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl2.Appearance.Font")));
			this.myLabelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl2.Appearance.GradientMode")));
			this.myLabelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl2.Appearance.HoverImage")));
			this.myLabelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl2.Appearance.Image")));
			this.myLabelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl2.Appearance.PressedImage")));
			this.myLabelControl2.Name = "myLabelControl2";
			// 
			// myLabelControl1
			// 
			resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
			this.myLabelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.DisabledImage")));
			this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
			this.myLabelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl1.Appearance.GradientMode")));
			this.myLabelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.HoverImage")));
			this.myLabelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.Image")));
			this.myLabelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.PressedImage")));
			this.myLabelControl1.Name = "myLabelControl1";
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.DisabledImage")));
			this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
			this.labelControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
			this.labelControl9.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.HoverImage")));
			this.labelControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.Image")));
			this.labelControl9.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.PressedImage")));
			this.labelControl9.Name = "labelControl9";
			// 
			// internalNameTextExit
			// 
			resources.ApplyResources(this.internalNameTextExit, "internalNameTextExit");
			this.internalNameTextExit.Bold = false;
			this.internalNameTextExit.Name = "internalNameTextExit";
			this.internalNameTextExit.Properties.AccessibleDescription = resources.GetString("internalNameTextExit.Properties.AccessibleDescription");
			this.internalNameTextExit.Properties.AccessibleName = resources.GetString("internalNameTextExit.Properties.AccessibleName");
			this.internalNameTextExit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("internalNameTextExit.Properties.Appearance.Font")));
			this.internalNameTextExit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("internalNameTextExit.Properties.Appearance.GradientMode")));
			this.internalNameTextExit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("internalNameTextExit.Properties.Appearance.Image")));
			this.internalNameTextExit.Properties.Appearance.Options.UseFont = true;
			this.internalNameTextExit.Properties.AutoHeight = ((bool)(resources.GetObject("internalNameTextExit.Properties.AutoHeight")));
			this.internalNameTextExit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("internalNameTextExit.Properties.Mask.AutoComplete")));
			this.internalNameTextExit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("internalNameTextExit.Properties.Mask.BeepOnError")));
			this.internalNameTextExit.Properties.Mask.EditMask = resources.GetString("internalNameTextExit.Properties.Mask.EditMask");
			this.internalNameTextExit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("internalNameTextExit.Properties.Mask.IgnoreMaskBlank")));
			this.internalNameTextExit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("internalNameTextExit.Properties.Mask.MaskType")));
			this.internalNameTextExit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("internalNameTextExit.Properties.Mask.PlaceHolder")));
			this.internalNameTextExit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("internalNameTextExit.Properties.Mask.SaveLiteral")));
			this.internalNameTextExit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("internalNameTextExit.Properties.Mask.ShowPlaceHolders")));
			this.internalNameTextExit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("internalNameTextExit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.internalNameTextExit.Properties.NullValuePrompt = resources.GetString("internalNameTextExit.Properties.NullValuePrompt");
			this.internalNameTextExit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("internalNameTextExit.Properties.NullValuePromptShowForEmptyValue")));
			this.internalNameTextExit.EditValueChanged += new System.EventHandler(this.internalNameTextExit_EditValueChanged);
			// 
			// uiNameTextEdit
			// 
			resources.ApplyResources(this.uiNameTextEdit, "uiNameTextEdit");
			this.uiNameTextEdit.Bold = false;
			this.uiNameTextEdit.Name = "uiNameTextEdit";
			this.uiNameTextEdit.Properties.AccessibleDescription = resources.GetString("uiNameTextEdit.Properties.AccessibleDescription");
			this.uiNameTextEdit.Properties.AccessibleName = resources.GetString("uiNameTextEdit.Properties.AccessibleName");
			this.uiNameTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uiNameTextEdit.Properties.Appearance.Font")));
			this.uiNameTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("uiNameTextEdit.Properties.Appearance.GradientMode")));
			this.uiNameTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("uiNameTextEdit.Properties.Appearance.Image")));
			this.uiNameTextEdit.Properties.Appearance.Options.UseFont = true;
			this.uiNameTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("uiNameTextEdit.Properties.AutoHeight")));
			this.uiNameTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("uiNameTextEdit.Properties.Mask.AutoComplete")));
			this.uiNameTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("uiNameTextEdit.Properties.Mask.BeepOnError")));
			this.uiNameTextEdit.Properties.Mask.EditMask = resources.GetString("uiNameTextEdit.Properties.Mask.EditMask");
			this.uiNameTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("uiNameTextEdit.Properties.Mask.IgnoreMaskBlank")));
			this.uiNameTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("uiNameTextEdit.Properties.Mask.MaskType")));
			this.uiNameTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("uiNameTextEdit.Properties.Mask.PlaceHolder")));
			this.uiNameTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("uiNameTextEdit.Properties.Mask.SaveLiteral")));
			this.uiNameTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("uiNameTextEdit.Properties.Mask.ShowPlaceHolders")));
			this.uiNameTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uiNameTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.uiNameTextEdit.Properties.NullValuePrompt = resources.GetString("uiNameTextEdit.Properties.NullValuePrompt");
			this.uiNameTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("uiNameTextEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.uiNameTextEdit.EditValueChanged += new System.EventHandler(this.uiNameTextEdit_EditValueChanged);
			// 
			// isDefaultCheckEdit
			// 
			resources.ApplyResources(this.isDefaultCheckEdit, "isDefaultCheckEdit");
			this.isDefaultCheckEdit.Name = "isDefaultCheckEdit";
			this.isDefaultCheckEdit.Properties.AccessibleDescription = resources.GetString("isDefaultCheckEdit.Properties.AccessibleDescription");
			this.isDefaultCheckEdit.Properties.AccessibleName = resources.GetString("isDefaultCheckEdit.Properties.AccessibleName");
			this.isDefaultCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isDefaultCheckEdit.Properties.Appearance.Font")));
			this.isDefaultCheckEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("isDefaultCheckEdit.Properties.Appearance.GradientMode")));
			this.isDefaultCheckEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("isDefaultCheckEdit.Properties.Appearance.Image")));
			this.isDefaultCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.isDefaultCheckEdit.Properties.AutoHeight = ((bool)(resources.GetObject("isDefaultCheckEdit.Properties.AutoHeight")));
			this.isDefaultCheckEdit.Properties.AutoWidth = true;
			this.isDefaultCheckEdit.Properties.Caption = resources.GetString("isDefaultCheckEdit.Properties.Caption");
			this.isDefaultCheckEdit.Properties.DisplayValueChecked = resources.GetString("isDefaultCheckEdit.Properties.DisplayValueChecked");
			this.isDefaultCheckEdit.Properties.DisplayValueGrayed = resources.GetString("isDefaultCheckEdit.Properties.DisplayValueGrayed");
			this.isDefaultCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("isDefaultCheckEdit.Properties.DisplayValueUnchecked");
			this.isDefaultCheckEdit.CheckedChanged += new System.EventHandler(this.isDefaultCheckEdit_CheckedChanged);
			// 
			// isMruCheckEdit
			// 
			resources.ApplyResources(this.isMruCheckEdit, "isMruCheckEdit");
			this.isMruCheckEdit.Name = "isMruCheckEdit";
			this.isMruCheckEdit.Properties.AccessibleDescription = resources.GetString("isMruCheckEdit.Properties.AccessibleDescription");
			this.isMruCheckEdit.Properties.AccessibleName = resources.GetString("isMruCheckEdit.Properties.AccessibleName");
			this.isMruCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isMruCheckEdit.Properties.Appearance.Font")));
			this.isMruCheckEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("isMruCheckEdit.Properties.Appearance.GradientMode")));
			this.isMruCheckEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("isMruCheckEdit.Properties.Appearance.Image")));
			this.isMruCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.isMruCheckEdit.Properties.AutoHeight = ((bool)(resources.GetObject("isMruCheckEdit.Properties.AutoHeight")));
			this.isMruCheckEdit.Properties.AutoWidth = true;
			this.isMruCheckEdit.Properties.Caption = resources.GetString("isMruCheckEdit.Properties.Caption");
			this.isMruCheckEdit.Properties.DisplayValueChecked = resources.GetString("isMruCheckEdit.Properties.DisplayValueChecked");
			this.isMruCheckEdit.Properties.DisplayValueGrayed = resources.GetString("isMruCheckEdit.Properties.DisplayValueGrayed");
			this.isMruCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("isMruCheckEdit.Properties.DisplayValueUnchecked");
			this.isMruCheckEdit.CheckedChanged += new System.EventHandler(this.isMruCheckEdit_CheckedChanged);
			// 
			// labelControl8
			// 
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.DisabledImage")));
			this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
			this.labelControl8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl8.Appearance.GradientMode")));
			this.labelControl8.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.HoverImage")));
			this.labelControl8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.Image")));
			this.labelControl8.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl8.Appearance.PressedImage")));
			this.labelControl8.Name = "labelControl8";
			// 
			// imagePreviewControl
			// 
			resources.ApplyResources(this.imagePreviewControl, "imagePreviewControl");
			this.imagePreviewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imagePreviewControl.Appearance.Font")));
			this.imagePreviewControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagePreviewControl.Appearance.GradientMode")));
			this.imagePreviewControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("imagePreviewControl.Appearance.Image")));
			this.imagePreviewControl.Appearance.Options.UseFont = true;
			this.imagePreviewControl.Image = null;
			this.imagePreviewControl.Name = "imagePreviewControl";
			// 
			// formBottomPanel1
			// 
			resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
			this.formBottomPanel1.Controls.Add(this.CmdCancel);
			this.formBottomPanel1.Controls.Add(this.CmdOK);
			this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
			this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
			this.formBottomPanel1.Name = "formBottomPanel1";
			// 
			// CmdCancel
			// 
			resources.ApplyResources(this.CmdCancel, "CmdCancel");
			this.CmdCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdCancel.Appearance.Font")));
			this.CmdCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdCancel.Appearance.GradientMode")));
			this.CmdCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdCancel.Appearance.Image")));
			this.CmdCancel.Appearance.Options.UseFont = true;
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.WantDrawFocusRectangle = true;
			// 
			// CmdOK
			// 
			resources.ApplyResources(this.CmdOK, "CmdOK");
			this.CmdOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdOK.Appearance.Font")));
			this.CmdOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdOK.Appearance.GradientMode")));
			this.CmdOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdOK.Appearance.Image")));
			this.CmdOK.Appearance.Options.UseFont = true;
			this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.WantDrawFocusRectangle = true;
			this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// PageItemStyleRootCategoryEditForm
			// 
			this.AcceptButton = this.CmdOK;
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PageItemStyleRootCategoryEditForm.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageItemStyleRootCategoryEditForm.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PageItemStyleRootCategoryEditForm.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.CmdCancel;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageItemStyleRootCategoryEditForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.PageItemStyleRootCategoryEditForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.categoriesListBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.orderPositionControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.internalNameTextExit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.isDefaultCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.isMruCheckEdit.Properties)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
        }

        #endregion

        private SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton CmdCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton CmdOK;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl8;
        private NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl imagePreviewControl;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit isMruCheckEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit uiNameTextEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl11;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit orderPositionControl;
        private SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton buttonImageOptions;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem buttonSelectImage;
        private DevExpress.XtraBars.BarButtonItem buttonNoImage;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit internalNameTextExit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit isDefaultCheckEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private SolsaRel.Skinning.CustomListBox.MyListBoxControl categoriesListBox;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDelete;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonEdit;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNew;
        private SolsaRel.General.LineUserControl lineUserControl2;
    }
}
