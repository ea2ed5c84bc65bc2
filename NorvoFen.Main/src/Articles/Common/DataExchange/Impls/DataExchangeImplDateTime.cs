/*
 * Binds a date field to a DateEdit control by letting the generic get/set exchange move the value
 * in either direction. When filling the control from the item, it then clears the editor if the
 * loaded date fails DateTimeHelper.IsDateValid. Key-based reads are not supported.
 */
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using System.Windows;
using System.Windows.Forms;
using System;
using DevExpress.XtraEditors;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplDateTime : DataExchangeImplBase
  {
    public DataExchangeImplDateTime(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
    {
      // The generic exchange does the actual value transfer for both directions, and its result is
      // what this method returns.
      var ret = new DataExchangeImplGenericGetSetValue(FieldDefinition).ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues);

      if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
      {
        var xControl = (DateEdit)control;
        // The cast to DateEdit happens only in this direction, so any other control type throws
        // InvalidCastException here. Setting EditValue to null leaves the editor empty instead of
        // showing the rejected date.
        if (!DateTimeHelper.IsDateValid(xControl.DateTime))
        {
          xControl.EditValue = null;
        }
      }

      return ret;
    }

    /// <summary>
    /// Always reports false with a null value, whatever the key.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
