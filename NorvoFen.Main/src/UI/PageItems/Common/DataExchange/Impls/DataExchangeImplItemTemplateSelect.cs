/*
 * Moves an article's item template name between a value control and the page item being edited. In
 * the ControlToWorkingObject direction, the control's value is written to the article; otherwise,
 * the article's name is written to the control. An empty ExchangeResult is returned either way.
 */
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.DataExchange.Impls
{
	public class DataExchangeImplItemTemplateSelect : DataExchangeImplBase
	{
		public DataExchangeImplItemTemplateSelect(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control,
			bool onlyArticleStyle, ExchangeContext exchangeContext)
		{
			var ret = new ExchangeResult();

			// The casts throw InvalidCastException unless the control implements IGetSetValue and
			// the host's page item is a WebArticle.
			var exch = (IGetSetValue)control;

			if (exchangeDirection == DataExchangeDirection.ControlToWorkingObject)
			{
				var article = (WebArticle)exchangeContext.Host.PageItem;
				article.ItemTemplateName = (string)exch.ControlValue;
			}
			else
			{
				var article = (WebArticle)exchangeContext.Host.PageItem;
				exch.ControlValue = article.ItemTemplateName;
			}

			return ret;
		}
	}
}
