/*
 * Abstract base for data exchange per field type. Each subclass receives one field definition when
 * it is constructed and implements both a full transfer between control and page item and a
 * single-value read by key.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.PageItems.Common.DataExchange.Impls
{
  public abstract class DataExchangeImplBase
  {
    private readonly WebStyleFieldDefinitionBase _fieldDefinition;

    protected DataExchangeImplBase(WebStyleFieldDefinitionBase fieldDefinition)
    {
      _fieldDefinition = fieldDefinition;
    }

    /// <summary>
    /// Subclasses cast this to their own definition type when they need its extra settings.
    /// </summary>
    protected WebStyleFieldDefinitionBase FieldDefinition
    {
      get { return _fieldDefinition; }
    }

    public abstract ExchangeResult ExchangeControlsData(
                          DataExchangeDirection exchangeDirection,
                          Control control,
                          bool onlyArticleStyle,
                          ExchangeContext exchangeContext,
                          bool wantValidate,
                          ISimpleLiveNameValueStorage liveOtherValues);

    /// <summary>
    /// DataLiveReadController treats true as the answer for key and false as a signal to try the
    /// next field.
    /// </summary>
    public abstract bool ReadControlData(
                          string key,
                          out string value,
                          Control control,
                          bool onlyArticleStyle,
                          ExchangeContext exchangeContext,
                          bool wantValidate);
  }
}
