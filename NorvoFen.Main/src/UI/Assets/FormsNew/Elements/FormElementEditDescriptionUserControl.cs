/*
 * Edits a form element's Value as HTML through the embedded editor's document body. Initialize
 * loads Value into the editor, and FillControlsToItem writes the edited body back after the base
 * class step. Initialize must run first, or Element is still null.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeGui;
using SolsaRel.General.Base;

namespace NorvoFen.Main.UI.Assets.FormsNew.Elements {
    public partial class FormElementEditDescriptionUserControl : DevExpressXtraUserControlBase, IFormElementControl {
        public FormElementEditDescriptionUserControl() {
            InitializeComponent();
        }

        public WebFormAssetElement Element { get; private set; }

        void IFormElementControl.Initialize(WebFormAssetElement element) {
            Element = element;
            descriptionTextControl.WebBrowser.DocumentTextBody = element.Value;
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();
            // Replaces Value entirely with the editor's current body text.
            Element.Value = descriptionTextControl.WebBrowser.DocumentTextBody;
        }

        public event EventHandler NeedUpdatUI;
        private void notifyNeedUpdateUI() {
            if (NeedUpdatUI != null) {
                NeedUpdatUI(this, EventArgs.Empty);
            }
        }
    }
}
