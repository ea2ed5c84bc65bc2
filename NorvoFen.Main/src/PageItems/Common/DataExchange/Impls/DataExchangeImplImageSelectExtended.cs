/*
 * Exchanges extended image-select fields. Before the controls are first initialized, it copies the
 * width and height lookup IDs from the definition onto the editor, then hands the value transfer
 * to the generic get/set implementation. The result it returns is a new ExchangeResult created in
 * this method.
 */
using System.Windows.Forms;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.PageItems.Common.DataExchange.Impls
{
  public class DataExchangeImplImageSelectExtended : DataExchangeImplBase
  {
    public DataExchangeImplImageSelectExtended(WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition) {}

    public override ExchangeResult ExchangeControlsData(
                                      DataExchangeDirection exchangeDirection,
                                      Control control,
                                      bool onlyArticleStyle,
                                      ExchangeContext exchangeContext,
                                      bool wantValidate,
                                      ISimpleLiveNameValueStorage liveOtherValues)
    {
      var v_Result = new ExchangeResult();

      // Both casts throw InvalidCastException if the control or the definition is of another type.
      var v_ImageSelectEditor = (IImageEnterExtendedUserControl)control;
      var v_Definition = (WebStyleFieldDefinitionImageSelectExtended)this.FieldDefinition;

      // The lookup IDs are set only while ControlsInitialized is false, so later exchanges on the
      // same context do not reset them.
      if (!exchangeContext.ControlsInitialized)        
      {
        v_ImageSelectEditor.WidthLookupUniqueID = v_Definition.WidthLookupUniqueID;
        v_ImageSelectEditor.HeightLookupUniqueID = v_Definition.HeightLookupUniqueID;
      }

      var v_Impl = new DataExchangeImplGenericGetSetValue(this.FieldDefinition);
      v_Impl.ExchangeControlsData(
                                      exchangeDirection,
                                      control,
                                      onlyArticleStyle,
                                      exchangeContext,
                                      wantValidate,
                                      liveOtherValues);

      return v_Result;
    }

    /// <summary>
    /// Reads by key never match for this field type, and value stays null.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
