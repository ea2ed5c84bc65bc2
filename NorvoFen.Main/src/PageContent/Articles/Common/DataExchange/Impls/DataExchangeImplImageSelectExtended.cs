/*
 * Copies the width and height lookup IDs from the extended image-select field definition to the
 * image-entry control. The generic get/set exchange then moves the value in either direction. The
 * IDs are assigned only while the exchange context reports its controls as uninitialized, and
 * before the generic exchange runs, so the control holds them when its first value arrives.
 */
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplImageSelectExtended : DataExchangeImplBase
{
	public DataExchangeImplImageSelectExtended(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		// The control is used through the IImageEnterExtendedUserControl interface; a control not
		// implementing it makes this cast throw.
		IImageEnterExtendedUserControl theControl = (IImageEnterExtendedUserControl)control;
		WebStyleFieldDefinitionImageSelectExtended fieldDefinition = (WebStyleFieldDefinitionImageSelectExtended)FieldDefinition;
		if (!exchangeContext.ControlsInitialized)
		{
			theControl.WidthLookupUniqueID = fieldDefinition.WidthLookupUniqueID;
			theControl.HeightLookupUniqueID = fieldDefinition.HeightLookupUniqueID;
		}
		DataExchangeImplGenericGetSetValue dataExchange = new DataExchangeImplGenericGetSetValue(FieldDefinition);
		dataExchange.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues, options);
		return result;
	}

        
	/// <summary>
	/// Returns false and a null value for every key.
	/// </summary>
	public override bool ReadControlData([CanBeNull] string key, [CanBeNull] out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
	{
		value = null;
		return false;
	}
}
}
