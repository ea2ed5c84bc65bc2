/*
 * A DevExpress user control that edits a web form asset: its notification e-mail address, its
 * subject and its ordered list of form elements. Initialize binds the form, lists its elements and
 * offers earlier e-mail addresses as suggestions. Picking an element in the list first saves the
 * element shown before it, then reuses or swaps the type-specific editor that sits over the
 * placeholder label and loads the new element into it. The add, delete and move buttons change the
 * element set and store order positions, and changes raise NeedUpdatUI and refresh button states
 * through DoUpdateUI. While an element is moved, _ignoreSelectionChange stops the save-and-swap
 * path from running.
 */
#pragma warning disable 1591

namespace NorvoFen.Main.UI.Assets.FormsNew.Main
{
    using Code.AppHost;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using Elements;
    using Properties;
    using RuntimeBase;
    using RuntimeBase.AppHost;
    using RuntimeBusinessLogic.Rendering.Flavoring;
    using RuntimeBusinessLogic.Webbing.Assets;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Zeta.EnterpriseLibrary.Tools;
    using Zeta.EnterpriseLibrary.Windows.Sorting;
    using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
    using SolsaRel.General;
    using SolsaRel.General.Base;
    using SolsaRel.General.UIUpdating;
    using SolsaRel.Skinning.CustomButton;
    using SolsaRel.Skinning.CustomComboBoxEdit;
    using SolsaRel.Skinning.CustomDropDownButton;
    using SolsaRel.Skinning.CustomLabelEdit;
    using SolsaRel.Skinning.CustomPanel;
    using SolsaRel.Skinning.CustomTextEdit;

    public class FormEditUserControl : DevExpressXtraUserControlBase
    {
        private IContainer components;
        private MyComboBoxEdit emailComboBox;

        private MyTextEdit subjectTextBox;
        private MyLabelControl subjectLabel;
        private MyLabelControl emailLabel;

        /// <summary>
        /// The form being edited, set by Initialize; the handlers dereference it, so Initialize
        /// must run before the user can interact.
        /// </summary>
        private WebFormAsset _form;
        private MyThinBorderColoredPanel groupControl1;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private MyLabelControl noElementPlaceholderLabel;
        /// <summary>
        /// The editor for the selected element, always cast to IFormElementControl; it stays null
        /// until the first element is selected and is then reused while the element type and
        /// multi-line flag stay the same.
        /// </summary>
        private Control _elementEditControl;
        private MySimpleButton buttonFurtherOptions;
        private LineUserControl lineUserControl1;
        private ExtendedListBox elementsListBox;
        private MyLabelControl labelControl1;
        private MySimpleButton buttonMoveDown;
        private MySimpleButton buttonMoveUp;
        private MySimpleButton buttonDelete;
        private MyDropDownButton buttonImportImage;
        private PopupMenu popupMenu1;
        private BarButtonItem buttonAddTextBoxSingleLine;
        private BarButtonItem buttonAddTextBoxMultiLine;
        private BarButtonItem buttonAddListBox;
        private BarButtonItem buttonAddRadioButtons;
        private BarButtonItem buttonAddCheckBoxes;
        private BarButtonItem buttonAddDescriptionText;
        private BarButtonItem buttonAddAdditionalText;
        private BarButtonItem buttonAddSeparator;
        private BarButtonItem buttonAddFileUpload;
        /// <summary>
        /// True only while an item is being moved, so the resulting index changes neither save nor
        /// rebuild the editor.
        /// </summary>
        private bool _ignoreSelectionChange;

        /// <summary>
        /// Disposing the container releases the popup menu and bar manager, which were created with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: values come from the resource file, and the add-element popup menu is
        /// the drop-down of buttonImportImage, with a true flag on a link starting a new menu
        /// group.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditUserControl));
            emailComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            subjectTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            subjectLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            emailLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            groupControl1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderColoredPanel();
            buttonImportImage = new SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton();
            popupMenu1 = new DevExpress.XtraBars.PopupMenu(components);
            buttonAddTextBoxSingleLine = new DevExpress.XtraBars.BarButtonItem();
            buttonAddTextBoxMultiLine = new DevExpress.XtraBars.BarButtonItem();
            buttonAddListBox = new DevExpress.XtraBars.BarButtonItem();
            buttonAddRadioButtons = new DevExpress.XtraBars.BarButtonItem();
            buttonAddCheckBoxes = new DevExpress.XtraBars.BarButtonItem();
            buttonAddDescriptionText = new DevExpress.XtraBars.BarButtonItem();
            buttonAddAdditionalText = new DevExpress.XtraBars.BarButtonItem();
            buttonAddSeparator = new DevExpress.XtraBars.BarButtonItem();
            buttonAddFileUpload = new DevExpress.XtraBars.BarButtonItem();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            buttonMoveDown = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            buttonMoveUp = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            buttonDelete = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            elementsListBox = new NorvoFen.Main.UI.PageItems.PageItemDataInputs.ExtendedListBox();
            noElementPlaceholderLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            lineUserControl1 = new SolsaRel.General.LineUserControl();
            labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            buttonFurtherOptions = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(emailComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(subjectTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(elementsListBox)).BeginInit();
            SuspendLayout();
            // 
            // emailComboBox
            // 
            resources.ApplyResources(emailComboBox, "emailComboBox");
            emailComboBox.Name = "emailComboBox";
            emailComboBox.Properties.AccessibleDescription = resources.GetString("emailComboBox.Properties.AccessibleDescription");
            emailComboBox.Properties.AccessibleName = resources.GetString("emailComboBox.Properties.AccessibleName");
            emailComboBox.Properties.Appearance.Font = (System.Drawing.Font)(resources.GetObject("emailComboBox.Properties.Appearance.Font"));
            emailComboBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("emailComboBox.Properties.Appearance.GradientMode"));
            emailComboBox.Properties.Appearance.Image = (System.Drawing.Image)(resources.GetObject("emailComboBox.Properties.Appearance.Image"));
            emailComboBox.Properties.Appearance.Options.UseFont = true;
            emailComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("emailComboBox.Properties.AutoHeight")));
            emailComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("emailComboBox.Properties.Buttons"))))});
            emailComboBox.Properties.DropDownRows = 20;
            emailComboBox.Properties.NullValuePrompt = resources.GetString("emailComboBox.Properties.NullValuePrompt");
            emailComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("emailComboBox.Properties.NullValuePromptShowForEmptyValue")));
            emailComboBox.SelectedIndexChanged += new System.EventHandler(emailComboBox_SelectedIndexChanged);
            emailComboBox.EditValueChanged += new System.EventHandler(emailComboBox_EditValueChanged);
            // 
            // subjectTextBox
            // 
            resources.ApplyResources(subjectTextBox, "subjectTextBox");
            this.subjectTextBox.Bold = false;
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Properties.AccessibleDescription = resources.GetString("subjectTextBox.Properties.AccessibleDescription");
            this.subjectTextBox.Properties.AccessibleName = resources.GetString("subjectTextBox.Properties.AccessibleName");
            this.subjectTextBox.Properties.Appearance.Font = (System.Drawing.Font)(resources.GetObject("subjectTextBox.Properties.Appearance.Font"));
            this.subjectTextBox.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("subjectTextBox.Properties.Appearance.GradientMode"));
            this.subjectTextBox.Properties.Appearance.Image = (System.Drawing.Image)(resources.GetObject("subjectTextBox.Properties.Appearance.Image"));
            this.subjectTextBox.Properties.Appearance.Options.UseFont = true;
            this.subjectTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("subjectTextBox.Properties.AutoHeight")));
            this.subjectTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("subjectTextBox.Properties.Mask.AutoComplete")));
            this.subjectTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("subjectTextBox.Properties.Mask.BeepOnError")));
            this.subjectTextBox.Properties.Mask.EditMask = resources.GetString("subjectTextBox.Properties.Mask.EditMask");
            this.subjectTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("subjectTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.subjectTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("subjectTextBox.Properties.Mask.MaskType")));
            this.subjectTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("subjectTextBox.Properties.Mask.PlaceHolder")));
            this.subjectTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("subjectTextBox.Properties.Mask.SaveLiteral")));
            this.subjectTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("subjectTextBox.Properties.Mask.ShowPlaceHolders")));
            this.subjectTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("subjectTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.subjectTextBox.Properties.NullValuePrompt = resources.GetString("subjectTextBox.Properties.NullValuePrompt");
            this.subjectTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("subjectTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.subjectTextBox.EditValueChanged += new System.EventHandler(subjectTextBox_EditValueChanged);
            // 
            // subjectLabel
            // 
            resources.ApplyResources(subjectLabel, "subjectLabel");
            this.subjectLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("subjectLabel.Appearance.DisabledImage")));
            this.subjectLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("subjectLabel.Appearance.Font")));
            this.subjectLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("subjectLabel.Appearance.GradientMode")));
            this.subjectLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("subjectLabel.Appearance.HoverImage")));
            this.subjectLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("subjectLabel.Appearance.Image")));
            this.subjectLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("subjectLabel.Appearance.PressedImage")));
            this.subjectLabel.Name = "subjectLabel";
            // 
            // emailLabel
            // 
            resources.ApplyResources(emailLabel, "emailLabel");
            this.emailLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("emailLabel.Appearance.DisabledImage")));
            this.emailLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("emailLabel.Appearance.Font")));
            this.emailLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("emailLabel.Appearance.GradientMode")));
            this.emailLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("emailLabel.Appearance.HoverImage")));
            this.emailLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("emailLabel.Appearance.Image")));
            this.emailLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("emailLabel.Appearance.PressedImage")));
            this.emailLabel.Name = "emailLabel";
            // 
            // groupControl1
            // 
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Controls.Add(buttonImportImage);
            groupControl1.Controls.Add(this.buttonMoveDown);
            groupControl1.Controls.Add(this.buttonMoveUp);
            groupControl1.Controls.Add(this.buttonDelete);
            groupControl1.Controls.Add(this.elementsListBox);
            groupControl1.Controls.Add(this.noElementPlaceholderLabel);
            groupControl1.Controls.Add(lineUserControl1);
            groupControl1.Controls.Add(this.emailLabel);
            groupControl1.Controls.Add(this.labelControl1);
            groupControl1.Controls.Add(this.subjectLabel);
            groupControl1.Controls.Add(this.buttonFurtherOptions);
            groupControl1.Controls.Add(this.subjectTextBox);
            groupControl1.Controls.Add(this.emailComboBox);
            groupControl1.Name = "groupControl1";
            // 
            // buttonImportImage
            // 
            resources.ApplyResources(buttonImportImage, "buttonImportImage");
            this.buttonImportImage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonImportImage.Appearance.Font")));
            this.buttonImportImage.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonImportImage.Appearance.GradientMode")));
            this.buttonImportImage.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportImage.Appearance.Image")));
            this.buttonImportImage.Appearance.Options.UseFont = true;
            this.buttonImportImage.DropDownControl = this.popupMenu1;
            this.buttonImportImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportImage.Image")));
            this.buttonImportImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonImportImage.Name = "buttonImportImage";
            this.buttonImportImage.ShowArrowButton = false;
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
            resources.ApplyResources(buttonAddTextBoxSingleLine, "buttonAddTextBoxSingleLine");
            this.buttonAddTextBoxSingleLine.Id = 13;
            this.buttonAddTextBoxSingleLine.Name = "buttonAddTextBoxSingleLine";
            this.buttonAddTextBoxSingleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonAddFieldTextBox_ItemClick);
            // 
            // buttonAddTextBoxMultiLine
            // 
            resources.ApplyResources(buttonAddTextBoxMultiLine, "buttonAddTextBoxMultiLine");
            this.buttonAddTextBoxMultiLine.Id = 14;
            this.buttonAddTextBoxMultiLine.Name = "buttonAddTextBoxMultiLine";
            this.buttonAddTextBoxMultiLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonAddFieldTextBoxMultiLine_ItemClick);
            // 
            // buttonAddListBox
            // 
            resources.ApplyResources(buttonAddListBox, "buttonAddListBox");
            this.buttonAddListBox.Id = 15;
            this.buttonAddListBox.Name = "buttonAddListBox";
            this.buttonAddListBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonAddFieldListBox_ItemClick);
            // 
            // buttonAddRadioButtons
            // 
            resources.ApplyResources(buttonAddRadioButtons, "buttonAddRadioButtons");
            this.buttonAddRadioButtons.Id = 16;
            this.buttonAddRadioButtons.Name = "buttonAddRadioButtons";
            this.buttonAddRadioButtons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonAddFieldRadioButtons_ItemClick);
            // 
            // buttonAddCheckBoxes
            // 
            resources.ApplyResources(buttonAddCheckBoxes, "buttonAddCheckBoxes");
            this.buttonAddCheckBoxes.Id = 17;
            this.buttonAddCheckBoxes.Name = "buttonAddCheckBoxes";
            this.buttonAddCheckBoxes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonAddFieldCheckBoxes_ItemClick);
            // 
            // buttonAddDescriptionText
            // 
            resources.ApplyResources(buttonAddDescriptionText, "buttonAddDescriptionText");
            this.buttonAddDescriptionText.Id = 18;
            this.buttonAddDescriptionText.Name = "buttonAddDescriptionText";
            this.buttonAddDescriptionText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonAddFieldDescriptionText_ItemClick);
            // 
            // buttonAddAdditionalText
            // 
            resources.ApplyResources(buttonAddAdditionalText, "buttonAddAdditionalText");
            this.buttonAddAdditionalText.Id = 19;
            this.buttonAddAdditionalText.Name = "buttonAddAdditionalText";
            this.buttonAddAdditionalText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonAddFieldAdditionalText_ItemClick);
            // 
            // buttonAddSeparator
            // 
            resources.ApplyResources(buttonAddSeparator, "buttonAddSeparator");
            this.buttonAddSeparator.Id = 20;
            this.buttonAddSeparator.Name = "buttonAddSeparator";
            this.buttonAddSeparator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonAddFieldSeparator_ItemClick);
            // 
            // buttonAddFileUpload
            // 
            resources.ApplyResources(buttonAddFileUpload, "buttonAddFileUpload");
            this.buttonAddFileUpload.Id = 21;
            this.buttonAddFileUpload.Name = "buttonAddFileUpload";
            this.buttonAddFileUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonAddFieldFileUpload_ItemClick);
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
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveDown.Appearance.Font")));
            this.buttonMoveDown.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveDown.Appearance.GradientMode")));
            this.buttonMoveDown.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Appearance.Image")));
            this.buttonMoveDown.Appearance.Options.UseFont = true;
            this.buttonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Image")));
            this.buttonMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.WantDrawFocusRectangle = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveItemDown_ItemClick);
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveUp.Appearance.Font")));
            this.buttonMoveUp.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveUp.Appearance.GradientMode")));
            this.buttonMoveUp.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Appearance.Image")));
            this.buttonMoveUp.Appearance.Options.UseFont = true;
            this.buttonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Image")));
            this.buttonMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.WantDrawFocusRectangle = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveItemUp_ItemClick);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDelete.Appearance.Font")));
            this.buttonDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonDelete.Appearance.GradientMode")));
            this.buttonDelete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Appearance.Image")));
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDeleteItem_ItemClick);
            // 
            // elementsListBox
            // 
            resources.ApplyResources(this.elementsListBox, "elementsListBox");
            this.elementsListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("elementsListBox.Appearance.Font")));
            this.elementsListBox.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsListBox.Appearance.GradientMode")));
            this.elementsListBox.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("elementsListBox.Appearance.Image")));
            this.elementsListBox.Appearance.Options.UseFont = true;
            this.elementsListBox.Appearance.Options.UseTextOptions = true;
            this.elementsListBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.elementsListBox.Name = "elementsListBox";
            this.elementsListBox.SelectedIndexChanged += new System.EventHandler(this.elementsListBox_SelectedIndexChanged);
            // 
            // noElementPlaceholderLabel
            // 
            resources.ApplyResources(this.noElementPlaceholderLabel, "noElementPlaceholderLabel");
            this.noElementPlaceholderLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("noElementPlaceholderLabel.Appearance.DisabledImage")));
            this.noElementPlaceholderLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("noElementPlaceholderLabel.Appearance.Font")));
            this.noElementPlaceholderLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("noElementPlaceholderLabel.Appearance.GradientMode")));
            this.noElementPlaceholderLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("noElementPlaceholderLabel.Appearance.HoverImage")));
            this.noElementPlaceholderLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("noElementPlaceholderLabel.Appearance.Image")));
            this.noElementPlaceholderLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("noElementPlaceholderLabel.Appearance.PressedImage")));
            this.noElementPlaceholderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.noElementPlaceholderLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.noElementPlaceholderLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.noElementPlaceholderLabel.Name = "noElementPlaceholderLabel";
            // 
            // lineUserControl1
            // 
            resources.ApplyResources(lineUserControl1, "lineUserControl1");
            lineUserControl1.Name = "lineUserControl1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Name = "labelControl1";
            // 
            // buttonFurtherOptions
            // 
            resources.ApplyResources(this.buttonFurtherOptions, "buttonFurtherOptions");
            this.buttonFurtherOptions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFurtherOptions.Appearance.Font")));
            this.buttonFurtherOptions.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonFurtherOptions.Appearance.GradientMode")));
            this.buttonFurtherOptions.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonFurtherOptions.Appearance.Image")));
            this.buttonFurtherOptions.Appearance.Options.UseFont = true;
            this.buttonFurtherOptions.Name = "buttonFurtherOptions";
            this.buttonFurtherOptions.WantDrawFocusRectangle = true;
            this.buttonFurtherOptions.Click += new System.EventHandler(this.buttonFurtherOptions_Click);
            // 
            // FormEditUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("FormEditUserControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("FormEditUserControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("FormEditUserControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormEditUserControl";
            ((System.ComponentModel.ISupportInitialize)(emailComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(subjectTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(elementsListBox)).EndInit();
            ResumeLayout(false);
        }

        public FormEditUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no editor yet there is nothing to check; otherwise only the currently shown element
        /// is validated.
        /// </summary>
        public bool IsValidToStore() 
            => _elementEditControl == null || ((Elements.IFormElementControl)_elementEditControl).IsValidToStore();
        /// <summary>
        /// Backing delegate for NeedUpdatUI.
        /// </summary>
        private EventHandler _needUpdateUI;

        /// <summary>
        /// Lock-free add and remove: each reads the delegate, builds the combined or reduced one
        /// and swaps it in only if no other thread changed the field meanwhile.
        /// </summary>
        public event EventHandler NeedUpdatUI
        {
            add
            {
                EventHandler exchangedValue;
                EventHandler currentValue = _needUpdateUI;
                do
                {
                    exchangedValue = currentValue;
                    EventHandler newValue =
                (EventHandler)System.Delegate.Combine(exchangedValue, value);
                    // CompareExchange returns the value it found; if that is not the one the new
                    // delegate was built from, the loop rebuilds from the fresh value.
                    currentValue = System.Threading.Interlocked.CompareExchange
                    <EventHandler>(ref _needUpdateUI, newValue, exchangedValue);
                } while ((object)currentValue != (object)exchangedValue);
            }
            remove
            {
                EventHandler exchangedValue;
                EventHandler currentValue = _needUpdateUI;
                do
                {
                    exchangedValue = currentValue;
                    EventHandler newValue =
                (EventHandler)System.Delegate.Remove(exchangedValue, value);
                    currentValue = System.Threading.Interlocked.CompareExchange
                    <EventHandler>(ref _needUpdateUI, newValue, exchangedValue);
                } while ((object)currentValue != (object)exchangedValue);
            }
        }

        /// <summary>
        /// Copying to a local keeps a concurrent unsubscribe from nulling the delegate between the
        /// check and the call; the control then refreshes its own UI as well.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            var evt = _needUpdateUI;
            if (evt != null)
            {
                evt(this, EventArgs.Empty);
            }
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Nothing runs in the designer or while the application exits. For example, with 3 items
        /// and index 2 selected, delete and up are enabled, and down is not, because 2 is not below
        /// 2.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode && !MainHost.Current.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                    buttonDelete.Enabled = elementsListBox.SelectedItem != null;
                    buttonMoveUp.Enabled = elementsListBox.SelectedItem != null && elementsListBox.SelectedIndex > 0;
                    buttonMoveDown.Enabled = elementsListBox.SelectedItem != null && elementsListBox.SelectedIndex < (elementsListBox.Items.Count - 1);
                    var formElement = elementsListBox.SelectedItem as ElementWrapper;
                    if (formElement != null)
                    {
                        // Re-assigns the selected wrapper at its own index in the list.
                        elementsListBox.SetItemValue(formElement, elementsListBox.SelectedIndex);
                    }
                }
            }
        }

        /// <summary>
        /// _form must be set before fillElementList reads its elements; setting the two Text values
        /// raises EditValueChanged, which writes the same values back to the form.
        /// </summary>
        public void Initialize(WebFormAsset form)
        {
            _form = form;
            fillElementList();
            fillOtherLists();
            emailComboBox.Text = form.EMailAddress;
            subjectTextBox.Text = form.EMailSubject;
        }

        /// <summary>
        /// The suggestions are the distinct addresses already entered in the project's forms; a
        /// null result leaves the list empty.
        /// </summary>
        private void fillOtherLists()
        {
            emailComboBox.Properties.Items.Clear();
            IEnumerable<string> emailAddresses =
                                 MainHost.Current.WebProject.AssetManager.GetDistinctEnteredFormEMailAddresses();
            if (emailAddresses != null)
            {
                foreach (string emailAddress in emailAddresses)
                {
                    emailComboBox.Properties.Items.Add(emailAddress);
                }
            }
        }

        /// <summary>
        /// Every element gets a wrapper; null Elements gives an empty list, and the selection is
        /// cleared so no editor shows until the user picks one.
        /// </summary>
        private void fillElementList()
        {
            elementsListBox.Items.Clear();
            IEnumerable<WebFormAssetElement> elements = _form.Elements;
            if (elements != null)
            {
                foreach (WebFormAssetElement element in elements)
                {
                    elementsListBox.Items.Add(new ElementWrapper(element));
                }
            }

            elementsListBox.ClearSelection();
        }

        /// <summary>
        /// Skipped during moves; otherwise the editor still holds the previous element, so it is
        /// saved before the editor is bound to the new selection.
        /// </summary>
        private void elementsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (! _ignoreSelectionChange)
            {
            	if (_previousFormElement != null)
                {
                    saveFormElement(_previousFormElement);
                }

                // Becomes null when the selection is cleared, so the next change saves nothing.
                _previousFormElement = elementsListBox.SelectedItem as ElementWrapper;
                checkShowHideDetails();
                notifyNeedUpdateUI();
            }
        }

    	/// <summary>
    	/// The element whose values the editor currently shows.
    	/// </summary>
    	private ElementWrapper _previousFormElement;

        /// <summary>
        /// Precondition: _elementEditControl exists and shows formElement. Its control values are
        /// copied into the element, which is then stored.
        /// </summary>
        private void saveFormElement(ElementWrapper formElement)
        {
            ((IFormElementControl)_elementEditControl).FillControlsToItem();
            formElement.Element.Store(OutputInformation.All);
        }

        /// <summary>
        /// Shows the placeholder when nothing is selected; otherwise it makes sure a fitting editor
        /// exists and loads the selected element into it.
        /// </summary>
        private void checkShowHideDetails()
        {
            if (elementsListBox.SelectedItem == null)
            {
                noElementPlaceholderLabel.Visible = true;
                if (_elementEditControl != null)
                {
                    _elementEditControl.Visible = false;
                }
            }
            else
            {
                noElementPlaceholderLabel.Visible = false;
                // A new editor is needed when the type or the multi-line flag differs; for
                // example, going from a single-line to a multi-line text box keeps Field_TextBox
                // but still swaps the control.
                if (_elementEditControl == null ||
                	((IFormElementControl)_elementEditControl).Element.ElementType !=
                	((ElementWrapper)elementsListBox.SelectedItem).Element.ElementType ||
                	((IFormElementControl)_elementEditControl).Element.IsMultiLine !=
                	((ElementWrapper)elementsListBox.SelectedItem).Element.IsMultiLine)
                {
                    // clear old
                    Control oldControl = _elementEditControl;

                    // create new
                    _elementEditControl = createElement();
                    // The new editor takes the placeholder's tab order, position, anchor and size,
                    // so it fills exactly the placeholder's area.
                    _elementEditControl.TabIndex = noElementPlaceholderLabel.TabIndex;
                    _elementEditControl.Left = noElementPlaceholderLabel.Left;
                    _elementEditControl.Top = noElementPlaceholderLabel.Top;
                    _elementEditControl.Anchor = noElementPlaceholderLabel.Anchor;
                    _elementEditControl.Width = noElementPlaceholderLabel.Width;
                    _elementEditControl.Height = noElementPlaceholderLabel.Height;
                    // The new control is added before the old one is removed.
                    noElementPlaceholderLabel.Parent.Controls.Add(_elementEditControl);

                    // delete old
                    if (oldControl != null)
                    {
                        // Disposing the old editor also drops its NeedUpdatUI subscription along
                        // with the control.
                        noElementPlaceholderLabel.Parent.Controls.Remove(oldControl);
                        oldControl.Dispose();
                    }

                    ((IFormElementControl)_elementEditControl).NeedUpdatUI += (a, b) => notifyNeedUpdateUI();
                }

                // Initialize runs on each selection, even when the editor is reused.
                _elementEditControl.Visible = true;
                ((IFormElementControl)_elementEditControl).Initialize(((ElementWrapper)elementsListBox.SelectedItem).Element);
            }
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Maps the selected element's type to its editor; text boxes split on IsMultiLine, and any
        /// other type throws ArgumentOutOfRangeException out of the selection handler.
        /// </summary>
        private Control createElement()
        {
            var control = ((ElementWrapper)elementsListBox.SelectedItem).Element;
            switch (control.ElementType)
            {
                case FormAssetElementType.Field_TextBox:
                    if (! control.IsMultiLine)
                    {
                        return new FormElementEditTextSingleLineUserControl();
                    }
                    return new FormElementEditTextMultiLineUserControl();
                case FormAssetElementType.Field_List:
                    return new FormElementEditListUserControl();
                case FormAssetElementType.Field_Radio:
                    return new FormElementEditRadioButtonUserControl();
                case FormAssetElementType.Field_Check:
                    return new FormElementEditCheckBoxUserControl();
                case FormAssetElementType.Hidden:
                    return new FormElementEditHiddenUserControl();
                case FormAssetElementType.Text:
                    return new FormElementEditDescriptionUserControl();
                case FormAssetElementType.Separator:
                    return new FormElementEditSeparatorUserControl();
                case FormAssetElementType.Field_FileUpload:
                    return new FormElementEditFileUploadUserControl();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The options dialog is modal for this form and is disposed when it closes.
        /// </summary>
        private void buttonFurtherOptions_Click(object sender, EventArgs e)
        {
            using (var form = new FurtherFormOptionsForm())
            {
                form.Initialize(_form);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Picking a list entry and typing (EditValueChanged) both write the combo text to the
        /// form.
        /// </summary>
        private void emailComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _form.EMailAddress = emailComboBox.Text;
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Each edit of the subject goes to the form at once.
        /// </summary>
        private void subjectTextBox_EditValueChanged(object sender, EventArgs e)
        {
            _form.EMailSubject = subjectTextBox.Text;
            notifyNeedUpdateUI();
        }

        private void buttonAddFieldTextBox_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Field_TextBox, false);
        }

        /// <summary>
        /// Same element type as the single-line text box, with IsMultiLine set.
        /// </summary>
        private void buttonAddFieldTextBoxMultiLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Field_TextBox, true);
        }

        private void buttonAddFieldListBox_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Field_List, false);
        }

        private void buttonAddFieldRadioButtons_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Field_Radio, false);
        }

        private void buttonAddFieldCheckBoxes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Field_Check, false);
        }

        private void buttonAddFieldDescriptionText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Text, false);
        }

        /// <summary>
        /// The additional text menu entry creates a Hidden element.
        /// </summary>
        private void buttonAddFieldAdditionalText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Hidden, false);
        }

        private void buttonAddFieldSeparator_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Separator, false);
        }

        private void buttonAddFieldFileUpload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addNewElement(FormAssetElementType.Field_FileUpload, false);
        }

        /// <summary>
        /// The element is appended at the end: with 3 items its OrderPosition is 3. It is stored
        /// before it is listed, and selecting it raises SelectedIndexChanged, which saves the
        /// previous element and opens the new one's editor.
        /// </summary>
        private void addNewElement(FormAssetElementType type, bool multiLine)
        {
            var element = new WebFormAssetElement(_form) {ElementType = type, IsMultiLine = multiLine};
            switch (type)
            {
                case FormAssetElementType.Separator:
                    // Separators get a line of dashes and description texts get a default name,
                    // while other types keep an empty name and are listed through the
                    // ElementWrapper_EmptyName format.
                    element.Name = "——————————————";
                    break;
                case FormAssetElementType.Text:
                    element.Name = Resources.Str_UIAssets_DescriptionText;
                    break;
            }

            element.OrderPosition = elementsListBox.Items.Count;
            element.Store(OutputInformation.All);
            elementsListBox.SelectedIndex = elementsListBox.Items.Add(new ElementWrapper(element));
        }

        /// <summary>
        /// The second button, No, is the default in the confirmation.
        /// </summary>
        private void buttonDeleteItem_ItemClick(object sender, EventArgs e)
        {
            if (MainHost.Current.MessageBoxShow(this, Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedField,
                    NorvoFen.RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                DialogResult.Yes)
            {
                // A selection exists here because the delete button is enabled only with one.
                var element = (ElementWrapper) elementsListBox.SelectedItem;
                element.Element.Delete(OutputInformation.All);
                // Cleared so the deleted element is not saved again when the rebuilt list changes
                // the selection.
                _previousFormElement = null;
                fillElementList();
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// The flag keeps the editor bound to the same element during the move. Positions are set
        /// before the move and stored again after it; for example, index 2 becomes 1 and the
        /// selection follows. The button is disabled at index 0.
        /// </summary>
        private void buttonMoveItemUp_ItemClick(object sender, EventArgs e)
        {
            _ignoreSelectionChange = true;
            elementsListBox.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, AsynchronousMode.Synchronously);
            elementsListBox.MoveItemUpByOne(elementsListBox.SelectedIndex);
            elementsListBox.SelectedIndex -= 1;
            elementsListBox.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, AsynchronousMode.Synchronously);
            PerformUpdateUI(null);
            _ignoreSelectionChange = false;
        }

        /// <summary>
        /// Beyond the base work, the selected element's editor values are saved and stored.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            var formElement = elementsListBox.SelectedItem as ElementWrapper;
            if (formElement != null)
            {
                saveFormElement(formElement);
            }
        }


        /// <summary>
        /// Mirror of moving up; the button is disabled on the last item, so the index never passes
        /// the end.
        /// </summary>
        private void buttonMoveItemDown_ItemClick(object sender, EventArgs e)
        {
            _ignoreSelectionChange = true;
            elementsListBox.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, AsynchronousMode.Synchronously);
            elementsListBox.MoveItemDownByOne(elementsListBox.SelectedIndex);
            elementsListBox.SelectedIndex += 1;
            elementsListBox.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, AsynchronousMode.Synchronously);
            PerformUpdateUI(null);
            _ignoreSelectionChange = false;
        }

        /// <summary>
        /// Same write as the selection handler, so typed addresses reach the form too.
        /// </summary>
        private void emailComboBox_EditValueChanged(object sender, EventArgs e)
        {
            _form.EMailAddress = emailComboBox.Text;
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// List item around one element: ToString gives its row text, and IOrderPosition lets the
        /// list box read, write and store order positions on the element.
        /// </summary>
        private class ElementWrapper : IOrderPosition
        {
            public ElementWrapper(WebFormAssetElement element)
            {
                Element = element;
            }

            public override string ToString()
            {
                // With no element the row shows the empty text; with an unnamed element it shows
                // the element type's enum description.
                if (Element == null)
                {
                    return Resources.ElementWrapper_Empty;
                }
                if (string.IsNullOrEmpty(Element.Name))
                {
                    return string.Format(Resources.ElementWrapper_EmptyName, StringHelper.GetEnumDescription(Element.ElementType));
                }
                return Element.Name;
            }

            public WebFormAssetElement Element { get; private set; }
            /// <summary>
            /// Order reads and writes go straight to the element.
            /// </summary>
            int IOrderPosition.OrderPosition
            {
                get => Element.OrderPosition;
                set => Element.OrderPosition = value;
            }

            /// <summary>
            /// Storing is delegated to the element with all arguments unchanged.
            /// </summary>
            void IOrderPosition.StoreOrderPosition(object threadPoolManager, object postExecuteCallback, AsynchronousMode asynchronousMode,
                                                   object userValue)
            {
                Element.StoreOrderPosition(threadPoolManager, postExecuteCallback, asynchronousMode, userValue);
            }
        }

        /// <summary>
        /// Focus moves to the subject box and Select activates it.
        /// </summary>
        public void SetFocusToSubject()
        {
            subjectTextBox.Focus();
            subjectTextBox.Select();
        }
    }
}

#pragma warning restore 1591
