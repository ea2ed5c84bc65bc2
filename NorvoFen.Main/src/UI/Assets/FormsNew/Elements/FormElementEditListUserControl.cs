/*
 * A user control that edits a list-type form element: its name and its options text. Initialize
 * copies the element's name and its values, joined by JoinListValues, into two edit boxes.
 * FillControlsToItem writes both back, splitting the options text with SplitListValues. Name edits
 * also reach the element as soon as they happen, trimmed, and raise NeedUpdatUI. Initialize must
 * run before any edit or fill, since both use _element.
 */
using System;
using System.ComponentModel;

using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomMemoEdit;
using SolsaRel.Skinning.CustomTextEdit;

using SolsaRel.General.Base;

using ZP=NorvoFen.RuntimeBusinessLogic.Rendering.Core.FormAssetRenderer;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

namespace NorvoFen.Main.UI.Assets.FormsNew.Elements {
    public class FormElementEditListUserControl : DevExpressXtraUserControlBase, IFormElementControl {
        WebFormAssetElement _element;

        private IContainer components;
        private MyMemoEdit optionsTextBox;
        private MyTextEdit nameTextBox;
        private MyLabelControl label2;
        private MyLabelControl label1;

        public FormElementEditListUserControl() {
            InitializeComponent();
        }

        public WebFormAssetElement Element {
            get { return _element; }
        }

        #region IFormElementControl Members
        void IFormElementControl.Initialize(WebFormAssetElement element) {
            // Assigned before the boxes are filled, because the name box's change handler writes
            // to _element.
            _element = element;

            nameTextBox.Text = element.Name;
            optionsTextBox.Text = ZP.JoinListValues(element.Values);
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();

            _element.Name = nameTextBox.Text;
            _element.Values = ZP.SplitListValues(optionsTextBox.Text);
        }
        #endregion

        public event EventHandler NeedUpdatUI;

        void notifyNeedUpdateUI() {
            // Copying to a local keeps a handler removed between the check and the call from
            // causing a null invocation.
            var ev = NeedUpdatUI;
            if( ev != null ) {
                ev(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Writes the name on every change, so listeners see it before FillControlsToItem runs.
        /// </summary>
        void nameTextBox_EditValueChanged(object sender, EventArgs e) {
            _element.Name = nameTextBox.Text.Trim();
            notifyNeedUpdateUI();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. Fonts, prompts and layout come from the control's resources,
        /// and only the name box gets a change handler.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormElementEditListUserControl));
            this.optionsTextBox = new MyMemoEdit();
            this.nameTextBox = new MyTextEdit();
            this.label2 = new MyLabelControl();
            this.label1 = new MyLabelControl();
            ((ISupportInitialize)(this.optionsTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // optionsTextBox
            // 
            resources.ApplyResources(this.optionsTextBox, "optionsTextBox");
            this.optionsTextBox.Name = "optionsTextBox";
            this.optionsTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("optionsTextBox.Properties.Appearance.Font")));
            this.optionsTextBox.Properties.Appearance.Options.UseFont = true;
            this.optionsTextBox.Properties.NullValuePrompt = resources.GetString("optionsTextBox.Properties.NullValuePrompt");
            this.optionsTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("optionsTextBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
            this.nameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.nameTextBox.EditValueChanged += new EventHandler(this.nameTextBox_EditValueChanged);
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FormElementEditListUserControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("FormElementEditListUserControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.optionsTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FormElementEditListUserControl";
            ((ISupportInitialize)(this.optionsTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
