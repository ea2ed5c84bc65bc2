/*
 * Lets a group control that hosts its own editing surface take part in the exchange by forwarding
 * both exchanges and live reads to that nested surface.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using System.Windows;
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplStyleGroup : DataExchangeImplBase
  {
    public DataExchangeImplStyleGroup(WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues, AdditionalExchangeOptions options)
    {
      var ret = new ExchangeResult();
      var xControl = (ISurfaceEditorGroupControl)control;
      // The nested surface gets the direction and flags but not this exchange context. The title
      // is refreshed afterwards so it reflects the values just moved.
      xControl.SurfaceControl.ExchangeControlsData(exchangeDirection, onlyArticleStyle, wantValidate, liveOtherValues);
      xControl.UpdateTitle();
      return ret;
    }

    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
    {
      var xControl = (ISurfaceEditorGroupControl)control;
      // Live reads by key search the nested surface, and the options are passed through.
      return xControl.SurfaceControl.ReadControlData(key, out value, onlyArticleStyle, wantValidate, options);
    }
  }
}
