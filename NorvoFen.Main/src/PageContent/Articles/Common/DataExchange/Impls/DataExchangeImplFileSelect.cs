/*
 * Configures a file-entry control from the file-select field definition, then leaves the value
 * transfer to the generic get/set exchange. The allowed file types and the none-button switch are
 * copied only while the exchange context reports its controls as not yet initialized. Later
 * exchanges reuse the settings already on the control.
 */
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FileSelect;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplFileSelect : DataExchangeImplBase
{
	public DataExchangeImplFileSelect(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		FileEnterUserControl theControl = (FileEnterUserControl)control;
		WebStyleFieldDefinitionFileSelect fieldDefinition = (WebStyleFieldDefinitionFileSelect)FieldDefinition;
		// This setup comes before the generic exchange, so the control has its file-type limits
		// when a value is first loaded into it.
		if (!exchangeContext.ControlsInitialized)
		{
			theControl.AllowedFileTypes = fieldDefinition.AllowedFileTypes;
			theControl.EnableNoneButton = fieldDefinition.EnableNoneButton;
		}
		DataExchangeImplGenericGetSetValue dataExchange = new DataExchangeImplGenericGetSetValue(FieldDefinition);
		dataExchange.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues, options);
		return result;
	}

        
	/// <summary>
	/// Returns false with a null value for every key.
	/// </summary>
	public override bool ReadControlData([CanBeNull] string key, [CanBeNull] out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
	{
		value = null;
		return false;
	}
}
}
