using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
/// <summary>
/// Handler for an HTML annotation: it keeps no value, it only shows the style's text in the
/// dialog's font and colours.
/// </summary>
public class DataExchangeImplHtmlAnnotation : DataExchangeImplBase
{
	public DataExchangeImplHtmlAnnotation(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
		{
			var fieldDefinition = (WebStyleFieldDefinitionHtmlAnnotation)FieldDefinition;
			control.Text = fieldDefinition.GetText(new HtmlAnnotationEnvironment());
		}
		return new ExchangeResult();
	}

	/// <summary>
	/// Always reports false and a null value.
	/// </summary>
	public override bool ReadControlData([CanBeNull] string key, [CanBeNull] out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
	{
		value = null;
		return false;
	}
}
}
