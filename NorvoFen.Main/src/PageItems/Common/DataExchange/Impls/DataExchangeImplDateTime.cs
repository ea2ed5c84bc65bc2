/*
 * Exchanges date fields through the generic get/set value implementation and then, when loading
 * the control, clears the date editor if its date is not valid. Reads by key are never answered
 * here.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.PageItems.Common.DataExchange.Impls
{
  public class DataExchangeImplDateTime : DataExchangeImplBase
  {
    public DataExchangeImplDateTime(WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition) {}

    public override ExchangeResult ExchangeControlsData(
                                      DataExchangeDirection exchangeDirection,
                                      Control control,
                                      bool onlyArticleStyle,
                                      ExchangeContext exchangeContext,
                                      bool wantValidate,
                                      ISimpleLiveNameValueStorage liveOtherValues)
    {
      var v_Impl = new DataExchangeImplGenericGetSetValue(this.FieldDefinition);
      var v_Result = v_Impl.ExchangeControlsData(
                                      exchangeDirection,
                                      control,
                                      onlyArticleStyle,
                                      exchangeContext,
                                      wantValidate,
                                      liveOtherValues);

      // Runs after the generic copy has filled the control, so a stored date that IsDateValid
      // rejects is cleared to an empty editor. The control must be a DevExpress DateEdit, or the
      // cast throws InvalidCastException.
      if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
      {
        var v_DateEdit = (DateEdit)control;
        if (!DateTimeHelper.IsDateValid(v_DateEdit.DateTime))
        {
          v_DateEdit.EditValue = null;
        }
      }

      return v_Result;
    }

    /// <summary>
    /// Always reports no match, so a live read for this field's key falls through to later fields
    /// and can end with null.
    /// </summary>
    public override bool ReadControlData(string key,
                                  out string value, Control control,
                                  bool onlyArticleStyle,
                                  ExchangeContext exchangeContext,
                                  bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
