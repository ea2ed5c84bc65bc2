/*
 * A dialog that lists items being edited externally and lets the user apply or discard the
 * external changes for a chosen subset, or put the decision off. Fill loads each item into the
 * list box inside a Wrapper, whose Name supplies the displayed text. Selection changes run the UI
 * update, which enables the apply and discard buttons only while at least one row is selected.
 * Each button handler ends by closing the form when it is modal and hiding it otherwise, and
 * IsDiscard records that a discard happened.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using SolsaRel.Skinning.CustomForm;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.Main.Properties;
using SolsaRel.General.UIUpdating;
using SolsaRel.General.Base;
using NorvoFen.Main.Code.ExternalEditing;

namespace NorvoFen.Main.UI.Tools
{
    public class ExternEditRetrieveForm : DevExpressXtraFormBase
    {
        #region Some classes

        /// <summary>
        /// Pairs an item with a display string; the list box shows ToString, and the click handlers
        /// cast selected entries back to get the item.
        /// </summary>
        private class Wrapper
        {
            private readonly ExternalEditModifyItem _item;

            public Wrapper(ExternalEditModifyItem item)
            {
                _item = item;
            }

            public ExternalEditModifyItem Item
            {
                get
                {
                    return _item;
                }
            }

            public string Name
            {
                get
                {
                    // An article takes precedence: if both ArticleItem and ImageItem are set, only
                    // the article name is shown.
                    if (_item.ArticleItem != null)
                    {
                        return string.Format(
                            Resources.Str_UITools_Article,
                            ((WebPageItem)_item.ArticleItem).Name);
                    }
                    if (_item.ImageItem != null)
                    {
                        return string.Format(
                            Resources.Str_UIMain_Image,
                            ((WebAsset)_item.ImageItem).Name);
                    }
                    // With neither set, the row shows as blank text but can still be selected and
                    // acted on.
                    return string.Empty;
                }
            }

            public override string ToString()
            {
                return Name;
            }
        }
        #endregion
        #region Construct and destruct

        public ExternEditRetrieveForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Vom Windows Form Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternEditRetrieveForm));
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonDiscardChanges = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonReadInLater = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonReadInSelectedElements = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.elementsListBox = new SolsaRel.General.ListBoxWithoutFocusRectangle();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elementsListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            this.label5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label5.Appearance.ForeColor")));
            this.label5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            this.label4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label4.Appearance.ForeColor")));
            this.label4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label3.Appearance.ForeColor")));
            this.label3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.label3.Name = "label3";
            // 
            // buttonDiscardChanges
            // 
            resources.ApplyResources(this.buttonDiscardChanges, "buttonDiscardChanges");
            this.buttonDiscardChanges.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDiscardChanges.Appearance.Font")));
            this.buttonDiscardChanges.Appearance.Options.UseFont = true;
            this.buttonDiscardChanges.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonDiscardChanges.Name = "buttonDiscardChanges";
            this.buttonDiscardChanges.WantDrawFocusRectangle = true;
            this.buttonDiscardChanges.Click += new System.EventHandler(this.buttonDiscardChanges_Click);
            // 
            // buttonReadInLater
            // 
            resources.ApplyResources(this.buttonReadInLater, "buttonReadInLater");
            this.buttonReadInLater.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonReadInLater.Appearance.Font")));
            this.buttonReadInLater.Appearance.Options.UseFont = true;
            this.buttonReadInLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonReadInLater.Name = "buttonReadInLater";
            this.buttonReadInLater.WantDrawFocusRectangle = true;
            this.buttonReadInLater.Click += new System.EventHandler(this.buttonReadInLater_Click);
            // 
            // buttonReadInSelectedElements
            // 
            resources.ApplyResources(this.buttonReadInSelectedElements, "buttonReadInSelectedElements");
            this.buttonReadInSelectedElements.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonReadInSelectedElements.Appearance.Font")));
            this.buttonReadInSelectedElements.Appearance.Options.UseFont = true;
            this.buttonReadInSelectedElements.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonReadInSelectedElements.Name = "buttonReadInSelectedElements";
            this.buttonReadInSelectedElements.WantDrawFocusRectangle = true;
            this.buttonReadInSelectedElements.Click += new System.EventHandler(this.buttonReadInSelectedElements_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.elementsListBox);
            this.panelControl1.Controls.Add(this.label5);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.buttonDiscardChanges);
            this.panelControl1.Controls.Add(this.buttonReadInLater);
            this.panelControl1.Controls.Add(this.buttonReadInSelectedElements);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // elementsListBox
            // 
            resources.ApplyResources(this.elementsListBox, "elementsListBox");
            this.elementsListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("elementsListBox.Appearance.Font")));
            this.elementsListBox.Appearance.Options.UseFont = true;
            this.elementsListBox.Name = "elementsListBox";
            this.elementsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.elementsListBox.SelectedIndexChanged += new System.EventHandler(this.elementsListView_SelectedIndexChanged);
            // 
            // ExternEditRetrieveForm
            // 
            this.AcceptButton = this.buttonReadInSelectedElements;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ExternEditRetrieveForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonReadInLater;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExternEditRetrieveForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExternEditRetrieveForm_FormClosing);
            this.Load += new System.EventHandler(this.ExternEditRetrieveForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elementsListBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label5;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDiscardChanges;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonReadInLater;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonReadInSelectedElements;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        /// <summary>
        /// Holds only Wrapper instances; MultiSimple selection means each click toggles a row, and
        /// the handlers cast every selected entry to Wrapper.
        /// </summary>
        private SolsaRel.General.ListBoxWithoutFocusRectangle elementsListBox;

        #endregion

        #region Methods
        /// <summary>
        /// Exposes the base form's centering as a public method so callers outside the form can use
        /// it; Load also calls it.
        /// </summary>
        public void CenterToParent()
        {
            // Normal.
            base.CenterToParent();
        }
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the refresh in the designer, while the host is exiting, or when the update
            // controller declines this request.
            if ((DesignMode == false &&
                 MainHost.Current.IsExiting == false) &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                // Both action buttons share one rule: enabled only with one or more selected rows,
                // so clicking them never acts on an empty selection.
                bool en = this.elementsListBox.SelectedItems.Count > 0;
                this.buttonReadInSelectedElements.Enabled =
                this.buttonDiscardChanges.Enabled = en;
            }
        }
        public void Fill(ExternalEditModifyItem[] items)
        {
            // Clears old rows first, so repeated calls replace the contents rather than append; a
            // null array leaves the list empty.
            this.elementsListBox.Items.Clear();
            if (items != null)
            {
                foreach (var i in items)
                {
                    var w = new Wrapper(i);
                    this.elementsListBox.Items.Add(w);
                }
            }
        }
        public void SelectAllItems()
        {
            this.elementsListBox.SelectAll();
        }
        #endregion

        #region Properties
        public bool IsDiscard { get; private set; }
        #endregion

        #region Event handling
        private void ExternEditRetrieveForm_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            // Runs last so button states reflect whatever selection exists after the lists are
            // filled.
            this.PerformUpdateUI(null);
        }
        private void buttonReadInSelectedElements_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                // Erst alle selektierten Elemente merken ...
                var sel = new List<Wrapper>();
                // Rows are collected and removed in a second pass because removing them here would
                // change the collection being enumerated.
                foreach (var i in this.elementsListBox.SelectedItems)
                {
                    var w = (Wrapper)i;
                    var item = w.Item;
                    MainHost.Current.ExternEditManager.StopEditingItem(
                        item.Path,
                        ExternalEditStopAction.ApplyExternal);
                    sel.Add(w);
                }
                sel.ForEach(x =>
                {
                    // Dann löschen.
                    this.elementsListBox.Items.Remove(x);
                });
                // The form closes only once every row has been handled: with three rows and two
                // applied, one remains and the dialog stays open; applying all three closes or
                // hides it.
                if (this.elementsListBox.Items.Count <= 0)
                {
                    if (this.Modal)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        this.Close();
                    }
                    else
                    {
                        this.Hide();
                    }
                }
            }
        }
        /// <summary>
        /// Leaves all external edits running and all rows in the list; only the form is dismissed.
        /// </summary>
        private void buttonReadInLater_Click(object sender, EventArgs e)
        {
            if (this.Modal)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            else
            {
                this.Hide();
            }
        }
        /// <summary>
        /// Unlike applying, discarding dismisses the form even when rows remain: with three rows
        /// and one discarded, the form closes and two rows stay listed.
        /// </summary>
        private void buttonDiscardChanges_Click(object sender, EventArgs e)
        {
            // Erst alle selektierten Elemente merken ...
            var sel = new List<Wrapper>();
            foreach (var i in this.elementsListBox.SelectedItems)
            {
                var w = (Wrapper)i;
                var item = w.Item;
                MainHost.Current.ExternEditManager.StopEditingItem(
                    item.Path,
                    ExternalEditStopAction.DiscardExternal);
                sel.Add(w);
            }
            sel.ForEach(x =>
            {
                // Dann löschen.
                this.elementsListBox.Items.Remove(x);
            });
            // Set before closing so the caller can read it after ShowDialog returns; nothing in
            // this class sets it back to false.
            this.IsDiscard = true;
            if (this.Modal)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            else
            {
                this.Hide();
            }
        }
        private void ExternEditRetrieveForm_FormClosing(object sender,
            FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Selection toggles drive button enabling through the same update path used on Load.
        /// </summary>
        private void elementsListView_SelectedIndexChanged(object sender,
            EventArgs e)
        {
            PerformUpdateUI(null);
        }
        #endregion
    }
}
