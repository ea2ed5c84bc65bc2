/*
 * Moves a font family choice between a font-family select control and the host's element values
 * under the field name. On the first exchange the control is initialized with the field
 * definition's EditorHasTextField setting. A value read from the control goes through
 * DataExchangeController.CheckValidateValue before it is stored. A FontsUsageController for the
 * host project is then asked to check for possible web font changes.
 */
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontFamilySelect;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplFontFamily : DataExchangeImplBase
{
	public DataExchangeImplFontFamily(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		FontFamilySelectControl theControl = (FontFamilySelectControl)control;
		WebStyleFieldDefinitionFontFamily fieldDefinition = (WebStyleFieldDefinitionFontFamily)FieldDefinition;
		if (!exchangeContext.ControlsInitialized)
		{
			theControl.Initialize(fieldDefinition.EditorHasTextField);
		}
		if (exchangeDirection == DataExchangeDirection.FromControlToItem)
		{
			string value;
			theControl.GetData(out value);
			exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(value, exchangeContext.Host.HeadlineText, fieldDefinition, wantValidate);
			// This runs only when reading from the control, after the new value has been written
			// into the element values.
			new FontsUsageController(exchangeContext.Host.Project).CheckNotifyPossibleWebFontsChanged(false, true);
		}
		else
		{
			// A stored value that is not a string reaches SetData as null because of the as cast.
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
