/*
 * Moves tabular data between a table editing control and the host's element values under this
 * field's name, and the control reads and writes the dictionary itself. No initialization step or
 * validation runs here, and loading also gives the control the article being edited.
 */
using NorvoFen.Main.Articles.Common.Impls;
using NorvoFen.Main.Articles.Common.Styles;
using NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Main;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.SimplifiedWinFormsDataExchange;
using System.Windows;
using System.Windows.Forms;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplTabularData : DataExchangeImplBase
  {
    public DataExchangeImplTabularData(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
    {
      var result = new ExchangeResult();

      // Throws InvalidCastException if the control is not a tabular-data control.
      var xControl = (TabularDataControl)control;

      bool initialized = exchangeContext.ControlsInitialized;

      if (exchangeDirection == DataExchangeDirection.FromControlToItem)
      {
        xControl.GetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name);
      }
      else
      {
        xControl.SetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name, exchangeContext.Host.Article);
      }

      return result;
    }

    /// <summary>
    /// Tabular data cannot be read live: the value is null and the result is false.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
