/*
 * Modal dialog that edits the name of one style field definition and shows its advanced settings
 * in a property grid. Initialize must supply the definition before the form loads, because the
 * Load handler immediately reads it. On load the type list is filled with every field type except
 * Undefined, the definition is copied into the controls, and the property grid is shown. OK writes
 * the name back and validates; a validation failure keeps the dialog open and rethrows the
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomForm;
using EltaTor.Common.Collections;

namespace NorvoFen.Main.PageItems.Styles
{
    /// <summary>
    /// A general form for Style-Field editing.
    /// Can be used for AttributeFields and Fields, which are used
    /// in given style definitions.
    /// </summary>
    public class PageItemStyleFieldEditForm : DevExpressXtraFormBase
    {

        /// <summary>
        /// Only builds the controls; _fieldDef stays null until Initialize is called.
        /// </summary>
        public PageItemStyleFieldEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edited in place rather than copied, so a name written by FillControlsToItem stays on the
        /// definition even if validation later fails.
        /// </summary>
        WebStyleFieldDefinitionBase _fieldDef;
        bool _isForAttributeMode;

        /// <summary>
        /// Stays false until the controls are filled, so selection changes made during loading do
        /// not rebuild the property grid.
        /// </summary>
        bool _isInitialized = false;

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit typeComboBox;
        private SolsaRel.Skinning.CustomPropertyGrid.MyPropertyGridControl propertyGrid1;
        private FormBottomPanel formBottomPanel1;



        // *********************************************************
        // Update UI
        // *********************************************************

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!this.DesignMode && // Because at design time, MainHost.Current is not available!
                !MainHost.Current.IsExiting)
            {
                // When the controller skips this update, the attribute-mode lock below is skipped
                // as well.
                if (!base.UuiController.ShouldProcess(information))
                    return;

                base.DoUpdateUI(information);

                // In attribute mode, the name cannot be changed.
                if (this._isForAttributeMode)
                {
                    this.nameTextBox.Enabled = false;
                }
            }
        }





        // *********************************************************
        // FillLists
        // *********************************************************

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // typeComboBox
            this.typeComboBox.Properties.Items.Clear();
            // Each remaining enum value is added as a tuple of its display title and the value
            // itself, which FillItemToControls later matches on Item2.
            foreach (StyleFieldType fieldType in System.Enum.GetValues(typeof(StyleFieldType)))
            {
                if (fieldType == StyleFieldType.Undefined)
                    continue;

                var titleAttribute = StyleFieldTypeInformationAttribute.Get(fieldType);

                this.typeComboBox.Properties.Items.Add(
                    new MyTuple<string, StyleFieldType>(
                        titleAttribute.TypeTitle,
                        fieldType
                    )
                );
            }

        }



        // *********************************************************
        // Fill item to controls
        // *********************************************************

        protected override void FillItemToControls()
        {
            base.FillItemToControls();


            // typeComboBox
            foreach (MyTuple<string, StyleFieldType> typeTuple in
                this.typeComboBox.Properties.Items.Cast<MyTuple<string, StyleFieldType>>()
                .Where(pair => pair.Item2 == _fieldDef.FieldType))
            {
                this.typeComboBox.SelectedItem = typeTuple;
                break;
            }

            // Name
            this.nameTextBox.Text = _fieldDef.Name;

            // Fields for the GUI only cannot be renamed.
            if (_fieldDef.IsForGuiOnly)
            {
                // ReadOnly is only ever set here and never reset, so the name stays locked for the
                // lifetime of this form.
                nameTextBox.Properties.ReadOnly = true;
            }
        }



        // *********************************************************
        // Fill controls to item
        // *********************************************************

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Name
            _fieldDef.Name = this.nameTextBox.Text;
        }



        // *********************************************************
        // Event handlers
        // *********************************************************
        public void Initialize(WebStyleFieldDefinitionBase fieldDef, bool isForAttributeMode)
        {
            this._fieldDef = fieldDef;
            _isForAttributeMode = isForAttributeMode;
        }

        private void StyleFieldEditForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                var restoreInformation = new EltaTor.WinForms.Persistance.RestoreInformation
                {
                    RespectWindowRatio = false,
                    SuggestZoomPercent = 70,
                    ZoomOrientation = EltaTor.WinForms.Persistance.ZoomOrientation.Height
                };

                EltaTor.WinForms.Persistance.WinFormsPersistanceHelper.ZoomForm(this, restoreInformation);



                this.CenterToParent();

                // The lists must be filled before FillItemToControls, because selecting the type
                // searches the combo box items.
                this.InitiallyFillLists();
                this.FillItemToControls();
                _isInitialized = true;




                // Fills the property grid once now that _isInitialized is true, since the
                // selection made during filling skipped this.
                typeComboBox_SelectedIndexChanged(null, null);

                base.PerformUpdateUI();
            }

        }

        private void StyleFieldEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// CmdOK carries DialogResult.OK, so the form closes after this handler returns unless
        /// DialogResult is reset.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.FillControlsToItem();
                this._fieldDef.Validate();

            }
            catch (NorvoFen.RuntimeBase.App.ValidationException)
            {
                // Resetting DialogResult to None keeps the dialog open; the rethrow lets the
                // exception reach outer handling.
                this.DialogResult = DialogResult.None;
                throw;
            }
        }





        private void fillAdvancedSettings()
        {
            // Writes the current name into the definition first, so the grid shows that name.
            this.FillControlsToItem();

            // Clearing first makes the grid rebind even when the provider is the same object as
            // before.
            this.propertyGrid1.SelectedObject = null;
            this.propertyGrid1.SelectedObject = this._fieldDef.PropertyGridProvider;
        }

        private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.PerformUpdateUI();
            
            if (_isInitialized)
            {
                this.fillAdvancedSettings();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; CmdOK and CmdCancel become AcceptButton and CancelButton, so Enter
        /// and Escape trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            this.CmdOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.typeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.propertyGrid1 = new SolsaRel.Skinning.CustomPropertyGrid.MyPropertyGridControl();
            this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CmdOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.ImeMode = ImeMode.NoControl;
            this.CmdOK.Location = new Point(289, 8);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new Size(93, 28);
            this.CmdOK.TabIndex = 3;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CmdCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.ImeMode = ImeMode.NoControl;
            this.CmdCancel.Location = new Point(387, 8);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new Size(93, 28);
            this.CmdCancel.TabIndex = 4;
            this.CmdCancel.Text = "Abbrechen";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // typeComboBox
            // 
            this.typeComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.typeComboBox.CueText = null;
            this.typeComboBox.Location = new Point(66, 16);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Properties.AllowFocused = false;
            this.typeComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.typeComboBox.Properties.Appearance.Options.UseFont = true;
            this.typeComboBox.Properties.AutoHeight = false;
            this.typeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typeComboBox.Properties.DropDownRows = 20;
            this.typeComboBox.Properties.NullValuePrompt = null;
            this.typeComboBox.Properties.ReadOnly = true;
            this.typeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.typeComboBox.Size = new Size(412, 30);
            this.typeComboBox.TabIndex = 6;
            this.typeComboBox.TabStop = false;
            this.typeComboBox.SelectedIndexChanged += new EventHandler(this.typeComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label1.IsGrayed = false;
            this.label1.Location = new Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(25, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "&Typ:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.nameTextBox.CueText = null;
            this.nameTextBox.Location = new Point(66, 53);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = false;
            this.nameTextBox.Properties.NullValuePrompt = null;
            this.nameTextBox.Size = new Size(412, 30);
            this.nameTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label2.IsGrayed = false;
            this.label2.Location = new Point(16, 58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(39, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "&Name:";
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.propertyGrid1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.propertyGrid1.Location = new Point(16, 90);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.OptionsBehavior.ResizeRowHeaders = false;
            this.propertyGrid1.OptionsView.ShowButtons = false;
            this.propertyGrid1.Size = new Size(462, 322);
            this.propertyGrid1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.propertyGrid1);
            this.panel1.Controls.Add(this.typeComboBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.nameTextBox);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(16);
            this.panel1.Size = new Size(494, 428);
            this.panel1.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 428);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(494, 44);
            this.formBottomPanel1.TabIndex = 6;
            // 
            // PageItemStyleFieldEditForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new Size(494, 472);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageItemStyleFieldEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Stilfeld bearbeiten";
            this.FormClosing += new FormClosingEventHandler(this.StyleFieldEditForm_FormClosing);
            this.Load += new EventHandler(this.StyleFieldEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
