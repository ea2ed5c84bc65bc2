/*
 * Binds a file-selection field to a FileEnterUserControl. Before the control is marked
 * initialized, the control takes the allowed file types and None-button setting from the field
 * definition. The value itself is then moved by the generic get/set exchange in the requested
 * direction. Key-based reads are not supported.
 */
using NorvoFen.Main.Articles.ArticleDataInputs.FileSelect;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using System.Windows;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
  public class DataExchangeImplFileSelect : DataExchangeImplBase
  {
    public DataExchangeImplFileSelect(WebStyleFieldDefinitionBase fieldDefinition)
      : base(fieldDefinition)
    {
    }

    public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
    {
      // A new result is created here and returned as is; nothing below changes it.
      var result = new ExchangeResult();

      var xControl = (FileEnterUserControl)control;
      var fieldDefinitionImageSelect = (WebStyleFieldDefinitionFileSelect)FieldDefinition;

      // Setup is copied only while the context says controls are not yet initialized, so later
      // exchanges leave these settings alone.
      if (!exchangeContext.ControlsInitialized)
      {
        xControl.AllowedFileTypes = fieldDefinitionImageSelect.AllowedFileTypes;
        xControl.EnableNoneButton = fieldDefinitionImageSelect.EnableNoneButton;
      }

      // Runs after the setup, so the control already has its file types and None-button setting
      // when the value is written or read.
      new DataExchangeImplGenericGetSetValue(FieldDefinition).ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues);

      return result;
    }

    /// <summary>
    /// Always returns false and sets value to null, so no key is readable through this path.
    /// </summary>
    public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
    {
      value = null;
      return false;
    }
  }
}
