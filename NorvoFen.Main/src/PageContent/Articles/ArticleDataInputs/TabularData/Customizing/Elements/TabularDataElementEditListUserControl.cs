/*
 * Edits one tabular-data column of the edit-list kind, with fields for its name, its raw list
 * values and its HTML attributes. SetInformation keeps the column model and loads its fields into
 * the editors, and GetInformation writes the trimmed editor text into whatever model it is given.
 * Edits to the name also go straight into the kept model and raise NeedUpdatUI so that listeners
 * can refresh. Picking another type in the combo box hands over to the base class's
 * SelfSwitchToType.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.Elements;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.Elements
{
    public class TabularDataElementEditListUserControl : TabularDataElementBaseControl, ITabularDataElementControl
    {
        private TabularDataColumnModel _element;
        private MyTextEdit nameTextBox;
        private MyLabelControl label1;
        private MyLabelControl myLabelControl2;
        private MyMemoEdit optionsTextBox;
        private MyTextEdit htmlTableAttributesTextBox;
        private MyLabelControl myLabelControl3;
        private MyComboBoxEdit elementTypeComboBox;
        private MyLabelControl myLabelControl1;
        private IContainer components = null;
        
        public TabularDataElementEditListUserControl()
        {
            InitializeComponent();

            // The type list is filled only at run time, because the designer has no real data to
            // fill it from.
            if (!DesignModeHelper.IsDesignMode)
                ElementTypeFillProtect(
                    () =>
                    {
                        TabularDataElementHelper.FillElementTypes(elementTypeComboBox);
                        // EditList is preselected so the combo box shows this control's own type.
                        // If this selection raises SelectedIndexChanged, the handler reads
                        // EditList and does not switch.
                        TabularDataElementHelper.SelectType(elementTypeComboBox, TabularDataColumnType.EditList);
                    }
                );
        }

        TabularDataColumnModel ITabularDataElementControl.Element { get { return _element; } }

        void ITabularDataElementControl.SetInformation(TabularDataColumnModel element)
        {
            // _element is assigned before the name text is set, because setting the text fires
            // nameTextBox_EditValueChanged, and that handler writes to _element.
            _element = element;

            nameTextBox.Text = element.Name;
            optionsTextBox.Text = element.RawListValues;
            htmlTableAttributesTextBox.Text = element.HtmlAttributes;

            nameTextBox.Focus();
            nameTextBox.Select();
        }

        /// <summary>
        /// Writes into the model passed in, which need not be _element. Every value is trimmed, so
        /// "  Color " is stored as "Color".
        /// </summary>
        void ITabularDataElementControl.GetInformation(TabularDataColumnModel element)
        {
            element.Name = nameTextBox.Text.Trim();
            element.RawListValues = optionsTextBox.Text.Trim();
            element.HtmlAttributes = htmlTableAttributesTextBox.Text.Trim();
        }

        bool ITabularDataElementControl.IsValidToStore()
        {
            // A name made only of whitespace counts as empty. This matches the trimmed empty
            // string that GetInformation would store.
            return !String.IsNullOrWhiteSpace(nameTextBox.Text);
        }

        public event EventHandler NeedUpdatUI;
        
        private void notifyNeedUpdateUI()
        {
            // The handler is copied to a local first, so a subscriber that is removed between the
            // null check and the call cannot cause a null invocation.
            var ev = NeedUpdatUI;
            if (ev != null) ev(this, EventArgs.Empty);
        }

        private void nameTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // SetInformation must have run before this, because the name is written into _element
            // directly.
            _element.Name = nameTextBox.Text.Trim();

            notifyNeedUpdateUI();
        }

        private void elementTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ElementTypeChangeProtect(
                () =>
                {
                    TabularDataColumnType? type = TabularDataElementHelper.GetSelectedType(elementTypeComboBox);
                    // A null result, which means nothing is selected, also differs from EditList,
                    // so SelfSwitchToType is called with null.
                    if (type != TabularDataColumnType.EditList)
                        SelfSwitchToType(this, type);
                }
            );
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            nameTextBox = new MyTextEdit();
            label1 = new MyLabelControl();
            myLabelControl2 = new MyLabelControl();
            optionsTextBox = new MyMemoEdit();
            htmlTableAttributesTextBox = new MyTextEdit();
            myLabelControl3 = new MyLabelControl();
            elementTypeComboBox = new MyComboBoxEdit();
            myLabelControl1 = new MyLabelControl();
            ((ISupportInitialize)nameTextBox).BeginInit();
            ((ISupportInitialize)nameTextBox.Properties).BeginInit();
            ((ISupportInitialize)optionsTextBox.Properties).BeginInit();
            ((ISupportInitialize)htmlTableAttributesTextBox).BeginInit();
            ((ISupportInitialize)htmlTableAttributesTextBox.Properties).BeginInit();
            ((ISupportInitialize)elementTypeComboBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // nameTextBox
            // 
            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameTextBox.CueText = "Name";
            nameTextBox.Location = new Point(109, 0);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            nameTextBox.Properties.Appearance.Options.UseFont = true;
            nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nameTextBox.Properties.AutoHeight = false;
            nameTextBox.Properties.NullValuePrompt = null;
            nameTextBox.Size = new Size(269, 30);
            nameTextBox.TabIndex = 1;
            nameTextBox.EditValueChanged += nameTextBox_EditValueChanged;
            // 
            // label1
            // 
            label1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label1.IsGrayed = false;
            label1.Location = new Point(0, 5);
            label1.Name = "label1";
            label1.Size = new Size(39, 19);
            label1.TabIndex = 0;
            label1.Text = "Name:";
            // 
            // myLabelControl2
            // 
            myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl2.IsGrayed = false;
            myLabelControl2.Location = new Point(0, 42);
            myLabelControl2.Name = "myLabelControl2";
            myLabelControl2.Size = new Size(73, 19);
            myLabelControl2.TabIndex = 2;
            myLabelControl2.Text = "Listenwerte:";
            // 
            // optionsTextBox
            // 
            optionsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            optionsTextBox.CueText = "Mehrere Werte durch Strichpunkt trennen";
            optionsTextBox.Location = new Point(109, 37);
            optionsTextBox.Name = "optionsTextBox";
            optionsTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            optionsTextBox.Properties.Appearance.Options.UseFont = true;
            optionsTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            optionsTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            optionsTextBox.Properties.NullValuePrompt = null;
            optionsTextBox.Size = new Size(269, 125);
            optionsTextBox.TabIndex = 3;
            // 
            // htmlTableAttributesTextBox
            // 
            htmlTableAttributesTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            htmlTableAttributesTextBox.CueText = "attribute1=\"value1\" ...";
            htmlTableAttributesTextBox.Location = new Point(109, 169);
            htmlTableAttributesTextBox.Name = "htmlTableAttributesTextBox";
            htmlTableAttributesTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            htmlTableAttributesTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            htmlTableAttributesTextBox.Properties.Appearance.Options.UseFont = true;
            htmlTableAttributesTextBox.Properties.Appearance.Options.UseForeColor = true;
            htmlTableAttributesTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            htmlTableAttributesTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            htmlTableAttributesTextBox.Properties.AutoHeight = false;
            htmlTableAttributesTextBox.Properties.NullValuePrompt = null;
            htmlTableAttributesTextBox.Size = new Size(269, 30);
            htmlTableAttributesTextBox.TabIndex = 5;
            // 
            // myLabelControl3
            // 
            myLabelControl3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl3.IsGrayed = false;
            myLabelControl3.Location = new Point(0, 174);
            myLabelControl3.Name = "myLabelControl3";
            myLabelControl3.Size = new Size(101, 19);
            myLabelControl3.TabIndex = 4;
            myLabelControl3.Text = "HTML-Attribute:";
            // 
            // elementTypeComboBox
            // 
            elementTypeComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            elementTypeComboBox.CueText = null;
            elementTypeComboBox.DisplayMember = null;
            elementTypeComboBox.Location = new Point(109, 206);
            elementTypeComboBox.Name = "elementTypeComboBox";
            elementTypeComboBox.Properties.AllowFocused = false;
            elementTypeComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            elementTypeComboBox.Properties.Appearance.Options.UseFont = true;
            elementTypeComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            elementTypeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            elementTypeComboBox.Properties.AutoHeight = false;
            elementTypeComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            elementTypeComboBox.Properties.DropDownRows = 20;
            elementTypeComboBox.Properties.MaxLength = 255;
            elementTypeComboBox.Properties.NullValuePrompt = null;
            elementTypeComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            elementTypeComboBox.Size = new Size(269, 30);
            elementTypeComboBox.TabIndex = 7;
            elementTypeComboBox.SelectedIndexChanged += elementTypeComboBox_SelectedIndexChanged;
            // 
            // myLabelControl1
            // 
            myLabelControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new Point(0, 211);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(25, 19);
            myLabelControl1.TabIndex = 6;
            myLabelControl1.Text = "Typ:";
            // 
            // TabularDataElementEditListUserControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(elementTypeComboBox);
            Controls.Add(myLabelControl1);
            Controls.Add(htmlTableAttributesTextBox);
            Controls.Add(myLabelControl3);
            Controls.Add(optionsTextBox);
            Controls.Add(myLabelControl2);
            Controls.Add(nameTextBox);
            Controls.Add(label1);
            Name = "TabularDataElementEditListUserControl";
            Size = new Size(378, 236);
            ((ISupportInitialize)nameTextBox.Properties).EndInit();
            ((ISupportInitialize)nameTextBox).EndInit();
            ((ISupportInitialize)optionsTextBox.Properties).EndInit();
            ((ISupportInitialize)htmlTableAttributesTextBox.Properties).EndInit();
            ((ISupportInitialize)htmlTableAttributesTextBox).EndInit();
            ((ISupportInitialize)elementTypeComboBox.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
