/*
 * Edits a column of type Wysiwyg through a name box, an HTML attribute box and a type combo box.
 * The parent editor binds a column model through SetInformation and reads the edits back through
 * GetInformation. Name edits are also copied to the bound model as they are typed and announced
 * through NeedUpdatUI. Picking any other type in the combo box asks the parent to swap in that
 * type's editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
// ReSharper disable ConvertPropertyToExpressionBody
#pragma warning disable 1591
#pragma warning disable 67

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.Elements {
    public class TabularDataElementEditWysiwygUserControl : TabularDataElementBaseControl, ITabularDataElementControl {
        private TabularDataColumnModel _element;

        private IContainer components;
        private MyTextEdit nameTextBox;
        private MyLabelControl label1;
        private MyTextEdit htmlTableAttributesTextBox;
        private MyLabelControl myLabelControl2;
        private MyLabelControl myLabelControl1;
        private MyComboBoxEdit elementTypeComboBox;

        /// <summary>
        /// The combo box is filled under fill protection because selecting Wysiwyg raises
        /// SelectedIndexChanged, which must not trigger a switch here. DesignMode skips this in the
        /// designer.
        /// </summary>
        public TabularDataElementEditWysiwygUserControl() {
            InitializeComponent();
            if (!DesignMode) {
                ElementTypeFillProtect(() => {
                    elementTypeComboBox.FillElementTypes();
                    elementTypeComboBox.SelectType(TabularDataColumnType.Wysiwyg);
                });
            }
        }

        TabularDataColumnModel ITabularDataElementControl.Element
        {
            get {
                return _element;
            }
        }

        /// <summary>
        /// _element is set before the name text because changing that text can raise
        /// EditValueChanged, whose handler writes into _element.
        /// </summary>
        void ITabularDataElementControl.SetInformation(TabularDataColumnModel element) {
            _element = element;
            nameTextBox.Text = element.Name;
            htmlTableAttributesTextBox.Text = element.HtmlAttributes;
            nameTextBox.Focus();
            nameTextBox.Select();
        }
        /// <summary>
        /// Only this call copies the attribute text to the model. Both fields are trimmed.
        /// </summary>
        void ITabularDataElementControl.GetInformation(TabularDataColumnModel element) {
            element.Name = nameTextBox.Text.Trim();
            element.HtmlAttributes = htmlTableAttributesTextBox.Text.Trim();
        }
        bool ITabularDataElementControl.IsValidToStore() {
            return !string.IsNullOrWhiteSpace(nameTextBox.Text);
        }

        public event EventHandler NeedUpdatUI;
        private void notifyNeedUpdateUI() {
            NeedUpdatUI?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes into the model bound by SetInformation, so the name is updated live rather than
        /// only at GetInformation.
        /// </summary>
        private void nameTextBox_EditValueChanged(object sender, EventArgs e) {
            _element.Name = nameTextBox.Text.Trim();
            notifyNeedUpdateUI();
        }

        private void elementTypeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            ElementTypeChangeProtect(() => {
                var type = elementTypeComboBox.GetSelectedType();
                // Selecting Wysiwyg again is ignored, since this control already edits that type.
                if (type != TabularDataColumnType.Wysiwyg) {
                    SelfSwitchToType(this, type);
                }
            });
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also hooks the two handlers above, and the combo box disables text
        /// entry so a type can only be picked from its list.
        /// </summary>
        private void InitializeComponent() {
            this.nameTextBox = new MyTextEdit();
            this.label1 = new MyLabelControl();
            this.htmlTableAttributesTextBox = new MyTextEdit();
            this.myLabelControl2 = new MyLabelControl();
            this.myLabelControl1 = new MyLabelControl();
            this.elementTypeComboBox = new MyComboBoxEdit();
            ((ISupportInitialize)(this.nameTextBox)).BeginInit();
            ((ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.htmlTableAttributesTextBox)).BeginInit();
            ((ISupportInitialize)(this.htmlTableAttributesTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.elementTypeComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nameTextBox.CueText = "Name";
            this.nameTextBox.Location = new Point(109, 0);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = false;
            this.nameTextBox.Properties.NullValuePrompt = null;
            this.nameTextBox.Size = new Size(173, 30);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.EditValueChanged += new EventHandler(this.nameTextBox_EditValueChanged);
            // 
            // label1
            // 
            this.label1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label1.IsGrayed = false;
            this.label1.Location = new Point(0, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(39, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // htmlTableAttributesTextBox
            // 
            this.htmlTableAttributesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.htmlTableAttributesTextBox.CueText = "attribute1=\"value1\" ...";
            this.htmlTableAttributesTextBox.Location = new Point(109, 37);
            this.htmlTableAttributesTextBox.Name = "htmlTableAttributesTextBox";
            this.htmlTableAttributesTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.htmlTableAttributesTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.htmlTableAttributesTextBox.Properties.Appearance.Options.UseFont = true;
            this.htmlTableAttributesTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.htmlTableAttributesTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.htmlTableAttributesTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.htmlTableAttributesTextBox.Properties.AutoHeight = false;
            this.htmlTableAttributesTextBox.Properties.NullValuePrompt = null;
            this.htmlTableAttributesTextBox.Size = new Size(173, 30);
            this.htmlTableAttributesTextBox.TabIndex = 3;
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new Point(0, 42);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new Size(101, 19);
            this.myLabelControl2.TabIndex = 2;
            this.myLabelControl2.Text = "HTML-Attribute:";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new Point(0, 94);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new Size(25, 19);
            this.myLabelControl1.TabIndex = 4;
            this.myLabelControl1.Text = "Typ:";
            // 
            // elementTypeComboBox
            // 
            this.elementTypeComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.elementTypeComboBox.CueText = null;
            this.elementTypeComboBox.DisplayMember = null;
            this.elementTypeComboBox.Location = new Point(109, 89);
            this.elementTypeComboBox.Name = "elementTypeComboBox";
            this.elementTypeComboBox.Properties.AllowFocused = false;
            this.elementTypeComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.elementTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.elementTypeComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.elementTypeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.elementTypeComboBox.Properties.AutoHeight = false;
            this.elementTypeComboBox.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.elementTypeComboBox.Properties.DropDownRows = 20;
            this.elementTypeComboBox.Properties.MaxLength = 255;
            this.elementTypeComboBox.Properties.NullValuePrompt = null;
            this.elementTypeComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.elementTypeComboBox.Size = new Size(173, 30);
            this.elementTypeComboBox.TabIndex = 5;
            this.elementTypeComboBox.SelectedIndexChanged += new EventHandler(this.elementTypeComboBox_SelectedIndexChanged);
            // 
            // TabularDataElementEditWysiwygUserControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.elementTypeComboBox);
            this.Controls.Add(this.htmlTableAttributesTextBox);
            this.Controls.Add(this.myLabelControl2);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.myLabelControl1);
            this.Controls.Add(this.label1);
            this.Name = "TabularDataElementEditWysiwygUserControl";
            this.Size = new Size(282, 119);
            ((ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.nameTextBox)).EndInit();
            ((ISupportInitialize)(this.htmlTableAttributesTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.htmlTableAttributesTextBox)).EndInit();
            ((ISupportInitialize)(this.elementTypeComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
