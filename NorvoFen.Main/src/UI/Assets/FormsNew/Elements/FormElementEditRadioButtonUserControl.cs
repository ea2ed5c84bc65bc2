/*
 * Binds one radio-button form element to a name box and an options memo. Initialize stores the
 * element and fills both boxes, joining its values into text; FillControlsToItem later writes them
 * back, splitting that text into values. Each name edit also writes the trimmed name at once and
 * raises NeedUpdatUI. Initialize must run before any edit or save, as both use the stored element.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Rendering.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomMemoEdit;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.Assets.FormsNew.Elements {
	public class FormElementEditRadioButtonUserControl : DevExpressXtraUserControlBase, IFormElementControl {
		private WebFormAssetElement _element;

		private IContainer components;
		private MyMemoEdit optionsTextBox;
		private MyTextEdit nameTextBox;
		private MyLabelControl label2;
		private MyLabelControl label1;

		public FormElementEditRadioButtonUserControl() {
			InitializeComponent();
		}
		public WebFormAssetElement Element {
			get {
				return _element;
			}
		}

		void IFormElementControl.Initialize(WebFormAssetElement element) {
			// Set before the name box is filled, since changing that box can run the handler that
			// writes into this element.
			_element = element;
			nameTextBox.Text = element.Name;
			optionsTextBox.Text = FormAssetRenderer.JoinListValues(element.Values);
		}
		public override void FillControlsToItem() {
			base.FillControlsToItem();

			// Saves the name as typed, without the trim applied while editing.
			_element.Name = nameTextBox.Text;
			_element.Values = FormAssetRenderer.SplitListValues(optionsTextBox.Text);
		}

		public event EventHandler NeedUpdatUI;
		private void notifyNeedUpdateUI() {
			// Copied to a local so a handler removed after the null check is still called without
			// a null reference.
			EventHandler ev = NeedUpdatUI;
			if (ev != null) {
				ev(this, EventArgs.Empty);
			}
		}

		private void nameTextBox_EditValueChanged(object sender, EventArgs e) {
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
		/// Layout, label text and prompts come from the resource file; only the name box is wired
		/// to a change handler.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormElementEditRadioButtonUserControl));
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
			this.optionsTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("optionsTextBox.Properties.Appearance.Font")));
			this.optionsTextBox.Properties.Appearance.Options.UseFont = true;
			this.optionsTextBox.Properties.NullValuePrompt = resources.GetString("optionsTextBox.Properties.NullValuePrompt");
			this.optionsTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("optionsTextBox.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
			this.nameTextBox.Properties.Appearance.Options.UseFont = true;
			this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
			this.nameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.nameTextBox.EditValueChanged += new EventHandler(this.nameTextBox_EditValueChanged);
			// 
			// label2
			// 
			this.label2.Appearance.Font = ((Font)(resources.GetObject("label2.Appearance.Font")));
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			this.label1.Appearance.Font = ((Font)(resources.GetObject("label1.Appearance.Font")));
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// FormElementEditRadioButtonUserControl
			// 
			this.Appearance.Font = ((Font)(resources.GetObject("FormElementEditRadioButtonUserControl.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.optionsTextBox);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "FormElementEditRadioButtonUserControl";
			((ISupportInitialize)(this.optionsTextBox.Properties)).EndInit();
			((ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
