/*
 * Edits a multi-line text form element. Initialize loads the element's values into the editors,
 * FillControlsToItem writes them back trimmed and converted to int, and each editor change raises
 * NeedUpdatUI so the host can refresh.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using SolsaRel.General.Base;

namespace NorvoFen.Main.UI.Assets.FormsNew.Elements {
  public partial class FormElementEditTextMultiLineUserControl : DevExpressXtraUserControlBase, IFormElementControl {
    public FormElementEditTextMultiLineUserControl() {
      InitializeComponent();
    }
    
    private WebFormAssetElement _element;

    public WebFormAssetElement Element {
      get { return _element; }
    }

    #region IFormElementControl Members

    void IFormElementControl.Initialize(WebFormAssetElement element) {
      // Assigned first because setting nameTextBox.Text below fires its change handler, which
      // writes into _element.
      _element = element;
      nameTextBox.Text = Element.Name;
      widthTextBox.Value = Element.Width;
      maxLengthTextBox.Value = Element.Height; // passing as height
      defaultTextBoxMultiLine.Text = Element.DefaultValue;
      inputRequiredCheckBox.Checked = Element.IsRequired;
    }

    public override void FillControlsToItem() {
      base.FillControlsToItem();
      Element.Name = nameTextBox.Text.Trim();
      Element.Width = Convert.ToInt32(widthTextBox.Value);
      // The designer limits this spinner to 2 through 50, so Height receives a value in that
      // range.
      Element.Height = Convert.ToInt32(maxLengthTextBox.Value); // passing in height
      Element.IsRequired = inputRequiredCheckBox.Checked;
      Element.DefaultValue = defaultTextBoxMultiLine.Text.Trim();
    }

    public event EventHandler NeedUpdatUI;

    #endregion

    private void notifyNeedUpdateUI() {
      // Copied to a local so the delegate cannot become null between the check and the call.
      EventHandler tempHandler = NeedUpdatUI;
      if (tempHandler != null) {
        tempHandler(this, EventArgs.Empty);
      }
    }

    private void nameTextBox_EditValueChanged(object sender, EventArgs e) {
      _element.Name = nameTextBox.Text.Trim();
      notifyNeedUpdateUI();
    }

    /// <summary>
    /// Only the name is pushed to the element on each edit; the other fields reach it through
    /// FillControlsToItem.
    /// </summary>
    private void widthTextBox_EditValueChanged(object sender, EventArgs e) {
      notifyNeedUpdateUI();
    }

    private void maxLengthTextBox_EditValueChanged(object sender, EventArgs e) {
      notifyNeedUpdateUI();
    }

    private void inputRequiredCheckBox_CheckedChanged(object sender, EventArgs e) {
      notifyNeedUpdateUI();
    }

    private void defaultTextBoxMultiLine_EditValueChanged(object sender, EventArgs e) {
      notifyNeedUpdateUI();
    }
  }
}
