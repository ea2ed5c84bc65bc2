/*
 * Exchanges a CSS background-image selector's data with the host's element values under this
 * field's name. When the context reports that controls are not yet initialized, the control is
 * initialized first. Loading into the control also passes the article style and whether the
 * article is new.
 */
using NorvoFen.Main.Articles.ArticleDataInputs.CssBackgroundImageSelect;
using NorvoFen.Main.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using System.Windows;
using System.Windows.Forms;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplCssBackgroundImageSelect : DataExchangeImplBase
  {
    public DataExchangeImplCssBackgroundImageSelect(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
    {
      var result = new ExchangeResult();

      var xControl = (CssBackgroundImageSelectUserControl)control;

      // Runs before either direction, so the first exchange of either kind finds the control
      // ready.
      if (!exchangeContext.ControlsInitialized)
      {
        xControl.Initialize();
      }

      if (exchangeDirection == DataExchangeDirection.FromControlToItem)
      {
        xControl.GetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name);
      }
      else
      {
        xControl.SetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name, exchangeContext.Host.ArticleStyle, exchangeContext.Host.IsNew);
      }

      return result;
    }

    /// <summary>
    /// Live reads are not supported: the value is null and the result is false for any key.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
