/*
 * Edits a WebDatabase page item: its name and the entries it holds. Setting PageItem loads the
 * database style into _databaseStyle, so PageItem must be assigned before InitiallyFillLists
 * builds the columns and chooses between user-defined custom order and automatic sorting. Each
 * list row's Tag holds its WebDatabaseItem. New and copied entries are stored at once; edited ones
 * are only marked dirty and are stored by Commit when the name is written back or the grid is
 * reloaded. The form is also the IPersistentPairStorage for the list's sort state, and it keeps
 * that state in the page item's DynamicSettings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Tools.Storage;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Sorting;
using Ralvenor.EnterpriseLibrary.Windows;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.PageItems.Helper;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeGui.Controls;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base.RecordCollection;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.Custom;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using SolsaRel.Skinning;
using SolsaRel.General.UIUpdating;
namespace NorvoFen.Main.UI.PageItems.Databases
{
    /// <summary>
    /// database edit form.
    /// </summary>
    public class DatabaseEditForm : PageItemEditFormBase, IPersistentPairStorage
    {
        /// <summary>
        /// Orders list rows by the WebDatabaseItem in each row's Tag. It is used by Sort only when
        /// the style's sort type is not custom, and the casts require every row's Tag to be a
        /// WebDatabaseItem.
        /// </summary>
        private class ItemSorter : IComparer
        {
            /// <summary>
            /// compares two list view items
            /// </summary>
            public int Compare(object x, object y)
            {
                // An item that is not a ListViewItem, or a Tag that is not a WebDatabaseItem,
                // throws an InvalidCastException here.
                ListViewItem lx = (ListViewItem)x;
                ListViewItem ly = (ListViewItem)y;
                WebDatabaseItem wx = (WebDatabaseItem)lx.Tag;
                WebDatabaseItem wy = (WebDatabaseItem)ly.Tag;
                // The order comes entirely from WebDatabaseItem.CompareTo, so this sorter adds no
                // rule of its own.
                return wx.CompareTo(wy);
            }
        }

        /// <summary>
        /// private members
        /// </summary>

        private WebDatabaseStyle _databaseStyle = default(WebDatabaseStyle);
        /// <summary>
        /// Set after the first reloadGrid run. From then on a non-forced reload is skipped, and a
        /// forced reload commits dirty rows and reloads the items from the page item before it
        /// rebuilds the list.
        /// </summary>
        private bool _wasCalled = false;

        /// <summary>
        /// component designer
        /// </summary>
        private System.ComponentModel.IContainer components;

        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonPreview;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit nameTextBox;
        /// <summary>
        /// Shows one row per database entry, with one column per field that is not GUI-only. Each
        /// column's Tag holds that field's position in the style's full field list.
        /// </summary>
        private NorvoFen.RuntimeGui.ExtendedControls.DragAndDropListView elementsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonMoveElementDown;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonMoveElementUp;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCopyElement;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDeleteElement;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNewElement;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonEditElement;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonImport;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit buttonFullDialog;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel myThinBorderPanel1;

        /// <summary>
        /// releases ressources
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
        /// needed method for designer support - 
        /// do not change with code editor!
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseEditForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.myThinBorderPanel1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            this.elementsListView = new NorvoFen.RuntimeGui.ExtendedControls.DragAndDropListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.buttonImport = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonMoveElementDown = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonMoveElementUp = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCopyElement = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonDeleteElement = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonNewElement = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonEditElement = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonPreview = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonFullDialog = new SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).BeginInit();
            this.myThinBorderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.myThinBorderPanel1);
            this.panelControl1.Controls.Add(this.nameTextBox);
            this.panelControl1.Controls.Add(this.buttonImport);
            this.panelControl1.Controls.Add(this.buttonMoveElementDown);
            this.panelControl1.Controls.Add(this.buttonMoveElementUp);
            this.panelControl1.Controls.Add(this.buttonCopyElement);
            this.panelControl1.Controls.Add(this.buttonDeleteElement);
            this.panelControl1.Controls.Add(this.buttonNewElement);
            this.panelControl1.Controls.Add(this.buttonEditElement);
            this.panelControl1.Name = "panelControl1";
            // 
            // myThinBorderPanel1
            // 
            resources.ApplyResources(this.myThinBorderPanel1, "myThinBorderPanel1");
            this.myThinBorderPanel1.Controls.Add(this.elementsListView);
            this.myThinBorderPanel1.Name = "myThinBorderPanel1";
            // 
            // elementsListView
            // 
            resources.ApplyResources(this.elementsListView, "elementsListView");
            this.elementsListView.AllowReorder = false;
            this.elementsListView.AutoCheckSelected = true;
            this.elementsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.elementsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.elementsListView.ColumnTypes = null;
            this.elementsListView.FullRowSelect = true;
            this.elementsListView.HideSelection = false;
            this.elementsListView.LineColor = System.Drawing.Color.DarkGreen;
            this.elementsListView.Name = "elementsListView";
            this.elementsListView.UseCompatibleStateImageBehavior = false;
            this.elementsListView.UseTriStateCheckBoxes = false;
            this.elementsListView.View = System.Windows.Forms.View.Details;
            this.elementsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.elementsListView_ColumnClick);
            this.elementsListView.SelectedIndexChanged += new System.EventHandler(this.elementsListView_SelectedIndexChanged);
            this.elementsListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.elementsListView_DragDrop);
            this.elementsListView.DoubleClick += new System.EventHandler(this.elementsListView_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Bold = false;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.AccessibleDescription = resources.GetString("nameTextBox.Properties.AccessibleDescription");
            this.nameTextBox.Properties.AccessibleName = resources.GetString("nameTextBox.Properties.AccessibleName");
            this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
            this.nameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("nameTextBox.Properties.Appearance.GradientMode")));
            this.nameTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("nameTextBox.Properties.Appearance.Image")));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("nameTextBox.Properties.AutoHeight")));
            this.nameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("nameTextBox.Properties.Mask.AutoComplete")));
            this.nameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.BeepOnError")));
            this.nameTextBox.Properties.Mask.EditMask = resources.GetString("nameTextBox.Properties.Mask.EditMask");
            this.nameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.nameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("nameTextBox.Properties.Mask.MaskType")));
            this.nameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("nameTextBox.Properties.Mask.PlaceHolder")));
            this.nameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.SaveLiteral")));
            this.nameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.nameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
            this.nameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonImport.Appearance.Font")));
            this.buttonImport.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonImport.Appearance.GradientMode")));
            this.buttonImport.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonImport.Appearance.Image")));
            this.buttonImport.Appearance.Options.UseFont = true;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.WantDrawFocusRectangle = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonMoveElementDown
            // 
            resources.ApplyResources(this.buttonMoveElementDown, "buttonMoveElementDown");
            this.buttonMoveElementDown.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveElementDown.Appearance.Font")));
            this.buttonMoveElementDown.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveElementDown.Appearance.GradientMode")));
            this.buttonMoveElementDown.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveElementDown.Appearance.Image")));
            this.buttonMoveElementDown.Appearance.Options.UseFont = true;
            this.buttonMoveElementDown.Name = "buttonMoveElementDown";
            this.buttonMoveElementDown.WantDrawFocusRectangle = true;
            this.buttonMoveElementDown.Click += new System.EventHandler(this.buttonMoveElementDown_Click);
            // 
            // buttonMoveElementUp
            // 
            resources.ApplyResources(this.buttonMoveElementUp, "buttonMoveElementUp");
            this.buttonMoveElementUp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveElementUp.Appearance.Font")));
            this.buttonMoveElementUp.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveElementUp.Appearance.GradientMode")));
            this.buttonMoveElementUp.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveElementUp.Appearance.Image")));
            this.buttonMoveElementUp.Appearance.Options.UseFont = true;
            this.buttonMoveElementUp.Name = "buttonMoveElementUp";
            this.buttonMoveElementUp.WantDrawFocusRectangle = true;
            this.buttonMoveElementUp.Click += new System.EventHandler(this.buttonMoveElementUp_Click);
            // 
            // buttonCopyElement
            // 
            resources.ApplyResources(this.buttonCopyElement, "buttonCopyElement");
            this.buttonCopyElement.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCopyElement.Appearance.Font")));
            this.buttonCopyElement.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCopyElement.Appearance.GradientMode")));
            this.buttonCopyElement.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyElement.Appearance.Image")));
            this.buttonCopyElement.Appearance.Options.UseFont = true;
            this.buttonCopyElement.Name = "buttonCopyElement";
            this.buttonCopyElement.WantDrawFocusRectangle = true;
            this.buttonCopyElement.Click += new System.EventHandler(this.buttonCopyElement_Click);
            // 
            // buttonDeleteElement
            // 
            resources.ApplyResources(this.buttonDeleteElement, "buttonDeleteElement");
            this.buttonDeleteElement.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDeleteElement.Appearance.Font")));
            this.buttonDeleteElement.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonDeleteElement.Appearance.GradientMode")));
            this.buttonDeleteElement.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteElement.Appearance.Image")));
            this.buttonDeleteElement.Appearance.Options.UseFont = true;
            this.buttonDeleteElement.Name = "buttonDeleteElement";
            this.buttonDeleteElement.WantDrawFocusRectangle = true;
            this.buttonDeleteElement.Click += new System.EventHandler(this.buttonDeleteElement_Click);
            // 
            // buttonNewElement
            // 
            resources.ApplyResources(this.buttonNewElement, "buttonNewElement");
            this.buttonNewElement.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNewElement.Appearance.Font")));
            this.buttonNewElement.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNewElement.Appearance.GradientMode")));
            this.buttonNewElement.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNewElement.Appearance.Image")));
            this.buttonNewElement.Appearance.Options.UseFont = true;
            this.buttonNewElement.Name = "buttonNewElement";
            this.buttonNewElement.WantDrawFocusRectangle = true;
            this.buttonNewElement.Click += new System.EventHandler(this.buttonNewElement_Click);
            // 
            // buttonEditElement
            // 
            resources.ApplyResources(this.buttonEditElement, "buttonEditElement");
            this.buttonEditElement.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEditElement.Appearance.Font")));
            this.buttonEditElement.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonEditElement.Appearance.GradientMode")));
            this.buttonEditElement.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditElement.Appearance.Image")));
            this.buttonEditElement.Appearance.Options.UseFont = true;
            this.buttonEditElement.Name = "buttonEditElement";
            this.buttonEditElement.WantDrawFocusRectangle = true;
            this.buttonEditElement.Click += new System.EventHandler(this.buttonEditElement_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonPreview.Appearance.Font")));
            this.buttonPreview.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonPreview.Appearance.GradientMode")));
            this.buttonPreview.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonPreview.Appearance.Image")));
            this.buttonPreview.Appearance.Options.UseFont = true;
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.WantDrawFocusRectangle = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonFullDialog);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonPreview);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonFullDialog
            // 
            this.buttonFullDialog.AllowAutoWidth = true;
            resources.ApplyResources(this.buttonFullDialog, "buttonFullDialog");
            this.buttonFullDialog.CausesValidation = false;
            this.buttonFullDialog.Name = "buttonFullDialog";
            this.buttonFullDialog.Properties.AccessibleDescription = resources.GetString("buttonFullDialog.Properties.AccessibleDescription");
            this.buttonFullDialog.Properties.AccessibleName = resources.GetString("buttonFullDialog.Properties.AccessibleName");
            this.buttonFullDialog.Properties.AllowFocused = false;
            this.buttonFullDialog.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.BackColor")));
            this.buttonFullDialog.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFullDialog.Properties.Appearance.Font")));
            this.buttonFullDialog.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.ForeColor")));
            this.buttonFullDialog.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonFullDialog.Properties.Appearance.GradientMode")));
            this.buttonFullDialog.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonFullDialog.Properties.Appearance.Image")));
            this.buttonFullDialog.Properties.Appearance.Options.UseBackColor = true;
            this.buttonFullDialog.Properties.Appearance.Options.UseFont = true;
            this.buttonFullDialog.Properties.Appearance.Options.UseForeColor = true;
            this.buttonFullDialog.Properties.AutoHeight = ((bool)(resources.GetObject("buttonFullDialog.Properties.AutoHeight")));
            this.buttonFullDialog.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonFullDialog.Properties.Caption = resources.GetString("buttonFullDialog.Properties.Caption");
            this.buttonFullDialog.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonFullDialog.Properties.Mask.AutoComplete")));
            this.buttonFullDialog.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.BeepOnError")));
            this.buttonFullDialog.Properties.Mask.EditMask = resources.GetString("buttonFullDialog.Properties.Mask.EditMask");
            this.buttonFullDialog.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.IgnoreMaskBlank")));
            this.buttonFullDialog.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonFullDialog.Properties.Mask.MaskType")));
            this.buttonFullDialog.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonFullDialog.Properties.Mask.PlaceHolder")));
            this.buttonFullDialog.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.SaveLiteral")));
            this.buttonFullDialog.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.ShowPlaceHolders")));
            this.buttonFullDialog.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonFullDialog.Properties.NullValuePrompt = resources.GetString("buttonFullDialog.Properties.NullValuePrompt");
            this.buttonFullDialog.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonFullDialog.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonFullDialog.Properties.ReadOnly = true;
            this.buttonFullDialog.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonFullDialog_OpenLink);
            // 
            // DatabaseEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("DatabaseEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("DatabaseEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("DatabaseEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseEditForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseEditForm_FormClosing);
            this.Load += new System.EventHandler(this.DatabaseEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).EndInit();
            this.myThinBorderPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public DatabaseEditForm()
            : base()
        {
            InitializeComponent();
            // The hookups below run only at runtime, so the designer never touches MainHost or the
            // page item.
            if (this.DesignMode == false)
            {
                // event handler
                this.elementsListView.AutoRestoreState = false;
                // Automatic sorting and automatic restoring are off. Sorting is done explicitly by
                // Sort, and the saved sort state is restored only in InitiallyFillLists, and only
                // when the sort type is not custom.
                this.elementsListView.AutoSorting = false;
                // Both handlers hand this form to the list as its storage, so the sort state is
                // kept in the page item's DynamicSettings rather than in a general settings store.
                this.elementsListView.PersistingSortState += new NorvoFen.RuntimeGui.ExtendedControls.DragAndDropListView.PersistingSortStateEventHandler(this.elementsListView_PersistingSortState);
                this.elementsListView.RestoringSortState += new NorvoFen.RuntimeGui.ExtendedControls.DragAndDropListView.RestoringSortStateEventHandler(this.elementsListView_RestoringSortState);

                // skinning
                this.buttonFullDialog.ForeColor = SkinHelper.FormElementTextColor;
                this.elementsListView.ForeColor = SkinHelper.FormElementTextColor;
                this.nameTextBox.Font = SkinHelper.StandardFontBold;
            }
        }

        /// <summary>
        /// fill controls to webpage item
        /// </summary>
        protected override void FillControlsToItem()
        {
            // The name is written back first. Commit then stores every row still marked Dirty,
            // which is how edits made through the Edit button reach storage.
            base.FillControlsToItem();

            // name
            PageItem.Name = nameTextBox.Text;
            Commit();
        }

        /// <summary>
        /// this handles updating of ui elements
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Returns early in the designer, during application shutdown, or when the controller
            // skips this update, so none of the controls below are touched at those times.
            if ((this.DesignMode == true) 
                || (MainHost.Current.IsExiting == true)
                || (UuiController.ShouldProcess(information) == false))
            {
                return;
            }

            base.DoUpdateUI(information);

            // local variables
            bool isItemSelected = (this.elementsListView.SelectedItems.Count > 0);
            // "Main item selected" means exactly one row is selected. Edit, Copy and the move
            // buttons need a single row, while Delete accepts any number of rows.
            bool isMainItemSelected = (isItemSelected && (this.elementsListView.SelectedItems.Count == 1));

            // enabled property
            this.buttonEditElement.Enabled = isMainItemSelected;
            this.buttonDeleteElement.Enabled = isItemSelected;
            this.buttonCopyElement.Enabled = isMainItemSelected;
            // Because of short-circuit evaluation, SelectedIndices[0] is read only when exactly
            // one row is selected, so an empty selection cannot throw here.
            this.buttonMoveElementUp.Enabled =
                isMainItemSelected
                && (this.elementsListView.SelectedIndices[0] > 0); // not the top element
            // For example, with 5 rows and row 4 selected, 4 < 4 is false, so the bottom row
            // cannot move down.
            this.buttonMoveElementDown.Enabled =
                isMainItemSelected
                && (this.elementsListView.SelectedIndices[0] < (this.elementsListView.Items.Count - 1)); // not the bottom element


            // The preview button is hidden again on every UI update, whatever the base class sets.
            this.buttonPreview.Visible = false; // always invisible
        }

        /// <summary>
        /// initially fills lists
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // columns
            this.elementsListView.Columns.Clear();
            // With no field definitions the list gets no columns, and UpdateDatabaseItemInList
            // then has nothing to format.
            if (_databaseStyle.FieldDefinitions != null)
            {
                List<Type> columnTypes = new List<Type>();
                
                // temp counts every field definition, including skipped ones, so each column's Tag
                // is the field's position in the full list. Example: for fields A, B (GUI-only)
                // and C, the columns are A with Tag 0 and C with Tag 2.
                int temp = 0;
                foreach (WebStyleFieldDefinitionBase fieldDefinition in _databaseStyle.FieldDefinitions)
                {
                    if (fieldDefinition.IsForGuiOnly == false)
                    {
                        // normal
                        columnTypes.Add(fieldDefinition.FieldNetType);
                        ColumnHeader column = this.elementsListView.Columns.Add(
                            fieldDefinition.Name, 150);
                        // UpdateDatabaseItemInList reads this Tag back and calls
                        // GetFieldByPosition with it, so the Tag must stay a boxed int that holds
                        // the full-list position.
                        column.Tag = temp;
                    }
                    temp++;
                }

                // ColumnTypes runs parallel to the visible columns only. In the example above it
                // holds two types, for A and C.
                this.elementsListView.ColumnTypes = columnTypes.ToArray();
            }

            // buttons
            if (_databaseStyle.SortType == DatabaseSortType.Custom)
            {
                // Custom order: the move buttons are shown, and drag-and-drop reordering is
                // allowed only in advanced GUI mode.
                this.elementsListView.HeaderStyle = ColumnHeaderStyle.Clickable;
                this.elementsListView.AllowDrop = MainHost.Current.RuntimeBaseConfiguration.AdvancedGuiMode;
                this.elementsListView.AllowReorder = MainHost.Current.RuntimeBaseConfiguration.AdvancedGuiMode;
                this.buttonMoveElementUp.Visible = true;
                this.buttonMoveElementDown.Visible = true;
            }
            else
            {
                // Any other sort type: the rows come in automatic order, so headers, dropping and
                // moving are disabled, and the saved sort state is restored here because
                // AutoRestoreState is off.
                this.elementsListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                this.elementsListView.AllowDrop = false;
                this.elementsListView.AllowReorder = false;
                this.elementsListView.RestoreSortState();
                this.buttonMoveElementUp.Visible = false;
                this.buttonMoveElementDown.Visible = false;
            }

            // reload
            reloadGrid(true);
        }

        /// <summary>
        /// Copies the page item's name into the name box.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // name
            this.nameTextBox.Text = PageItem.Name;
        }

        #region Properties

        /// <summary>
        /// Page Item
        /// </summary>
        public WebDatabase PageItem
        {
            // Returns null when the base item is not a WebDatabase.
            get { return base.PageItem as WebDatabase; }
            set
            {
                base.PageItem = value;
                // The style is loaded once, when the item is assigned. Every column and sort
                // decision reads this cached style, not PageItem.DatabaseStyle, which is used only
                // in DoValidate.
                _databaseStyle = PageItem.SelfLoadStyle();
            }
        }

        #endregion

        /// <summary>
        /// reloads the grid
        /// </summary>
        private void reloadGrid(bool force)
        {
            // A non-forced call does something only the first time. Every caller in this form
            // passes true.
            if ((force == false) && (_wasCalled == true))
            {
                return;
            }

            // On later reloads, pending edits are stored first so that ReloadItems cannot discard
            // them. The first load has nothing to commit yet.
            if (_wasCalled)
            {
                Commit();
                PageItem.ReloadItems();
            }

            // The list is rebuilt from scratch; AddDatabaseItemToList marks every loaded item
            // Clean.
            this.elementsListView.Items.Clear();
            WebDatabaseItemCollection databaseItems = PageItem.Items;
            if (databaseItems != null)
            {
                foreach (WebDatabaseItem databaseItem in databaseItems)
                {
                    AddDatabaseItemToList(databaseItem);
                }
            }
            Sort();

            // update ui
            base.PerformUpdateUI(null);

            // was called flag
            _wasCalled = true;
        }

        /// <summary>
        /// sort items
        /// </summary>
        private void Sort()
        {
            // Under custom order the row order is the user's order, which is what OrderPosition is
            // built from, so nothing is re-sorted.
            if (_databaseStyle.SortType == DatabaseSortType.Custom)
            {
                return;
            }
            // Assigning a sorter makes the ListView sort its rows at once. Clearing it straight
            // afterwards turns this into a one-time sort, so rows added or moved later keep the
            // position they are given.
            this.elementsListView.ListViewItemSorter = new ItemSorter();
            this.elementsListView.ListViewItemSorter = null;
        }

        /// <summary>
        /// add the database item to the list
        /// </summary>
        private void AddDatabaseItemToList(WebDatabaseItem databaseItem)
        {
            // Used for items that were just loaded or just stored, so marking them Clean here
            // keeps Commit from storing them again.
            ListViewItem item = new ListViewItem();
            databaseItem.CommitState = NorvoFen.RuntimeBase.Model.CommitState.Clean;
            UpdateDatabaseItemInList(item, databaseItem);
            this.elementsListView.Items.Add(item);
        }

        /// <summary>
        /// update the database item in the list
        /// </summary>
        private void UpdateDatabaseItemInList(ListViewItem item, WebDatabaseItem databaseItem)
        {
            // The Tag link is what every other handler uses to get from a row back to its database
            // item.
            item.Tag = databaseItem;
            item.ImageKey = "element";
            // A new ListViewItem has a single subitem. Example: with 3 columns, 2 empty subitems
            // are added, so SubItems[column.Index] is valid for every column. On an update the
            // existing subitems are reused.
            while (item.SubItems.Count < this.elementsListView.Columns.Count)
            {
                item.SubItems.Add(String.Empty);
            }
            
            foreach (ColumnHeader column in this.elementsListView.Columns)
            {
                // Column.Tag is the field's position in the full definition list (see
                // InitiallyFillLists), so the value shown in column 1 may come from field position
                // 2.
                int index = (int) column.Tag;
                WebStyleFieldDefinitionBase fieldDefinition =
                    _databaseStyle.GetFieldByPosition(index);
                object value = databaseItem.Values[fieldDefinition.Name];
                string valueString = fieldDefinition.FormatStringForGrid(
                    value, OutputInformation.All);
                item.SubItems[column.Index].Text = valueString;
            }
        }

        /// <summary>
        /// commit
        /// </summary>
        private void Commit()
        {
            // Only rows marked Dirty are stored, which is the state the Edit button sets. Storing
            // then resets them to Clean, so calling Commit twice stores nothing extra.
            foreach (ListViewItem item in this.elementsListView.Items)
            {
                WebDatabaseItem databaseItem = (WebDatabaseItem)item.Tag;
                if (databaseItem.CommitState == NorvoFen.RuntimeBase.Model.CommitState.Dirty)
                {
                    databaseItem.Store(OutputInformation.All);
                    databaseItem.CommitState = NorvoFen.RuntimeBase.Model.CommitState.Clean;
                }
            }
        }

        /// <summary>
        /// highest value of the order position column
        /// </summary>
        private int HighestOrderPosition
        {
            get
            {
                // An empty list gives 0, so the first new entry gets OrderPosition 1. If the
                // highest position is 7, the next new or copied entry gets 8.
                if (this.elementsListView.Items.Count <= 0)
                {
                    return 0;
                }
                // The value is found by scanning all rows, since the list order may differ from
                // the order positions.
                int highest = ((WebDatabaseItem)this.elementsListView.Items[0].Tag).OrderPosition;
                foreach (ListViewItem item in this.elementsListView.Items)
                {
                    WebDatabaseItem databaseItem = (WebDatabaseItem)item.Tag;
                    if (databaseItem.OrderPosition > highest)
                    {
                        highest = databaseItem.OrderPosition;
                    }
                }
                return highest;
            }
        }

        /// <summary>
        /// get allnames
        /// </summary>
        public string[] GetAllNames()
        {
            // Part of IPersistentPairStorage: the stored names are the page item's DynamicSettings
            // keys.
            List<string> names = new List<string>();
            foreach (string name in PageItem.DynamicSettings.Keys)
            {
                names.Add(name);
            }

            return names.ToArray();
        }

        /// <summary>
        /// persist a value
        /// </summary>
        public void PersistValue(string name, object value)
        {
            // Values are stored as strings, so RetrieveValue returns the string form and not the
            // original object.
            PageItem.DynamicSettings[name] = ConvertHelper.ToString(value);
        }

        /// <summary>
        /// retrieves a value
        /// </summary>
        public object RetrieveValue(string name, object fallbackValue)
        {
            // A missing name returns fallbackValue. Nothing is added to DynamicSettings by
            // reading.
            if (PageItem.DynamicSettings.ContainsKey(name))
            {
                return PageItem.DynamicSettings[name];
            }

            return fallbackValue;
        }

        /// <summary>
        /// retrieves a value
        /// </summary>
        public object RetrieveValue(string name)
        {
            // Returns null when the name is not stored.
            return RetrieveValue(name, null);
        }

        /// <summary>
        /// deltes a value
        /// </summary>
        public void DeleteValue(string name)
        {
            // Deleting a name that is not stored does nothing.
            if (PageItem.DynamicSettings.ContainsKey(name))
            {
                PageItem.DynamicSettings.Remove(name);
            }
        }

        /// <summary>
        /// flushes the storage
        /// </summary>
        public void Flush()
        {
        }

        /// <summary>
        /// drag and drop
        /// </summary>
        private void elementsListView_DragDrop(object sender, DragEventArgs drgevent)
        {
            // After a drop the rows are in their new order, so the order positions are written
            // again synchronously, with a wait cursor shown while that runs.
            using (new WaitCursor(this, WaitCursorOption.AppStarting))
            {
                this.elementsListView.EnsureItemsOrderPositionsSet(
                    MainHost.Current.ThreadPoolManager, null,
                    AsynchronousMode.Sync, OutputInformation.All);
            }
        }

        /// <summary>
        /// restoring sort state
        /// </summary>
        private void elementsListView_RestoringSortState(object sender, NorvoFen.RuntimeGui.ExtendedControls.DragAndDropListView.RestoringSortStateEventArgs args)
        {
            // This form supplies the storage, so the restored sort state comes from the page
            // item's DynamicSettings.
            args.Storage = this;
        }

        /// <summary>
        /// persisting sort state
        /// </summary>
        private void elementsListView_PersistingSortState(object sender, NorvoFen.RuntimeGui.ExtendedControls.DragAndDropListView.PersistingSortStateEventArgs args)
        {
            // Same storage as for restoring, so a persisted state is written into the page item's
            // DynamicSettings.
            args.Storage = this;
        }

        /// <summary>
        /// form load
        /// </summary>
        private void DatabaseEditForm_Load(object sender, EventArgs e)
        {
            // Sets the buttons' enabled state for the initial empty selection before the user can
            // click anything.
            PerformUpdateUI();
            nameTextBox.Focus();
        }

        /// <summary>
        /// form closing
        /// </summary>
        private void DatabaseEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// button ok
        /// </summary>
        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            // persist the current not saved sort order
            if (_databaseStyle.SortType == DatabaseSortType.Custom)
            {
                // Under custom order the current row order is written into the items' order
                // positions before the page item's items are sorted.
                this.elementsListView.EnsureItemsOrderPositionsSet(
                    MainHost.Current.ThreadPoolManager, null,
                    AsynchronousMode.Sync, OutputInformation.All);
            }
            // Runs for every sort type, before the base OK handling.
            PageItem.SortItems();

            base.buttonOK_Click(sender, e);
        }

        /// <summary>
        /// selected index changed
        /// </summary>
        private void elementsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the enabled state of Edit, Delete, Copy and the move buttons in step with the
            // selection.
            PerformUpdateUI();
        }

        /// <summary>
        /// item double click
        /// </summary>
        private void elementsListView_DoubleClick(object sender, EventArgs e)
        {
            // The enabled state is refreshed first, so the Edit check below reflects the current
            // selection. A double-click with no row, or with several rows, opens nothing.
            PerformUpdateUI();

            // inner edit
            if (this.buttonEditElement.Enabled == true)
            {
                this.buttonEditElement.PerformClick();
            }
        }

        /// <summary>
        /// new element click
        /// </summary>
        private void buttonNewElement_Click(object sender, EventArgs e)
        {
            // Repeats so the user can enter several entries in a row. It stops on Cancel, or on OK
            // when the element dialog's WantContinue is false.
            while (true)
            {
                // create new
                WebDatabaseItem databaseItem = new WebDatabaseItem(PageItem);
                // A fresh item is created on every pass, with the style's default values. An item
                // whose dialog is cancelled is never stored.
                MainHost.Current.WebProject.PageItemManager.FillDefaultValuesFromStyle(databaseItem);
                using (DatabaseElementEditForm databaseEditForm =
                    new DatabaseElementEditForm())
                {
                    databaseEditForm.Initialize(databaseItem, true);
                    if (databaseEditForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The new entry is stored right away, behind the current last row, and
                        // becomes a Clean row through AddDatabaseItemToList.
                        databaseItem.OrderPosition = HighestOrderPosition + 1;
                        databaseItem.Store(OutputInformation.All);
                        AddDatabaseItemToList(databaseItem);
                        Sort();

                        // revalidate
                        PerformUpdateUI();

                        // repeat?
                        if (databaseEditForm.WantContinue == false)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // break
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// edit click
        /// </summary>
        private void buttonEditElement_Click(object sender, EventArgs e)
        {
            // Edit is enabled only for a single selection, so SelectedItems[0] exists here.
            ListViewItem splicedItem = this.elementsListView.SelectedItems[0];
            WebDatabaseItem databaseItem = (WebDatabaseItem)splicedItem.Tag;
            // The dialog edits a clone, so Cancel leaves the listed item unchanged.
            WebDatabaseItem originalDatabaseItem = (WebDatabaseItem)databaseItem.Clone(
                OutputInformation.All);

            using (DatabaseElementEditForm databaseEditForm =
                new DatabaseElementEditForm())
            {
                databaseEditForm.Initialize(originalDatabaseItem, false);
                if (databaseEditForm.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK the edited values are copied back. The item is only marked Dirty, not
                    // stored, and it is stored later by Commit.
                    databaseItem.CopyFrom(
                        originalDatabaseItem, OutputInformation.All);
                    databaseItem.CommitState = NorvoFen.RuntimeBase.Model.CommitState.Dirty;
                    UpdateDatabaseItemInList(splicedItem, databaseItem);
                    Sort();

                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// copy click
        /// </summary>
        private void buttonCopyElement_Click(object sender, EventArgs e)
        {
            // Copy is enabled only for a single selection, so SelectedItems[0] exists here.
            ListViewItem splicedItem = this.elementsListView.SelectedItems[0];
            WebDatabaseItem databaseItem = (WebDatabaseItem)splicedItem.Tag;
            WebDatabaseItem originalDatabaseItem = (WebDatabaseItem)databaseItem.Clone(
                OutputInformation.All);
            // The clone gets a new ID, so storing it creates a new entry instead of overwriting
            // the source.
            originalDatabaseItem.ResetID();

            using (DatabaseElementEditForm databaseEditForm =
                new DatabaseElementEditForm())
            {
                databaseEditForm.Initialize(originalDatabaseItem, false);
                if (databaseEditForm.ShowDialog(this) == DialogResult.OK)
                {
                    // Unlike an edit, the copy is stored immediately and is placed behind the
                    // current last row.
                    originalDatabaseItem.OrderPosition = HighestOrderPosition + 1;
                    originalDatabaseItem.Store(OutputInformation.All);
                    AddDatabaseItemToList(originalDatabaseItem);
                    Sort();

                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// delete click
        /// </summary>
        private void buttonDeleteElement_Click(object sender, EventArgs e)
        {
            // Picks the singular or plural question text from the number of selected rows. No is
            // the default button.
            string messageString = this.elementsListView.SelectedItems.Count == 1
            ? Main.Properties.Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedEntry
            : Main.Properties.Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedEntries;

            if (MainHost.Current.MessageBoxShow(this,
                       messageString,
                       NorvoFen.RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle,
                       MessageBoxButtons.YesNo,
                       MessageBoxIcon.Question,
                       MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Each selected entry is deleted from storage and its row is removed from the
                // list.
                foreach (ListViewItem item in
                    this.elementsListView.SelectedItems)
                {
                    WebDatabaseItem databaseItem = (WebDatabaseItem)item.Tag;
                    databaseItem.Delete(OutputInformation.All);
                    item.Remove();
                }

                // update ui
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// move element up click
        /// </summary>
        private void buttonMoveElementUp_Click(object sender, EventArgs e)
        {
            // The sorter is cleared so the move is not undone by a re-sort. Positions are written
            // before the move so every row has one, and written again after it so they follow the
            // new order.
            this.elementsListView.ListViewItemSorter = null;
            this.elementsListView.EnsureItemsOrderPositionsSet(
                MainHost.Current.ThreadPoolManager, null,
                AsynchronousMode.Sync, OutputInformation.All);
            // DoUpdateUI enables this button only when a single selected row is not the top row.
            this.elementsListView.MoveItemUpByOne(this.elementsListView.SelectedItems[0]);
            this.elementsListView.EnsureItemsOrderPositionsSet(
                MainHost.Current.ThreadPoolManager, null,
                AsynchronousMode.Sync, OutputInformation.All);
            PerformUpdateUI();
        }

        /// <summary>
        /// move element down click
        /// </summary>
        private void buttonMoveElementDown_Click(object sender, EventArgs e)
        {
            // Same sequence as Move Up. DoUpdateUI enables this button only when a single selected
            // row is not the bottom row.
            this.elementsListView.ListViewItemSorter = null;
            this.elementsListView.EnsureItemsOrderPositionsSet(
                MainHost.Current.ThreadPoolManager, null,
                AsynchronousMode.Sync, OutputInformation.All);
            this.elementsListView.MoveItemDownByOne(this.elementsListView.SelectedItems[0]);
            this.elementsListView.EnsureItemsOrderPositionsSet(
                MainHost.Current.ThreadPoolManager, null,
                AsynchronousMode.Sync, OutputInformation.All);
            PerformUpdateUI();
        }

        /// <summary>
        /// preview click
        /// </summary>
        protected override void buttonPreview_Click(object sender, EventArgs e)
        {
            // Delegates to the base class. The button itself is always hidden by DoUpdateUI.
            base.buttonPreview_Click(sender, e);
        }

        /// <summary>
        /// validate
        /// </summary>
        protected override void DoValidate()
        {
            // A thrown ValidationException aborts validation. Example: when a name is required and
            // the box holds "   ", Trim gives length 0 and the exception is thrown.
            base.DoValidate();

            // check name
            WebDatabase databaseItem = (WebDatabase)PageItem;
            if (databaseItem.DatabaseStyle.NameRequired)
            {
                if (nameTextBox.Text.Trim().Length <= 0)
                {
                    throw new ValidationException(
                        Main.Properties.Resources.ArticleEditForm_DoValidate_Please_enter_a_name_);
                } 
            }
        }

        /// <summary>
        /// A header click only refreshes the button states; AutoSorting is off, so no sorting
        /// happens in this handler.
        /// </summary>
        private void elementsListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            PerformUpdateUI();
        }

        private void buttonFullDialog_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Marking the event handled stops the hyperlink from opening its link by default. It
            // is used as a button that opens the advanced dialog instead.
            e.Handled = true;
            using (DatabaseEditFormAdvanced databaseEditFormAdvanced =
                new DatabaseEditFormAdvanced())
            {
                // The dialog gets the current text of the name box, which may not have been
                // written back to the page item yet.
                databaseEditFormAdvanced.Initialize(PageItem, nameTextBox.Text, AreaInfo);
                if (databaseEditFormAdvanced.ShowDialog(this) == DialogResult.OK)
                {
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Runs the import wizard on the same page item. The list is refreshed only when the wizard
        /// ends with OK.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            using (ImportDatabaseSkinnedWizardForm frmStandardImportEngine =
                new ImportDatabaseSkinnedWizardForm())
            {
                frmStandardImportEngine.ElementToEdit = PageItem;

                // start wizard
                if (frmStandardImportEngine.ShowDialog(this) == DialogResult.OK)
                {
                    // reload grid
                    this.reloadGrid(true);
                    // The forced reload first stores any pending edits, then reloads the imported
                    // items. The order positions are then written to match the rows as they are
                    // now listed.
                    this.elementsListView.EnsureItemsOrderPositionsSet(
                        MainHost.Current.ThreadPoolManager, null,
                        AsynchronousMode.Sync, OutputInformation.All);
                }
            }
        }
    }
}
