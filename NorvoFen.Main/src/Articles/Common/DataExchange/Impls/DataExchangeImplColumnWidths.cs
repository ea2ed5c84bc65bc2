/*
 * Moves a column-widths control's data between the editing host's element values and the control,
 * in whichever direction the caller asks. The control reads and writes the value dictionary
 * itself, so this class passes no field name and runs no validation.
 */
using NorvoFen.Main.Articles.ArticleDataInputs.ColumnWidths;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using System.Windows;
using System.Windows.Forms;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplColumnWidths : DataExchangeImplBase
  {
    public DataExchangeImplColumnWidths(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
    {
      // The result is returned empty in both directions.
      var result = new ExchangeResult();

      var xControl = (ColumnWidthsUserControl)control;

      bool initialized = exchangeContext.ControlsInitialized;

      if (exchangeDirection == DataExchangeDirection.FromControlToItem)
      {
        xControl.GetInformation(exchangeContext.Host.ElementValues);
      }
      else
      {
        xControl.SetInformation(exchangeContext.Host.ElementValues);
      }

      return result;
    }

    /// <summary>
    /// Offers no live value: the out value is null and false is returned for every key.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
