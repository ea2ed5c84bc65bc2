/*
 * Handles the HTML WYSIWYG editor with the same exchange as the generic get/set implementation.
 * The one difference: when loading a value into the editor, it first writes that value to the info
 * log. Live reads are not overridden, so they use the inherited generic reader.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using EltaTor.Logging;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageItems.Common.DataExchange.Impls
{
  public class DataExchangeImplHtmlWysiwygEditor : DataExchangeImplGenericGetSetValue
  {
    public DataExchangeImplHtmlWysiwygEditor(WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition) {}

    /// <summary>
    /// Repeats the inherited control-to-item path unchanged. Only the item-to-control branch adds
    /// logging.
    /// </summary>
    public override ExchangeResult ExchangeControlsData(
                                      DataExchangeDirection exchangeDirection,
                                      Control control,
                                      bool onlyArticleStyle,
                                      ExchangeContext exchangeContext,
                                      bool wantValidate,
                                      ISimpleLiveNameValueStorage liveOtherValues)
    {
      var v_Result = new ExchangeResult();

      var v_GSV = control as IGetSetValue;

      if (v_GSV != null)
      {
        if (exchangeDirection == DataExchangeDirection.FromControlToItem)
        {
          if (string.IsNullOrEmpty(this.FieldDefinition.Name))
          {
            exchangeContext.Host.ElementValues[this.FieldDefinition.Name] = string.Empty;
          }
          else
          {
            exchangeContext.Host.ElementValues[this.FieldDefinition.Name] =
                                    DataExchangeController.CheckValidateValue(
                                                            v_GSV.ControlValue,
                                                            exchangeContext.Host.HeadlineText,
                                                            this.FieldDefinition,
                                                            wantValidate);
          }
        }
        else
        {
          var v_LocalValue = exchangeContext.Host.ElementValues[this.FieldDefinition.Name];
          // A null value is logged as an empty string, so the log call never dereferences null.
          // The unchanged value, null included, is still assigned to the control.
          LogCentral.Current.LogInfo(v_LocalValue == null ? string.Empty : v_LocalValue.ToString());

          v_GSV.ControlValue = v_LocalValue;
        }
      }

      return v_Result;
    }
  }
}
