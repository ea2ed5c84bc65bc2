/*
 * Moves the CSS background image choice between its selection control and the host's element
 * values, keyed by the field's name. The control is initialized only while the context reports its
 * controls as not yet initialized. After that, the control either writes its value into the
 * element values or is loaded from them, together with the article style and the host's new flag.
 * The returned result carries no extra data.
 */
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
/// <summary>
/// Handler for choosing a CSS background image, stored under the field's name.
/// </summary>
public class DataExchangeImplCssBackgroundImageSelect : DataExchangeImplBase
{
	public DataExchangeImplCssBackgroundImageSelect(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		// The cast throws if the control passed in is not a CssBackgroundImageSelectUserControl.
		CssBackgroundImageSelectUserControl theControl = (CssBackgroundImageSelectUserControl)control;
		// Setup happens only on first use, before values are loaded into the control.
		if (!exchangeContext.ControlsInitialized)
		{
			theControl.Initialize();
		}
		if (exchangeDirection == DataExchangeDirection.FromControlToItem)
			theControl.GetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name);
		else
			theControl.SetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name, exchangeContext.Host.ArticleStyle, exchangeContext.Host.IsNew);
		// ExchangeResult is returned as constructed, with nothing set on it.
		return result;
	}

        
	/// <summary>
	/// Always reports false with a null value.
	/// </summary>
	public override bool ReadControlData([CanBeNull] string key, [CanBeNull] out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
	{
		value = null;
		return false;
	}
}
}
