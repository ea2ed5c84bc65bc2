/*
 * Binds a control's boolean value to one of a web article's inheritance flags. The flag used
 * depends on whether the article inherits from another page item: an InheritedFromPageItemID above
 * zero selects UseInheritanceFromParent, otherwise UseInheritanceToChildren, in both directions.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using EltaTor.Common;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageItems.Common.DataExchange.Impls
{
  public class DataExchangeImplInheritanceSelect : DataExchangeImplBase
  {
    public DataExchangeImplInheritanceSelect(WebStyleFieldDefinitionBase fieldDefinition)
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

      var v_IsValueControl = (IGetSetValue) control;
      // The host page item must be a WebArticle and the control must implement IGetSetValue, or
      // these casts throw.
      var v_Host = (WebArticle) exchangeContext.Host.PageItem;

      if (exchangeDirection == DataExchangeDirection.FromControlToItem)
      {
        // With ID 12 the control value is stored into UseInheritanceFromParent; with ID 0 or a
        // negative ID it goes into UseInheritanceToChildren.
        if (v_Host.InheritedFromPageItemID > 0)
        {
          v_Host.UseInheritanceFromParent = ConvertHelper.ToBoolean(v_IsValueControl.ControlValue);
        }
        else
        {
          v_Host.UseInheritanceToChildren = ConvertHelper.ToBoolean(v_IsValueControl.ControlValue);
        }
      }
      else
      {
        // Every direction other than FromControlToItem loads the control. The flag choice matches
        // the write branch, so a round trip reads and writes the same property.
        v_IsValueControl.ControlValue = v_Host.InheritedFromPageItemID > 0 ? 
                                          v_Host.UseInheritanceFromParent 
                                          : v_Host.UseInheritanceToChildren;
      }

      return v_Result;
    }

    /// <summary>
    /// Reads by key are never answered here, and value is null.
    /// </summary>
    public override bool ReadControlData(
                              string key,
                              out string value,
                              Control control,
                              bool onlyArticleStyle,
                              ExchangeContext exchangeContext,
                              bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
