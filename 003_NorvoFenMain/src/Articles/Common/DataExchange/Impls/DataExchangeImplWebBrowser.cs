using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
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
			ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
		{
			ExchangeResult result = new ExchangeResult();

			WebStyleFieldDefinitionWebBrowser fdDef = (WebStyleFieldDefinitionWebBrowser) this.FieldDefinition;

			if (fdDef.SendOnlineModuleEvents)
			{
				WebBrowserUserControl uc = (WebBrowserUserControl) control;

				if (exchangeDirection == DataExchangeDirection.FromUiToArticle)
				{
					uc.WebBrowser.SafeInvokeScript("FromControl");
				}
			}

			return result;
		}

		public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle,
			ExchangeContext exchangeContext,
			bool wantValidate)
		{
			value = null;

			return false;
		}

		#endregion
	}
}
