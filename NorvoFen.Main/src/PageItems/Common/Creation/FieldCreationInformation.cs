/*
 * Pairs one style field definition with the WinForms controls built for it: an optional caption
 * label, the editor control and an optional information icon, all added to the same owning
 * control. CreateControl adds them to the owner's Controls in that order. The editor is built by
 * the implementation that FieldCreationImplFactory picks, and any non-visual page item that
 * implementation returns is handed to the creation host to keep.
 * FieldCreationInformationCollection builds one entry per definition in input order, and
 * DataExchangeController depends on that order because it pairs entries with exchange information
 * by index.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.NonVisuals;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using SolsaRel.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.PageItems.Common.Creation
{
  public class FieldCreationInformation
  {
    private readonly IControlsCreationHost _creationHost;
    private readonly WebStyleFieldDefinitionBase _fieldDefinition;
    private readonly Control _owningControl;
    private readonly ToolTipController _toolTipController;

    public FieldCreationInformation(
        WebStyleFieldDefinitionBase fieldDefinition,
        Control owningControl,
        ToolTipController toolTipController,
        IControlsCreationHost creationHost)
    {
      _fieldDefinition = fieldDefinition;
      _owningControl = owningControl;
      _toolTipController = toolTipController;
      _creationHost = creationHost;
    }

    /// <summary>
    /// The host's hide-labels setting overrides the field's own setting, and a null definition
    /// gives false instead of throwing.
    /// </summary>
    private bool wantCreateLabel
    {
      get
      {
        return !_creationHost.WantHideLabels && _fieldDefinition != null && _fieldDefinition.WantShowLabel;
      }
    }

    private bool wantCreateInfoTextControl
    {
      get { return _fieldDefinition != null && _fieldDefinition.WantShowInfoText; }
    }

    public Control Label { get; private set; }

    public Control Control { get; private set; }

    public Control InfoText { get; private set; }

    public NonVisualPageItemBase NonVisualPageItem { get; private set; }

    /// <summary>
    /// Throws a NullReferenceException when the object was built with a null definition, unlike the
    /// two flags above.
    /// </summary>
    public int StyleFieldID
    {
      get { return _fieldDefinition.ID; }
    }

    /// <summary>
    /// Control stays null until this method runs, and the exchange and read code skip fields whose
    /// control is null. The create flag goes to the implementation unchanged, and the
    /// YPaddingAddTop value of uiFieldDefinition is overwritten with the value the implementation
    /// reports.
    /// </summary>
    public CreationResult CreateControl(
                              bool create,
                              UIOptimizedFieldDefinition uiFieldDefinition,
                              CreationContext creationContext)
    {
      if (this.wantCreateLabel)
      {
        MyLabelControl v_Label;

        // A definition labelled "Title" gets the caption "Title:".
        this.Label = v_Label = new MyLabelControl
        {
          Text = this._fieldDefinition.Label + ":",
          Padding = new Padding(0),
          Margin = new Padding(0),
          AutoSize = true
        };

        this._owningControl.Controls.Add(v_Label);
      }

      // A new implementation is created for this call and not stored, so IntelligentGetFieldValue
      // asks the factory for another one later.
      var v_Impl = FieldCreationImplFactory.FactorizeImplementation(this._fieldDefinition);

      var v_Result = v_Impl.CreateControl(create, creationContext, uiFieldDefinition);
      this.Control = v_Result.Control;
      this.NonVisualPageItem = v_Result.NonVisualPageItem;

      // The implementation may return no control; in that case Control stays null and nothing is
      // added to the owner.
      if (v_Result.Control != null)
      {
        this._owningControl.Controls.Add(this.Control);
      }

      if(v_Result.NonVisualPageItem != null)
      {
        this._creationHost.RememberNonVisualPageItem(v_Result.NonVisualPageItem);
      }

      // Written back for every field, so a value left from an earlier creation run is replaced.
      uiFieldDefinition.YPaddingAddTop = v_Result.YPaddingAddTop;

      if (wantCreateInfoTextControl)
      {
        PictureBox v_PictureBox;
        this.InfoText = v_PictureBox = new PictureBox
          {
            Padding = new Padding(0),
            Margin = new Padding(0),
            AutoSize = true,
            TabStop = false,
            SizeMode = PictureBoxSizeMode.AutoSize,
            Image = PageItemsCreationResourcesHolder.InformationSmallWhite,
            Cursor = Cursors.Help
          };

        // A click opens the full info text only while Ctrl is held; a plain click does nothing
        // besides the tooltip.
        v_PictureBox.Click += (param0, param1) =>
          {
            if (Control.ModifierKeys.HasFlag(Keys.Control))
            {
              _creationHost.ShowInfoText(_fieldDefinition.UserInfoText);
            }
          };

        // The delay is set on the shared tooltip controller, so it applies to every tooltip that
        // controller shows, not only this icon.
        _toolTipController.AutoPopDelay = 20000;
        _toolTipController.SetToolTip(v_PictureBox, _fieldDefinition.UserInfoText);

        this._owningControl.Controls.Add(v_PictureBox);
      }

      return v_Result;
    }

    /// <summary>
    /// The requested name is compared with the definition name ignoring case, so "Headline" matches
    /// "HEADLINE". On a match, a new implementation reads the stored Control, which is still null
    /// if CreateControl has not run or built no control. On a miss, value is an empty string and
    /// the method returns false.
    /// </summary>
    public bool IntelligentGetFieldValue(
                              string name,
                              bool isCreated,
                              out string value,
                              IDynamicDialogPartProvider provider)
    {
      if (string.Compare(this._fieldDefinition.Name, name, System.StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        var v_Impl = FieldCreationImplFactory.FactorizeImplementation(
                                                              this._fieldDefinition);

        value = v_Impl.IntelligentGetFieldValue(name, isCreated, Control, provider);

        return true;
      }

      value = string.Empty;
      return false;
    }
  }

  public class FieldCreationInformationCollection : List<FieldCreationInformation>
  {
    /// <summary>
    /// AddRange runs the deferred Select at once, so every entry exists before this returns; no
    /// controls are created yet.
    /// </summary>
    public static FieldCreationInformationCollection Create(
                              IEnumerable<WebStyleFieldDefinitionBase> fieldDefinitions,
                              Control owningControl,
                              ToolTipController toolTipController,
                              IControlsCreationHost creationHost)
    {
      var v_Infos = new FieldCreationInformationCollection();
      v_Infos.AddRange(fieldDefinitions
        .Select(fieldDefinition => new FieldCreationInformation(
                                                        fieldDefinition,
                                                        owningControl,
                                                        toolTipController,
                                                        creationHost)));

      return v_Infos;
    }
  }
}
