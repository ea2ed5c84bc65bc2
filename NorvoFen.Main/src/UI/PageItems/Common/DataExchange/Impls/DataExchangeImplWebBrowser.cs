/*
 * Passes a data exchange on to the page inside a web browser field. The page's FromControl script
 * function is invoked only when the definition enables SendOnlineModuleEvents and the direction is
 * Import. Every other case does nothing, and an empty ExchangeResult is always returned.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PropertyGridDataLogic;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.UI.PageItems.Common.DataExchange.Impls
{
	public class DataExchangeImplWebBrowser : DataExchangeImplBase
	{
		public DataExchangeImplWebBrowser(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext)
		{
			ExchangeResult myReturn = new ExchangeResult();
			WebStyleFieldDefinitionWebBrowser fieldDefinition = (WebStyleFieldDefinitionWebBrowser)this.FieldDefinition;
			if (fieldDefinition.SendOnlineModuleEvents)
			{
				// The control is cast only inside the enabled branch, so a control of another type
				// fails only when events are enabled.
				WebBrowserUserControl webbrowser = (WebBrowserUserControl)control;
				// Any direction other than Import falls through the switch with no effect.
				switch (exchangeDirection)
				{
					case DataExchangeDirection.Import:
						webbrowser.WebBrowser.SafeInvokeScript("FromControl");
						break;
				}
			}
			return myReturn;
		}
	}
}
