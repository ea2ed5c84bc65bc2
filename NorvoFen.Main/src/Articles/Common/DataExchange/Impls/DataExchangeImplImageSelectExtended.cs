/*
 * Binds an extended image-selection field to a control implementing
 * IImageEnterExtendedUserControl. Before the control is marked initialized, the control takes the
 * width and height lookup IDs from the field definition. The generic get/set exchange then moves
 * the image value in the requested direction. Key-based reads are not supported.
 */
using NorvoFen.Main.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.Main.Articles.Common.Impls;
using NorvoFen.Main.Articles.Common.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using System.Windows;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplImageSelectExtended : DataExchangeImplBase
  {
    public DataExchangeImplImageSelectExtended(WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
    {
      // A new result is created here and returned unchanged.
      var result = new ExchangeResult();

      // Both casts throw InvalidCastException if the control or field definition is of another
      // type. This happens before the initialization check, so the check cannot avoid it.
      var xControl = (IImageEnterExtendedUserControl)control;
      var fieldDefinitionImageSelectExtended = (WebStyleFieldDefinitionImageSelectExtended)FieldDefinition;

      // The lookup IDs are assigned only while controls are not yet initialized, so repeat
      // exchanges keep whatever the control already holds.
      if (!exchangeContext.ControlsInitialized)
      {
        xControl.WidthLookupUniqueID = fieldDefinitionImageSelectExtended.WidthLookupUniqueID;
        xControl.HeightLookupUniqueID = fieldDefinitionImageSelectExtended.HeightLookupUniqueID;
      }

      // Follows the lookup setup, so both IDs are already on the control when the value moves.
      new DataExchangeImplGenericGetSetValue(FieldDefinition).ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues);

      return result;
    }

    /// <summary>
    /// Always returns false and sets value to null, whatever the key.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
