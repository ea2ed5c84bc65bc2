/*
 * Moves a font size between a font-size select control and the host's element values under the
 * field name. The control is initialized only while the exchange context reports controls as
 * uninitialized. Values read from the control pass through
 * DataExchangeController.CheckValidateValue with the host's headline text before being stored, and
 * values written to the control are taken as strings.
 */
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontSizeSelect;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplFontSize : DataExchangeImplBase
{
	public DataExchangeImplFontSize(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		FontSizeSelectControl theControl = (FontSizeSelectControl)control;
		WebStyleFieldDefinitionFontSize fieldDefinition = (WebStyleFieldDefinitionFontSize)FieldDefinition;
		if (!exchangeContext.ControlsInitialized)
		{
			// Initialize runs before any GetData or SetData in this method, so the first load
			// finds the control prepared.
			theControl.Initialize();
		}
		if (exchangeDirection == DataExchangeDirection.FromControlToItem)
		{
			string value;
			theControl.GetData(out value);
			exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(value, exchangeContext.Host.HeadlineText, fieldDefinition, wantValidate);
		}
		else
		{
			// A stored value that is not a string is handed to SetData as null.
			string value = exchangeContext.Host.ElementValues[FieldDefinition.Name] as string;
			theControl.SetData(value);
		}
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
