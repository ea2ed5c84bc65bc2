using DevExpress.XtraEditors;
using NorvoFen.Main.Properties;
using SolsaRel.General;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomButton.Footer;
using SolsaRel.Skinning.CustomDropDownButton.Footer;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox.Normal;
using SolsaRel.Skinning.CustomPopupContainer;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm
{
    partial class HtmlFormEditUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlFormEditUserControl));
            this.subjectTextBox = new MyTextEdit();
            this.subjectLabel = new MyLabelControl();
            this.emailLabel = new MyLabelControl();
            this.buttonImportImage = new MyFormFooterDropDownButton();
            this.popupMenu1 = new MyPopupMenu(this.components);
            this.buttonAddTextBoxSingleLine = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddTextBoxMultiLine = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddListBox = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddRadioButtons = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddCheckBoxes = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddDescriptionText = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddAdditionalText = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddSeparator = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddFileUpload = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMoveDown = new MyFormFooterSimpleButton();
            this.buttonMoveUp = new MyFormFooterSimpleButton();
            this.buttonDelete = new MyFormFooterSimpleButton();
            this.elementsListBox = new ExtendedListBox();
            this.noElementPlaceholderLabel = new MyLabelControl();
            this.lineUserControl1 = new LineUserControl();
            this.labelControl1 = new MyLabelControl();
            this.fieldOptionsDropDownContainer = new MyPopupControlContainer();
            this.fieldOptionsDropDownButton = new MyFormFooterDropDownButton();
            this.emailComboBox = new MyTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldOptionsDropDownContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.subjectTextBox.CueText = null;
            this.subjectTextBox.Location = new System.Drawing.Point(122, 0);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.subjectTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.subjectTextBox.Properties.Appearance.Options.UseFont = true;
            this.subjectTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.subjectTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.subjectTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.subjectTextBox.Properties.AutoHeight = false;
            this.subjectTextBox.Properties.NullValuePrompt = null;
            this.subjectTextBox.Size = new System.Drawing.Size(279, 30);
            this.subjectTextBox.TabIndex = 1;
            this.subjectTextBox.EditValueChanged += new System.EventHandler(this.subjectTextBox_EditValueChanged);
            // 
            // subjectLabel
            // 
            this.subjectLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.subjectLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.subjectLabel.IsGrayed = false;
            this.subjectLabel.Location = new System.Drawing.Point(0, 5);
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
            this.emailLabel.Location = new System.Drawing.Point(0, 42);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(114, 19);
            this.emailLabel.TabIndex = 2;
            this.emailLabel.Text = "Empfänger-E-Mail:";
            // 
            // buttonImportImage
            // 
            this.buttonImportImage.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonImportImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonImportImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonImportImage.Appearance.Options.UseFont = true;
            this.buttonImportImage.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.buttonImportImage.DropDownControl = this.popupMenu1;
            this.buttonImportImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportImage.Image")));
            this.buttonImportImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonImportImage.Location = new System.Drawing.Point(1, 391);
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
            this.buttonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonMoveDown.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoveDown.Appearance.Options.UseFont = true;
            this.buttonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Image")));
            this.buttonMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonMoveDown.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonMoveDown.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonMoveDown.Location = new System.Drawing.Point(103, 391);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(28, 28);
            this.buttonMoveDown.TabIndex = 11;
            this.buttonMoveDown.ToolTip = "Feld nach unten";
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveItemDown_ItemClick);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonMoveUp.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoveUp.Appearance.Options.UseFont = true;
            this.buttonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Image")));
            this.buttonMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonMoveUp.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonMoveUp.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonMoveUp.Location = new System.Drawing.Point(74, 391);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(28, 28);
            this.buttonMoveUp.TabIndex = 10;
            this.buttonMoveUp.ToolTip = "Feld nach oben";
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveItemUp_ItemClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.Location = new System.Drawing.Point(30, 391);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(28, 28);
            this.buttonDelete.TabIndex = 9;
            this.buttonDelete.ToolTip = "Feld löschen";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDeleteItem_ItemClick);
            // 
            // elementsListBox
            // 
            this.elementsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Top)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.elementsListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsListBox.Appearance.Options.UseFont = true;
            this.elementsListBox.Appearance.Options.UseTextOptions = true;
            this.elementsListBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.elementsListBox.Location = new System.Drawing.Point(1, 123);
            this.elementsListBox.Margin = new System.Windows.Forms.Padding(0);
            this.elementsListBox.Name = "elementsListBox";
            this.elementsListBox.Size = new System.Drawing.Size(181, 262);
            this.elementsListBox.TabIndex = 7;
            this.elementsListBox.WantDisabledBorder = false;
            this.elementsListBox.SelectedIndexChanged += new System.EventHandler(this.elementsListBox_SelectedIndexChanged);
            // 
            // noElementPlaceholderLabel
            // 
            this.noElementPlaceholderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Top)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.noElementPlaceholderLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.noElementPlaceholderLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.noElementPlaceholderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.noElementPlaceholderLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.noElementPlaceholderLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.noElementPlaceholderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.noElementPlaceholderLabel.IsGrayed = false;
            this.noElementPlaceholderLabel.Location = new System.Drawing.Point(194, 103);
            this.noElementPlaceholderLabel.Name = "noElementPlaceholderLabel";
            this.noElementPlaceholderLabel.Size = new System.Drawing.Size(207, 282);
            this.noElementPlaceholderLabel.TabIndex = 12;
            this.noElementPlaceholderLabel.Text = "Feld auswählen oder Neues hinzufügen";
            // 
            // lineUserControl1
            // 
            this.lineUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineUserControl1.Location = new System.Drawing.Point(0, 86);
            this.lineUserControl1.Margin = new System.Windows.Forms.Padding(0);
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.Size = new System.Drawing.Size(401, 1);
            this.lineUserControl1.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(1, 101);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(92, 19);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Formularfelder:";
            // 
            // fieldOptionsDropDownContainer
            // 
            this.fieldOptionsDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fieldOptionsDropDownContainer.Location = new System.Drawing.Point(344, 393);
            this.fieldOptionsDropDownContainer.Manager = this.barManager1;
            this.fieldOptionsDropDownContainer.Name = "fieldOptionsDropDownContainer";
            this.fieldOptionsDropDownContainer.Size = new System.Drawing.Size(26, 25);
            this.fieldOptionsDropDownContainer.TabIndex = 18;
            this.fieldOptionsDropDownContainer.Visible = false;
            // 
            // fieldOptionsDropDownButton
            // 
            this.fieldOptionsDropDownButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.fieldOptionsDropDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
                | System.Windows.Forms.AnchorStyles.Bottom)));
            this.fieldOptionsDropDownButton.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fieldOptionsDropDownButton.Appearance.Options.UseFont = true;
            this.fieldOptionsDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.fieldOptionsDropDownButton.DropDownControl = this.fieldOptionsDropDownContainer;
            this.fieldOptionsDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("fieldOptionsDropDownButton.Image")));
            this.fieldOptionsDropDownButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.fieldOptionsDropDownButton.Location = new System.Drawing.Point(373, 392);
            this.fieldOptionsDropDownButton.Name = "fieldOptionsDropDownButton";
            this.fieldOptionsDropDownButton.Size = new System.Drawing.Size(28, 28);
            this.fieldOptionsDropDownButton.TabIndex = 25;
            this.fieldOptionsDropDownButton.Visible = false;
            this.fieldOptionsDropDownButton.WantCenterDropDownArrow = true;
            this.fieldOptionsDropDownButton.ArrowButtonClick += new System.EventHandler(this.fieldOptionsDropDownButton_ArrowButtonClick);
            this.fieldOptionsDropDownButton.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.fieldOptionsDropDownButton_ShowDropDownControl);
            // 
            // emailComboBox
            // 
            this.emailComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.emailComboBox.CueText = "info@example.com";
            this.emailComboBox.Location = new System.Drawing.Point(122, 37);
            this.emailComboBox.Name = "emailComboBox";
            this.emailComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailComboBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.emailComboBox.Properties.Appearance.Options.UseFont = true;
            this.emailComboBox.Properties.Appearance.Options.UseForeColor = true;
            this.emailComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.emailComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.emailComboBox.Properties.AutoHeight = false;
            this.emailComboBox.Properties.NullValuePrompt = null;
            this.emailComboBox.Size = new System.Drawing.Size(279, 30);
            this.emailComboBox.TabIndex = 3;
            this.emailComboBox.EditValueChanged += new System.EventHandler(this.emailComboBox_EditValueChanged);
            // 
            // HtmlFormEditUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.fieldOptionsDropDownButton);
            this.Controls.Add(this.emailComboBox);
            this.Controls.Add(this.fieldOptionsDropDownContainer);
            this.Controls.Add(this.subjectTextBox);
            this.Controls.Add(this.buttonImportImage);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.subjectLabel);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.elementsListBox);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.noElementPlaceholderLabel);
            this.Controls.Add(this.lineUserControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "HtmlFormEditUserControl";
            this.Size = new System.Drawing.Size(401, 420);
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldOptionsDropDownContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyTextEdit subjectTextBox;
        private MyLabelControl subjectLabel;
        private MyLabelControl emailLabel;
        private MyBarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private MyLabelControl noElementPlaceholderLabel;
        private LineUserControl lineUserControl1;
        private ExtendedListBox elementsListBox;
        private MyLabelControl labelControl1;
        private MyFormFooterSimpleButton buttonMoveDown;
        private MyFormFooterSimpleButton buttonMoveUp;
        private MyFormFooterSimpleButton buttonDelete;
        private MyFormFooterDropDownButton buttonImportImage;
        private MyPopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem buttonAddTextBoxSingleLine;
        private DevExpress.XtraBars.BarButtonItem buttonAddTextBoxMultiLine;
        private DevExpress.XtraBars.BarButtonItem buttonAddListBox;
        private DevExpress.XtraBars.BarButtonItem buttonAddRadioButtons;
        private DevExpress.XtraBars.BarButtonItem buttonAddCheckBoxes;
        private DevExpress.XtraBars.BarButtonItem buttonAddDescriptionText;
        private DevExpress.XtraBars.BarButtonItem buttonAddAdditionalText;
        private DevExpress.XtraBars.BarButtonItem buttonAddSeparator;
        private DevExpress.XtraBars.BarButtonItem buttonAddFileUpload;
        private MyPopupControlContainer fieldOptionsDropDownContainer;
        private MyFormFooterDropDownButton fieldOptionsDropDownButton;
        private MyTextEdit emailComboBox;

    }
}
