/*
 * Handles data exchange for web browser fields, where no value is copied. When the definition asks
 * for online module events and the direction is from control to item, it runs a script in the
 * embedded browser. It always returns an empty result.
 */
using System.Windows.Forms;
using CefSharp;
using NorvoFen.Main.Html.CefSharpSimple;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
	public class DataExchangeImplWebBrowser : DataExchangeImplBase
	{
		#region constructor

		public DataExchangeImplWebBrowser(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		#endregion

		#region overrides of DataExchangeImplBase

		public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control,
			bool onlyArticleStyle,
			ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues, AdditionalExchangeOptions options)
		{
			ExchangeResult result = new ExchangeResult();

			// The definition must be a WebStyleFieldDefinitionWebBrowser, and when
			// SendOnlineModuleEvents is set the control must be a SimpleCefBrowser; otherwise the
			// casts throw.
			WebStyleFieldDefinitionWebBrowser fdDef = (WebStyleFieldDefinitionWebBrowser) this.FieldDefinition;

			if (fdDef.SendOnlineModuleEvents)
			{
				SimpleCefBrowser uc = (SimpleCefBrowser) control;

				// Skipped when the browser info is missing or the browser is not yet initialized,
				// so an early exchange does nothing instead of failing.
				if (exchangeDirection == DataExchangeDirection.FromControlToItem && uc.BrowserInfo?.IsBrowserInitialized == true)
				{
					uc.BrowserInfo.Browser.ExecuteScriptAsync("FromControl");
				}
			}

			return result;
		}

		public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle,
			ExchangeContext exchangeContext,
			bool wantValidate, AdditionalExchangeOptions options)
		{
			value = null;

			return false;
		}

		#endregion
	}
}
