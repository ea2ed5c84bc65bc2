/*
 * Shows a four-part padding value as one text field whose drop-down popup hosts a content control
 * for editing the parts one by one. Popup edits flow back through refreshGuiFields, which rebuilds
 * the text from the content control's model. Typed text goes the other way: it is validated,
 * parsed and pushed into the content control as a model. A shared flag keeps the two directions
 * from setting each other off, and owner, item, modified state and information get/set are handed
 * to the content control.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4
{
  /// <summary>
  /// Zusammenaddieren von 4 Einzelkomponenten zu einer String-Repräsentation
  /// </summary>
  public partial class Padding4UserControl : DevExpressXtraUserControlBase, ISimpleEditControl, IModifyAware
  {

    #region Variables

    private ISimpleEditControlOwner _owner;
    /// <summary>
    /// True while text and model are being synced in either direction, so the EditValueChanged or
    /// content-change events that this raises do not echo back.
    /// </summary>
    private bool _insideRefreshGuiFields = false;

    /// <summary>
    /// Compared with the trimmed text in DoUpdateUI; until SetAllowReset sets _allowReset, the
    /// delete button stays hidden.
    /// </summary>
    private object _resetValue;
    private bool _allowReset;

    #endregion

    protected override Padding DefaultMargin => MyTextEdit.DefMargin;

    #region Constructors

    public Padding4UserControl()
    {
      InitializeComponent();

      if (!DesignModeHelper.IsDesignMode)
        { imageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left; }

      if (!DesignModeHelper.IsDesignMode)
      {
        // Shrinks the control from its designer size of 479x233 to the text box's 97x30, so only
        // the text box takes layout space.
        this.Width = imageTextBox.Width;
        this.Height = imageTextBox.Height;
      }

      if (!DesignModeHelper.IsDesignMode)
      {
        // The reset (Delete) button starts hidden and is shown only through SetAllowReset or
        // DoUpdateUI; First throws if the designer's Delete button is missing.
        imageTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible = false;

        // Anchoring to the right only after the resize makes the text box stretch with the
        // control's width from here on.
        imageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

        // Popup edits only rewrite the text and raise the live notification; the committed
        // EditControlValueChanged follows when the popup closes.
        this.Padding4UserControlContentControl1.EditControlValueChanged += new EventHandler<NorvoFen.Main.PageContent.Articles.Common.DataExchange.EditControlValueChangedEventArgs>(simpleColorEditDropDownContentControl1_EditControlValueChanged);
  
        this.Padding4UserControlContentControl1.OKClicked += (a, b) => { this.imageTextBox.ClosePopup(); };

        this.Padding4UserControlContentControl1.NeedOpenDropDown += (a, b) => { this.imageTextBox.ShowPopup(); };
      }
    }

    #endregion

    #region Notifications

    public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
    public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

    private void notifyEditControlLiveValueChanged()
    {
      EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
    }

    private void notifyEditControlValueChanged()
    {
      EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
    }

    #endregion

    #region ISimpleEditControl

    void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
    {
      // The owner is passed on to the content control as well, so both share it.
      _owner = owner;
      ((ISimpleEditControl) this.Padding4UserControlContentControl1).SetOwner(owner);
    }

    void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
    {
      ((ISimpleEditControl)this.Padding4UserControlContentControl1).SetItem(item);
    }

    private void simpleColorEditDropDownContentControl1_EditControlValueChanged(object sender, EventArgs e)
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        //  Values en bloc in die Textbox holen
        refreshGuiFields();
        // Only the live notification is raised here, because the user may still be editing inside
        // the open popup.
        notifyEditControlLiveValueChanged();
      }
    }

    bool IModifyAware.IsModified
    {
      get
      {
        return ((IModifyAware) Padding4UserControlContentControl1).IsModified;
      }
      set
      {
        ((IModifyAware)Padding4UserControlContentControl1).IsModified = value;
      }
    }

    public void Initialize()
    {
    }

    public void GetInformation(StringObjectDictionary values, string fieldName)
    {
      Padding4UserControlContentControl1.GetInformation(values, fieldName);
    }

    public void SetInformation(StringObjectDictionary elementValues, string name, IArticleStyleLike articleStyle, bool isNew, ISimpleLiveNameValueStorage liveOtherValues)
    {
      // After loading, the text is rebuilt from the loaded model and the reset button's visibility
      // is checked again.
      Padding4UserControlContentControl1.SetInformation(elementValues, name, articleStyle, isNew, liveOtherValues);
      //  ins Textfeld schreiben
      refreshGuiFields();

      PerformUpdateUI(null);
    }

    #endregion

    #region Content syncing

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Skips work in design mode, while the application exits, and for updates the controller
      // filters out.
      if (DesignModeHelper.IsDesignMode) return;
      if (MainHost.Instance.IsExiting) return;
      if (!UuiController.ShouldProcess(information)) return;

      base.DoUpdateUI(information);

      // Example: with reset value null and text "   ", the trimmed "" counts as equal, so the
      // button is hidden.
      bool wantButtonVisible =
        _allowReset && 
        !DoValuesEqual(_resetValue, imageTextBox.Text.Trim());

      bool isVisible = imageTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible;

      // Returns early when the visibility already matches, which avoids a needless refresh.
      if (isVisible == wantButtonVisible) return;

      //  Button visibility ändern - and lockdown updating while doing so...
      imageTextBox.Properties.BeginUpdate();
      {
        imageTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible = wantButtonVisible;
      }
      // CancelUpdate closes the update block without the change notification that EndUpdate would
      // raise; the explicit Refresh then repaints the buttons.
      imageTextBox.Properties.CancelUpdate();

      imageTextBox.Refresh();
    }

    #endregion

    #region Helper methods

    /// <summary>
    /// Treats null and an empty string as equal, and values of different runtime types as unequal
    /// even when their text matches (int 4 against "4" gives false); otherwise it compares ToString
    /// results.
    /// </summary>
    public static bool DoValuesEqual(object v1, object v2)
    {
      if ((v1 == null && v2 is string && string.IsNullOrEmpty((string)v2)) ||
          (v2 == null && v1 is string && string.IsNullOrEmpty((string)v1)))
        return true;

      if (v1 == null && v2 == null) return true;
      if (v1 == null || v2 == null) return false;

      if (v1.GetType() != v2.GetType())
        return false;

      return v1.ToString() == v2.ToString();
    }

    private void refreshGuiFields()
    {
      // Setting Text below raises EditValueChanged, which must not parse the text straight back
      // into the model.
      if (_insideRefreshGuiFields) return;
      _insideRefreshGuiFields = true;

      // everything back to the textbox

      Padding4SelectModel model = Padding4UserControlContentControl1.GetModel();

      string modelString = model.MakeSingle();

      this.imageTextBox.Text = modelString.Trim();

      PerformUpdateUI(null);

      _insideRefreshGuiFields = false;
    }

    #endregion

    #region Event handlers

    private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
    {
      if (DesignModeHelper.IsDesignMode) return;

      notifyEditControlValueChanged();
    }

    /// <summary>
    /// Typed text that fails validation changes neither the model nor raises a notification, so the
    /// content control keeps its last valid value.
    /// </summary>
    private void imageTextBox_EditValueChanged(object sender, EventArgs e)
    {
      if (DesignModeHelper.IsDesignMode) return;

      if (!_insideRefreshGuiFields)
      {
        //  ge'valid'et und auseinanderfieseln
        if (Padding4SelectHelper.IsValid(this.imageTextBox.Text.Trim(), 4))
        {
          _insideRefreshGuiFields = true;

          Padding4SelectModel model = Padding4SelectHelper.ParseSingle(this.imageTextBox.Text.Trim());

          // If parsing yields null, the old model stays but the value-changed notification is
          // still raised.
          if (model != null)
            Padding4UserControlContentControl1.SetModel(model);

          notifyEditControlValueChanged();

          _insideRefreshGuiFields = false;

          PerformUpdateUI(null);
        }
      }
    }

    private void imageTextBox_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void imageTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      //  Enter-press
      if (e.KeyCode == Keys.Return)
      {
        // Pressing Enter commits whatever the text holds, even if it did not pass validation.
        notifyEditControlValueChanged();
      }
    }

    #endregion

    /// <summary>
    /// Shows the reset button at once; the next DoUpdateUI hides it again if the text already
    /// equals the reset value.
    /// </summary>
    public void SetAllowReset(object resetValue)
    {
      _resetValue = resetValue;
      _allowReset = true;

      this.imageTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible = true;
    }

    private void imageTextBox_ButtonPressed(object sender, ButtonPressedEventArgs e)
    {
      if (e.Button.Kind == ButtonPredefines.Delete)
      {
        // The reset text reaches the content control only through EditValueChanged, so it applies
        // only if it passes validation; a null reset value sets the text to null.
        this.imageTextBox.Text = _resetValue?.ToString();
      }
    }
  }

}
