/*
 * Writes an annotation field's fixed Text into its control. The direction, onlyArticleStyle and
 * context arguments are ignored, so every call copies the definition's text into the control and
 * returns an empty result.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PropertyGridDataLogic;
using Ralvenor.EnterpriseLibrary.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.DataExchange.Impls
{
	public class DataExchangeImplAnnotation : DataExchangeImplBase
	{
		public DataExchangeImplAnnotation(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext)
		{
			ExchangeResult myReturn = new ExchangeResult();

			// Both casts throw InvalidCastException if the definition is not an annotation
			// definition or the control does not implement IGetSetValue.
			WebStyleFieldDefinitionAnnotation fieldDefinition = (WebStyleFieldDefinitionAnnotation)this.FieldDefinition;
			IGetSetValue uiElement = (IGetSetValue)control;
			uiElement.ControlValue = fieldDefinition.Text;

			return myReturn;
		}
	}
}
