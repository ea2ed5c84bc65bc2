/*
 * Edits one WebStyleChildCategory in a fixed modal dialog. Initialize copies the item's display
 * name, internal name, order position and default flag into the editors. Each edit asks for a UI
 * refresh, and DoUpdateUI keeps OK enabled only while both names are non-blank. OK writes the
 * trimmed values back into the same item and closes with DialogResult.OK; Cancel closes without
 * writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomSpinEdit;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.PageItems.Styles {
    public class PageItemStyleChildCategoryEditForm : DevExpressXtraFormBase {
        #region Fields (13) 

        /// <summary>
        /// The object being edited. Initialize sets it, and it must be set before OK is clicked
        /// because FillControlsToItem writes into it in place.
        /// </summary>
        private WebStyleChildCategory _item;
        private IContainer components;
        private MyPanelControl panel1;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton CmdCancel;
        private MySimpleButton CmdOK;
        private MyLabelControl labelControl9;
        private MyTextEdit uiNameTextEdit;
        private MyLabelControl labelControl11;
        private MySpinEdit orderPositionControl;
        private MyLabelControl myLabelControl1;
        private MyTextEdit internalNameTextExit;
        private MyCheckEdit isDefaultCheckEdit;

        #endregion Fields 

        #region Constructors (1) 

        public PageItemStyleChildCategoryEditForm() {
            InitializeComponent();
        }

        #endregion Constructors 
        #region Methods (10) 

        public override void DoUpdateUI ( UpdateUIInformation information ) {
            if (!DesignMode && !MainHost.Current.IsExiting && UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);

                // Whitespace-only text counts as empty: "  " trims to length 0, so OK stays
                // disabled.
                CmdOK.Enabled = uiNameTextEdit.Text.Trim().Length > 0 && internalNameTextExit.Text.Trim().Length>0;
            }
        }

        private void PageItemStyleChildCategoryEditForm_Load ( object sender , EventArgs e ) {
            CenterToParent();
            // Runs the first refresh so OK starts in the right state for the values Initialize
            // loaded.
            PerformUpdateUI(null);
        }
        private void uiNameTextEdit_EditValueChanged(object sender, EventArgs e) {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Copies the values into the item before the OK DialogResult closes the form.
        /// </summary>
        private void CmdOK_Click ( object sender , EventArgs e ) {
            FillControlsToItem();
        }
        public void Initialize ( WebStyleChildCategory item ) {
            _item = item;

            uiNameTextEdit.Text = item.UIName;
            orderPositionControl.Value = item.OrderPosition;
            internalNameTextExit.Text = item.InternalName;
            isDefaultCheckEdit.Checked = item.IsDefaultChildCategory;
        }
        protected override void FillControlsToItem ( ) {
            base.FillControlsToItem();
            _item.UIName = uiNameTextEdit.Text.Trim();
            // The spin editor holds a decimal limited to whole numbers, so this cast keeps the
            // exact value.
            _item.OrderPosition = (int)orderPositionControl.Value;
            _item.InternalName = internalNameTextExit.Text.Trim();
            _item.IsDefaultChildCategory = isDefaultCheckEdit.Checked;
        }

        protected override void Dispose ( bool disposing ) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void internalNameTextExit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void orderPositionControl_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// The order spin range is -10000 to 10000. The MinValue decimal is built with 10000 and
        /// the sign bit set by int.MinValue in the flags word.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PageItemStyleChildCategoryEditForm));
            panel1 = new MyPanelControl();
            isDefaultCheckEdit = new MyCheckEdit();
            labelControl11 = new MyLabelControl();
            orderPositionControl = new MySpinEdit();
            myLabelControl1 = new MyLabelControl();
            labelControl9 = new MyLabelControl();
            internalNameTextExit = new MyTextEdit();
            uiNameTextEdit = new MyTextEdit();
            formBottomPanel1 = new FormBottomPanel();
            CmdCancel = new MySimpleButton();
            CmdOK = new MySimpleButton();
            ((ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)isDefaultCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)orderPositionControl.Properties).BeginInit();
            ((ISupportInitialize)internalNameTextExit.Properties).BeginInit();
            ((ISupportInitialize)uiNameTextEdit.Properties).BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Appearance.BackColor = (Color)resources.GetObject("panel1.Appearance.BackColor");
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = BorderStyles.NoBorder;
            panel1.Controls.Add(isDefaultCheckEdit);
            panel1.Controls.Add(labelControl11);
            panel1.Controls.Add(orderPositionControl);
            panel1.Controls.Add(myLabelControl1);
            panel1.Controls.Add(labelControl9);
            panel1.Controls.Add(internalNameTextExit);
            panel1.Controls.Add(uiNameTextEdit);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // isDefaultCheckEdit
            // 
            resources.ApplyResources(isDefaultCheckEdit, "isDefaultCheckEdit");
            isDefaultCheckEdit.Name = "isDefaultCheckEdit";
            isDefaultCheckEdit.Properties.Appearance.Font = (Font)resources.GetObject("isDefaultCheckEdit.Properties.Appearance.Font");
            isDefaultCheckEdit.Properties.Appearance.Options.UseFont = true;
            isDefaultCheckEdit.Properties.AutoWidth = true;
            isDefaultCheckEdit.Properties.Caption = resources.GetString("isDefaultCheckEdit.Properties.Caption");
            // 
            // labelControl11
            // 
            labelControl11.Appearance.Font = (Font)resources.GetObject("labelControl11.Appearance.Font");
            resources.ApplyResources(labelControl11, "labelControl11");
            labelControl11.Name = "labelControl11";
            // 
            // orderPositionControl
            // 
            resources.ApplyResources(orderPositionControl, "orderPositionControl");
            orderPositionControl.Name = "orderPositionControl";
            orderPositionControl.Properties.Appearance.Font = (Font)resources.GetObject("orderPositionControl.Properties.Appearance.Font");
            orderPositionControl.Properties.Appearance.Options.UseFont = true;
            orderPositionControl.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            orderPositionControl.Properties.IsFloatValue = false;
            orderPositionControl.Properties.Mask.EditMask = resources.GetString("orderPositionControl.Properties.Mask.EditMask");
            orderPositionControl.Properties.MaxValue = new decimal(new int[] {
                10000,
                0,
                0,
                0});
            orderPositionControl.Properties.MinValue = new decimal(new int[] {
                10000,
                0,
                0,
                int.MinValue});
            orderPositionControl.EditValueChanged += orderPositionControl_EditValueChanged;
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = (Font)resources.GetObject("myLabelControl1.Appearance.Font");
            resources.ApplyResources(myLabelControl1, "myLabelControl1");
            myLabelControl1.Name = "myLabelControl1";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = (Font)resources.GetObject("labelControl9.Appearance.Font");
            resources.ApplyResources(labelControl9, "labelControl9");
            labelControl9.Name = "labelControl9";
            // 
            // internalNameTextExit
            // 
            resources.ApplyResources(internalNameTextExit, "internalNameTextExit");
            internalNameTextExit.Bold = false;
            internalNameTextExit.Name = "internalNameTextExit";
            internalNameTextExit.Properties.Appearance.Font = (Font)resources.GetObject("internalNameTextExit.Properties.Appearance.Font");
            internalNameTextExit.Properties.Appearance.Options.UseFont = true;
            internalNameTextExit.EditValueChanged += internalNameTextExit_EditValueChanged;
            // 
            // uiNameTextEdit
            // 
            resources.ApplyResources(uiNameTextEdit, "uiNameTextEdit");
            uiNameTextEdit.Bold = false;
            uiNameTextEdit.Name = "uiNameTextEdit";
            uiNameTextEdit.Properties.Appearance.Font = (Font)resources.GetObject("uiNameTextEdit.Properties.Appearance.Font");
            uiNameTextEdit.Properties.Appearance.Options.UseFont = true;
            uiNameTextEdit.EditValueChanged += uiNameTextEdit_EditValueChanged;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(CmdCancel);
            formBottomPanel1.Controls.Add(CmdOK);
            resources.ApplyResources(formBottomPanel1, "formBottomPanel1");
            formBottomPanel1.MaximumSize = new Size(16384, 46);
            formBottomPanel1.MinimumSize = new Size(0, 46);
            formBottomPanel1.Name = "formBottomPanel1";
            // 
            // CmdCancel
            // 
            resources.ApplyResources(CmdCancel, "CmdCancel");
            CmdCancel.Appearance.Font = (Font)resources.GetObject("CmdCancel.Appearance.Font");
            CmdCancel.Appearance.Options.UseFont = true;
            CmdCancel.DialogResult = DialogResult.Cancel;
            CmdCancel.Name = "CmdCancel";
            CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            resources.ApplyResources(CmdOK, "CmdOK");
            CmdOK.Appearance.Font = (Font)resources.GetObject("CmdOK.Appearance.Font");
            CmdOK.Appearance.Options.UseFont = true;
            CmdOK.DialogResult = DialogResult.OK;
            CmdOK.Name = "CmdOK";
            CmdOK.WantDrawFocusRectangle = true;
            CmdOK.Click += CmdOK_Click;
            // 
            // PageItemStyleChildCategoryEditForm
            // 
            AcceptButton = CmdOK;
            Appearance.Font = (Font)resources.GetObject("PageItemStyleChildCategoryEditForm.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = CmdCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panel1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PageItemStyleChildCategoryEditForm";
            ShowInTaskbar = false;
            Load += PageItemStyleChildCategoryEditForm_Load;
            ((ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)isDefaultCheckEdit.Properties).EndInit();
            ((ISupportInitialize)orderPositionControl.Properties).EndInit();
            ((ISupportInitialize)internalNameTextExit.Properties).EndInit();
            ((ISupportInitialize)uiNameTextEdit.Properties).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Methods 
    }
}
