/*
 * Serves any control that implements IGetSetValue by moving its ControlValue to and from the
 * host's element values under this field's name. Controls without that interface are left alone,
 * and an empty result comes back.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplGenericGetSetValue : DataExchangeImplBase
  {
    public DataExchangeImplGenericGetSetValue(WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues, AdditionalExchangeOptions options)
    {
      var result = new ExchangeResult();

      IGetSetValue xControl = control as IGetSetValue;
      if (xControl != null)
      {
        if (exchangeDirection == DataExchangeDirection.FromControlToItem)
        {
          // A field with no name keeps nothing: its entry is removed instead of written, and no
          // value check runs.
          if (string.IsNullOrEmpty(FieldDefinition.Name))
          {
            exchangeContext.Host.ElementValues.Remove(FieldDefinition.Name);
          }
          else
          {
            exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(xControl.ControlValue, exchangeContext.Host.HeadlineText, FieldDefinition, wantValidate);
          }
        }
        else
        {
          // Loading has no name check and no validation, and the stored object is assigned as it
          // is.
          xControl.ControlValue = exchangeContext.Host.ElementValues[FieldDefinition.Name];
        }
      }

      return result;
    }

    /// <summary>
    /// Live reads go to the shared generic reader, which gets the key, control, context, validate
    /// flag and this field definition.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
    {
      return DataLiveReadController.GenericReadControlValue(key, out value, control, exchangeContext, wantValidate, FieldDefinition);
    }
  }
}
