namespace NorvoFen.Main.Assets.Forms.Main
{
    partial class FormEditUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditUserControl));
            this.emailComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.subjectTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.subjectLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.emailLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel();
            this.buttonImportImage = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton();
            this.popupMenu1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.buttonAddTextBoxSingleLine = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddTextBoxMultiLine = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddListBox = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddRadioButtons = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddCheckBoxes = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddDescriptionText = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddAdditionalText = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddSeparator = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddFileUpload = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMoveDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonMoveUp = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonDelete = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.elementsListBox = new NorvoFen.Main.PageItems.PageItemDataInputs.ExtendedListBox();
            this.noElementPlaceholderLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.lineUserControl1 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.labelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonFurtherOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.emailComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // emailComboBox
            // 
            this.emailComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emailComboBox.CueText = null;
            this.emailComboBox.Location = new System.Drawing.Point(138, 53);
            this.emailComboBox.Name = "emailComboBox";
            this.emailComboBox.Properties.AllowFocused = false;
            this.emailComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailComboBox.Properties.Appearance.Options.UseFont = true;
            this.emailComboBox.Properties.AutoHeight = false;
            this.emailComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.emailComboBox.Properties.DropDownRows = 20;
            this.emailComboBox.Properties.NullValuePrompt = null;
            this.emailComboBox.Size = new System.Drawing.Size(247, 30);
            this.emailComboBox.TabIndex = 3;
            this.emailComboBox.SelectedIndexChanged += new System.EventHandler(this.emailComboBox_SelectedIndexChanged);
            this.emailComboBox.EditValueChanged += new System.EventHandler(this.emailComboBox_EditValueChanged);
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.subjectTextBox.CueText = null;
            this.subjectTextBox.Location = new System.Drawing.Point(138, 16);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.subjectTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.subjectTextBox.Properties.Appearance.Options.UseFont = true;
            this.subjectTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.subjectTextBox.Properties.AutoHeight = false;
            this.subjectTextBox.Properties.NullValuePrompt = null;
            this.subjectTextBox.Size = new System.Drawing.Size(247, 30);
            this.subjectTextBox.TabIndex = 1;
            this.subjectTextBox.EditValueChanged += new System.EventHandler(this.subjectTextBox_EditValueChanged);
            // 
            // subjectLabel
            // 
            this.subjectLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.subjectLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.subjectLabel.IsGrayed = false;
            this.subjectLabel.Location = new System.Drawing.Point(16, 21);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(88, 19);
            this.subjectLabel.TabIndex = 0;
            this.subjectLabel.Text = "E-Mail-Betreff:";
            // 
            // emailLabel
            // 
            this.emailLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.emailLabel.IsGrayed = false;
            this.emailLabel.Location = new System.Drawing.Point(16, 58);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(114, 19);
            this.emailLabel.TabIndex = 2;
            this.emailLabel.Text = "Empfänger-E-Mail:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.buttonImportImage);
            this.groupControl1.Controls.Add(this.buttonMoveDown);
            this.groupControl1.Controls.Add(this.buttonMoveUp);
            this.groupControl1.Controls.Add(this.buttonDelete);
            this.groupControl1.Controls.Add(this.elementsListBox);
            this.groupControl1.Controls.Add(this.noElementPlaceholderLabel);
            this.groupControl1.Controls.Add(this.lineUserControl1);
            this.groupControl1.Controls.Add(this.emailLabel);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.subjectLabel);
            this.groupControl1.Controls.Add(this.buttonFurtherOptions);
            this.groupControl1.Controls.Add(this.subjectTextBox);
            this.groupControl1.Controls.Add(this.emailComboBox);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(401, 420);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "groupControl1";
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
            this.buttonImportImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonImportImage.Location = new System.Drawing.Point(17, 375);
            this.buttonImportImage.Name = "buttonImportImage";
            this.buttonImportImage.Size = new System.Drawing.Size(28, 28);
            this.buttonImportImage.TabIndex = 8;
            this.buttonImportImage.ToolTip = "Neues Feld";
            this.buttonImportImage.WantCenterDropDownArrow = true;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddTextBoxSingleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddTextBoxMultiLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddListBox, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddRadioButtons),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddCheckBoxes),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddDescriptionText, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddAdditionalText),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddSeparator),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddFileUpload, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // buttonAddTextBoxSingleLine
            // 
            this.buttonAddTextBoxSingleLine.Caption = "Einzeiliges Textfeld";
            this.buttonAddTextBoxSingleLine.Id = 13;
            this.buttonAddTextBoxSingleLine.Name = "buttonAddTextBoxSingleLine";
            this.buttonAddTextBoxSingleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddFieldTextBox_ItemClick);
            // 
            // buttonAddTextBoxMultiLine
            // 
            this.buttonAddTextBoxMultiLine.Caption = "Mehrzeiliges Textfeld";
            this.buttonAddTextBoxMultiLine.Id = 14;
            this.buttonAddTextBoxMultiLine.Name = "buttonAddTextBoxMultiLine";
            this.buttonAddTextBoxMultiLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddFieldTextBoxMultiLine_ItemClick);
            // 
            // buttonAddListBox
            // 
            this.buttonAddListBox.Caption = "Listenfeld";
            this.buttonAddListBox.Id = 15;
            this.buttonAddListBox.Name = "buttonAddListBox";
            this.buttonAddListBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddFieldListBox_ItemClick);
            // 
            // buttonAddRadioButtons
            // 
            this.buttonAddRadioButtons.Caption = "Optionsschaltflächen";
            this.buttonAddRadioButtons.Id = 16;
            this.buttonAddRadioButtons.Name = "buttonAddRadioButtons";
            this.buttonAddRadioButtons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddFieldRadioButtons_ItemClick);
            // 
            // buttonAddCheckBoxes
            // 
            this.buttonAddCheckBoxes.Caption = "Kontrollkästchen";
            this.buttonAddCheckBoxes.Id = 17;
            this.buttonAddCheckBoxes.Name = "buttonAddCheckBoxes";
            this.buttonAddCheckBoxes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddFieldCheckBoxes_ItemClick);
            // 
            // buttonAddDescriptionText
            // 
            this.buttonAddDescriptionText.Caption = "Beschreibungstext";
            this.buttonAddDescriptionText.Id = 18;
            this.buttonAddDescriptionText.Name = "buttonAddDescriptionText";
            this.buttonAddDescriptionText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddFieldDescriptionText_ItemClick);
            // 
            // buttonAddAdditionalText
            // 
            this.buttonAddAdditionalText.Caption = "Zusatztext";
            this.buttonAddAdditionalText.Id = 19;
            this.buttonAddAdditionalText.Name = "buttonAddAdditionalText";
            this.buttonAddAdditionalText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddFieldAdditionalText_ItemClick);
            // 
            // buttonAddSeparator
            // 
            this.buttonAddSeparator.Caption = "Trennlinie";
            this.buttonAddSeparator.Id = 20;
            this.buttonAddSeparator.Name = "buttonAddSeparator";
            this.buttonAddSeparator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddFieldSeparator_ItemClick);
            // 
            // buttonAddFileUpload
            // 
            this.buttonAddFileUpload.Caption = "Dateiupload";
            this.buttonAddFileUpload.Id = 21;
            this.buttonAddFileUpload.Name = "buttonAddFileUpload";
            this.buttonAddFileUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddFieldFileUpload_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonAddTextBoxSingleLine,
            this.buttonAddTextBoxMultiLine,
            this.buttonAddListBox,
            this.buttonAddRadioButtons,
            this.buttonAddCheckBoxes,
            this.buttonAddDescriptionText,
            this.buttonAddAdditionalText,
            this.buttonAddSeparator,
            this.buttonAddFileUpload});
            this.barManager1.MaxItemId = 22;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(401, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 420);
            this.barDockControlBottom.Size = new System.Drawing.Size(401, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 420);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(401, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 420);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMoveDown.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoveDown.Appearance.Options.UseFont = true;
            this.buttonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Image")));
            this.buttonMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonMoveDown.Location = new System.Drawing.Point(119, 375);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(28, 28);
            this.buttonMoveDown.TabIndex = 11;
            this.buttonMoveDown.ToolTip = "Feld nach unten";
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveItemDown_ItemClick);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMoveUp.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoveUp.Appearance.Options.UseFont = true;
            this.buttonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Image")));
            this.buttonMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonMoveUp.Location = new System.Drawing.Point(90, 375);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(28, 28);
            this.buttonMoveUp.TabIndex = 10;
            this.buttonMoveUp.ToolTip = "Feld nach oben";
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveItemUp_ItemClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonDelete.Location = new System.Drawing.Point(46, 375);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(28, 28);
            this.buttonDelete.TabIndex = 9;
            this.buttonDelete.ToolTip = "Feld löschen";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDeleteItem_ItemClick);
            // 
            // elementsListBox
            // 
            this.elementsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.elementsListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsListBox.Appearance.Options.UseFont = true;
            this.elementsListBox.Appearance.Options.UseTextOptions = true;
            this.elementsListBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.elementsListBox.Location = new System.Drawing.Point(17, 173);
            this.elementsListBox.Margin = new System.Windows.Forms.Padding(0);
            this.elementsListBox.Name = "elementsListBox";
            this.elementsListBox.Size = new System.Drawing.Size(130, 196);
            this.elementsListBox.TabIndex = 7;
            this.elementsListBox.SelectedIndexChanged += new System.EventHandler(this.elementsListBox_SelectedIndexChanged);
            // 
            // noElementPlaceholderLabel
            // 
            this.noElementPlaceholderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.noElementPlaceholderLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.noElementPlaceholderLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.noElementPlaceholderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.noElementPlaceholderLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.noElementPlaceholderLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.noElementPlaceholderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.noElementPlaceholderLabel.IsGrayed = false;
            this.noElementPlaceholderLabel.Location = new System.Drawing.Point(165, 151);
            this.noElementPlaceholderLabel.Name = "noElementPlaceholderLabel";
            this.noElementPlaceholderLabel.Size = new System.Drawing.Size(220, 250);
            this.noElementPlaceholderLabel.TabIndex = 12;
            this.noElementPlaceholderLabel.Text = "Feld auswählen oder Neues hinzufügen";
            // 
            // lineUserControl1
            // 
            this.lineUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineUserControl1.Location = new System.Drawing.Point(16, 136);
            this.lineUserControl1.Margin = new System.Windows.Forms.Padding(0);
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.Size = new System.Drawing.Size(369, 1);
            this.lineUserControl1.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(17, 151);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(92, 19);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Formularfelder:";
            // 
            // buttonFurtherOptions
            // 
            this.buttonFurtherOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFurtherOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonFurtherOptions.Appearance.Options.UseFont = true;
            this.buttonFurtherOptions.Location = new System.Drawing.Point(292, 90);
            this.buttonFurtherOptions.Name = "buttonFurtherOptions";
            this.buttonFurtherOptions.Size = new System.Drawing.Size(93, 28);
            this.buttonFurtherOptions.TabIndex = 4;
            this.buttonFurtherOptions.Text = "Optionen";
            this.buttonFurtherOptions.WantDrawFocusRectangle = true;
            this.buttonFurtherOptions.Click += new System.EventHandler(this.buttonFurtherOptions_Click);
            // 
            // FormEditUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormEditUserControl";
            this.Size = new System.Drawing.Size(401, 420);
            ((System.ComponentModel.ISupportInitialize)(this.emailComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsListBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit emailComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit subjectTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl subjectLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl emailLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel groupControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl noElementPlaceholderLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonFurtherOptions;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl1;
        private NorvoFen.Main.PageItems.PageItemDataInputs.ExtendedListBox elementsListBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonMoveDown;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonMoveUp;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonDelete;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton buttonImportImage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem buttonAddTextBoxSingleLine;
        private DevExpress.XtraBars.BarButtonItem buttonAddTextBoxMultiLine;
        private DevExpress.XtraBars.BarButtonItem buttonAddListBox;
        private DevExpress.XtraBars.BarButtonItem buttonAddRadioButtons;
        private DevExpress.XtraBars.BarButtonItem buttonAddCheckBoxes;
        private DevExpress.XtraBars.BarButtonItem buttonAddDescriptionText;
        private DevExpress.XtraBars.BarButtonItem buttonAddAdditionalText;
        private DevExpress.XtraBars.BarButtonItem buttonAddSeparator;
        private DevExpress.XtraBars.BarButtonItem buttonAddFileUpload;
    }
}
