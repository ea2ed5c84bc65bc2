/*
 * Binds a template selector to the article's item-template name instead of to the element values,
 * with no validation in either direction.
 */
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using System.Windows;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplItemTemplateSelect : DataExchangeImplBase
  {
    public DataExchangeImplItemTemplateSelect(WebStyleFieldDefinitionBase fieldDefinition)
    : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues, AdditionalExchangeOptions options)
    {
      var result = new ExchangeResult();

      // This is a hard cast, so a control without IGetSetValue throws InvalidCastException.
      IGetSetValue xControl = (IGetSetValue)control;
      if (exchangeDirection == DataExchangeDirection.FromControlToItem)
      {
        // The string cast throws if the control holds a non-string value, and null passes through
        // as null.
        exchangeContext.Host.Article.ItemTemplateName = (string)xControl.ControlValue;
      }
      else
      {
        xControl.ControlValue = exchangeContext.Host.Article.ItemTemplateName;
      }

      return result;
    }

    /// <summary>
    /// No live read for any key.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
    {
      value = null;
      return false;
    }
  }
}
