/*
 * Binds one single-line text form element to editors for its name, width, maximum length, default
 * text and required flag. Initialize copies the element's fields into the editors, and
 * FillControlsToItem copies them back, trimming the strings and converting the spin values to int.
 * Editing the name updates the element at once, while every editor change raises NeedUpdatUI so
 * listeners can refresh.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using SolsaRel.General.Base;

namespace NorvoFen.Main.UI.Assets.FormsNew.Elements {
    public partial class FormElementEditTextSingleLineUserControl : DevExpressXtraUserControlBase, IFormElementControl {
        private WebFormAssetElement _element;

        public FormElementEditTextSingleLineUserControl() {
            InitializeComponent();
        }

        public WebFormAssetElement Element {
            get {
                return _element;
            }
        }

        void IFormElementControl.Initialize(WebFormAssetElement element) {
            // Assigned before the editors are filled because nameTextBox_EditValueChanged writes
            // to _element directly.
            _element = element;
            nameTextBox.Text = Element.Name;
            widthTextBox.Value = Element.Width;
            // The maximum-length editor is stored in, and read back from, the element's Height.
            maxLengthTextBox.Value = Element.Height;
            defaultTextBox.Text = Element.DefaultValue;
            inputRequiredCheckBox.Checked = Element.IsRequired;
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();
            Element.Name = nameTextBox.Text.Trim();
            // Convert.ToInt32 rounds the decimal spin value; both spin editors take whole numbers
            // up to 1000, so 250 stays 250.
            Element.Width = Convert.ToInt32(widthTextBox.Value);
            Element.Height = Convert.ToInt32(maxLengthTextBox.Value);
            Element.IsRequired = inputRequiredCheckBox.Checked;
            Element.DefaultValue = defaultTextBox.Text.Trim();
        }

        public event EventHandler NeedUpdatUI;

        private void notifyNeedUpdateUI() {
            if (NeedUpdatUI != null) {
                NeedUpdatUI(this, EventArgs.Empty);
            }
        }

        private void nameTextBox_EditValueChanged(object sender, EventArgs e) {
            // Only the name is written back live; the other fields reach the element only through
            // FillControlsToItem.
            _element.Name = nameTextBox.Text.Trim();
            notifyNeedUpdateUI();
        }

        private void widthTextBox_EditValueChanged(object sender, EventArgs e) {
            notifyNeedUpdateUI();
        }

        private void maxLengthTextBox_EditValueChanged(object sender, EventArgs e) {
            notifyNeedUpdateUI();
        }

        private void inputRequiredCheckBox_CheckedChanged(object sender, EventArgs e) {
            notifyNeedUpdateUI();
        }

        private void defaultTextBox_EditValueChanged(object sender, EventArgs e) {
            notifyNeedUpdateUI();
        }
    }
}
