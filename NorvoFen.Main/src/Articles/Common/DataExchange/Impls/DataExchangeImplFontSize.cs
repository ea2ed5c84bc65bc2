/*
 * Copies a font-size choice between a font-size selector and the host's element values under this
 * field's name, initializing the control first on a not-yet-initialized context. Saving reads the
 * control's string and stores it after the controller's value check, which gets the headline text,
 * the font-size definition and the validate flag. Loading hands the stored string back to the
 * control.
 */
using NorvoFen.Main.Articles.Common.Impls;
using NorvoFen.Main.Articles.Common.Styles;
using NorvoFen.Main.Articles.ArticleDataInputs.FontSizeSelect;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using System.Windows;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplFontSize : DataExchangeImplBase
  {
    public DataExchangeImplFontSize(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
    {
      var result = new ExchangeResult();

      var xControl = (FontSizeSelectControl)control;
      // The cast fails with InvalidCastException for any other definition type, and the typed
      // definition is what the value check receives.
      var fieldDefinitionFontSize = (WebStyleFieldDefinitionFontSize)FieldDefinition;

      if (!exchangeContext.ControlsInitialized)
      {
        xControl.Initialize();
      }

      if (exchangeDirection == DataExchangeDirection.FromControlToItem)
      {
        string val;
        xControl.GetData(out val);
        exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(val, exchangeContext.Host.HeadlineText, fieldDefinitionFontSize, wantValidate);
      }
      else
      {
        // Stored values that are not strings turn into null here.
        string val = exchangeContext.Host.ElementValues[FieldDefinition.Name] as string;
        xControl.SetData(val);
      }

      return result;
    }

    /// <summary>
    /// No live read: null and false.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
