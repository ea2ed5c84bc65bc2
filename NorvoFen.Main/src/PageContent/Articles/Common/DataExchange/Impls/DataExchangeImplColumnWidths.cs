/*
 * Hands the whole host element-value collection to a column-widths user control, which reads from
 * it or writes into it itself. No field name is passed, so the control decides which keys it
 * touches. ReadControlData answers false with a null value.
 */
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ColumnWidths;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplColumnWidths : DataExchangeImplBase
{
	public DataExchangeImplColumnWidths(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		ColumnWidthsUserControl theControl = (ColumnWidthsUserControl)control;
		// FromControlToItem pulls the control's state into the values via GetInformation; any
		// other direction pushes values into the control via SetInformation.
		if (exchangeDirection == DataExchangeDirection.FromControlToItem)
			theControl.GetInformation(exchangeContext.Host.ElementValues);
		else
			theControl.SetInformation(exchangeContext.Host.ElementValues);
		return result;
	}

        
	public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
	{
		value = null;
		return false;
	}
}
}
