/*
 * Exchanges an HTML WYSIWYG editor's value like the generic IGetSetValue exchange it derives from,
 * with two differences. A field with no name gets an empty string instead of having its entry
 * removed. Each value loaded into the editor is first written to the log.
 */
using EltaTor.Logging;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using System.Windows.Forms;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplHtmlWysiwygEditor : DataExchangeImplGenericGetSetValue
  {
    public DataExchangeImplHtmlWysiwygEditor(WebStyleFieldDefinitionBase fieldDefinition)
    : base(fieldDefinition)
    {
    }

    /// <summary>
    /// Live reads are not overridden here and stay with the base class.
    /// </summary>
    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
    {
      var result = new ExchangeResult();

      EltaTor.WinForms.Common.IGetSetValue xControl = control as EltaTor.WinForms.Common.IGetSetValue;
      if (xControl != null)
      {
        if (exchangeDirection == DataExchangeDirection.FromControlToItem)
        {
          if (string.IsNullOrEmpty(FieldDefinition.Name))
          {
            exchangeContext.Host.ElementValues[FieldDefinition.Name] = string.Empty;
          }
          else
          {
            exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(xControl.ControlValue, exchangeContext.Host.HeadlineText, FieldDefinition, wantValidate);
          }
        }
        else
        {
          var val = exchangeContext.Host.ElementValues[FieldDefinition.Name];
          // A null value is logged as an empty string, while the value itself, null included,
          // still goes to the editor.
          LogCentral.Current.LogInfo(val?.ToString() ?? string.Empty);
          xControl.ControlValue = val;
        }
      }

      return result;
    }
  }
}
