/*
 * Lets a Padding2Tb user control read and write its own entries in the host's element values under
 * the field name. The control is initialized first while the exchange context reports controls as
 * uninitialized. When loading the control, the exchange also passes the host's article style, the
 * host's IsNew flag and the live other values; saving passes only the values and the name.
 */
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Tb;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplPadding2Tb : DataExchangeImplBase
{
	public DataExchangeImplPadding2Tb(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		Padding2TbUserControl theControl = (Padding2TbUserControl)control;
		// Initialization precedes either direction, so the first Get or Set call here finds the
		// control set up.
		if (!exchangeContext.ControlsInitialized) theControl.Initialize();
		if (exchangeDirection == DataExchangeDirection.FromControlToItem)
			theControl.GetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name);
		else
			theControl.SetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name, exchangeContext.Host.ArticleStyle, exchangeContext.Host.IsNew, liveOtherValues);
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
