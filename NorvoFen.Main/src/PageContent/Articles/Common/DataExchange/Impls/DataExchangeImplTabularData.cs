/*
 * Lets a tabular-data control read and write its own entries in the host's element values under
 * the field name. Unlike the padding and token exchanges, it does no one-time initialization. When
 * loading, it also receives the host's article, which saving leaves out.
 */
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Main;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplTabularData : DataExchangeImplBase
{
	public DataExchangeImplTabularData(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		TabularDataControl theControl = (TabularDataControl)control;
		// FromControlToItem calls GetInformation to store the control's data; any other direction
		// calls SetInformation to load it.
		if (exchangeDirection == DataExchangeDirection.FromControlToItem)
			theControl.GetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name);
		else
			theControl.SetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name, exchangeContext.Host.Article);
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
