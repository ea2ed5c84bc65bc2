/*
 * Splits a headline editor's value over four element-value entries: the text under the field name,
 * and alignment, level and color under the name with "_align", "_level" and "_color" appended.
 * Only the text goes through the controller's value check. When loading, style parts that are
 * empty or not strings fall back to the defaults of the single-headline field definition.
 */
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplSingleHeadline : DataExchangeImplBase
  {
    public DataExchangeImplSingleHeadline(WebStyleFieldDefinitionBase fieldDefinition)
    : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues, AdditionalExchangeOptions options)
    {
      var ret = new ExchangeResult();

      var xControl = (SingleHeadlineUserControlNew)control;

      // Requires a single-headline definition, and any other type throws InvalidCastException.
      var singleHeadlineInfo = (WebStyleFieldDefinitionSingleHeadline)FieldDefinition;
      bool initialized = exchangeContext.ControlsInitialized;

      if (exchangeDirection == DataExchangeDirection.FromControlToItem)
      {
        HeadlineInformation val;
        val = xControl.GetInformation();
        exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(val.Text, exchangeContext.Host.HeadlineText, singleHeadlineInfo, wantValidate);
        // Alignment, level and color are stored without validation, just as the control returned
        // them.
        exchangeContext.Host.ElementValues[FieldDefinition.Name + "_align"] = val.Align;
        exchangeContext.Host.ElementValues[FieldDefinition.Name + "_level"] = val.Level;
        exchangeContext.Host.ElementValues[FieldDefinition.Name + "_color"] = val.Color;
      }
      else
      {
        HeadlineInformation val = new HeadlineInformation();
        val.Text = exchangeContext.Host.ElementValues[FieldDefinition.Name] as string;
        val.Align = setIfEmpty(exchangeContext.Host.ElementValues[FieldDefinition.Name + "_align"] as string, singleHeadlineInfo.DefaultAlign);
        // The default level is a number turned into a tag name: DefaultLevel 2 becomes "h2", which
        // is used when the stored level is empty.
        val.Level = setIfEmpty(exchangeContext.Host.ElementValues[FieldDefinition.Name + "_level"] as string, string.Format("h{0}", singleHeadlineInfo.DefaultLevel));
        val.Color = setIfEmpty(exchangeContext.Host.ElementValues[FieldDefinition.Name + "_color"] as string, singleHeadlineInfo.DefaultColor);
        xControl.SetInformation(val);
      }

      return ret;
    }

    /// <summary>
    /// Returns value unless it is null or empty, and defaultValue otherwise. For example, a null
    /// alignment yields DefaultAlign, while "center" stays "center".
    /// </summary>
    private static string setIfEmpty(string value, string defaultValue)
    {
      if (!string.IsNullOrEmpty(value))
      {
        return value;
      }


      return defaultValue;
    }

    /// <summary>
    /// No live read: null and false for every key.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
    {
      value = null;
      return false;
    }
  }
}
