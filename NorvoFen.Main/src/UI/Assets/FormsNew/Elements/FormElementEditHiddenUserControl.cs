/*
 * Lets the user edit a hidden form field's name and value. Initialize copies the element into the
 * two text boxes, and FillControlsToItem writes both trimmed values back. Every change to the name
 * is written to the element at once and raises NeedUpdatUI. Initialize must run before either
 * path, since both dereference _element.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.Basics.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

namespace NorvoFen.Main.UI.Assets.FormsNew.Elements
{
    public partial class FormElementEditHiddenUserControl : SolsaRel.General.Base.DevExpressXtraUserControlBase, IFormElementControl
    {
        private WebFormAssetElement _element;
        public FormElementEditHiddenUserControl()
        {
            InitializeComponent();
        }

        #region IFormElementControl Members
        void IFormElementControl.Initialize(WebFormAssetElement element)
        {
            _element = element;

            this.nameTextBox.Text = element.Name;
            this.textTextBox.Text = element.Value;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Trimming means surrounding spaces typed by the user never reach the stored element.
            _element.Name = nameTextBox.Text.Trim();
            _element.Value = textTextBox.Text.Trim();
        }

        public bool IsValidToStore()
        {
            // Hidden fields pass validation with any name or value, even empty ones.
            return true;
        }

        public WebFormAssetElement Element
        {
            get { return _element; }
        }

        public new event EventHandler NeedUpdatUI;

        private void notifyNeedUpdateUI()
        {
            // Copying the delegate first keeps a listener that unsubscribes after the null check
            // from causing a null call.
            var eh = NeedUpdatUI;
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }
        #endregion

        private void nameTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Writing the name on each change lets listeners read the element's current name when
            // the event fires.
            _element.Name = nameTextBox.Text.Trim();
            notifyNeedUpdateUI();
        }
    }
}
