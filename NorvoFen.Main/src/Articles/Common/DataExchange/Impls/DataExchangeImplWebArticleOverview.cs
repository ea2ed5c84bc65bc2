/*
 * Exchanges an article overview field's values in bulk through the control's IGetSetValueArray
 * interface, using the host's ElementValues as both source and target.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
	public class DataExchangeImplWebArticleOverview : DataExchangeImplBase
	{
		#region constructor

		public DataExchangeImplWebArticleOverview(WebStyleFieldDefinitionBase fieldDefinition)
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

			// Throws InvalidCastException if the control does not implement IGetSetValueArray.
			IGetSetValueArray control2 = (IGetSetValueArray) control;

			if (exchangeDirection == DataExchangeDirection.FromControlToItem)
			{
				// From control to item, the control fills the host's ElementValues, which are then
				// checked against the headline text when validation is requested. Any other
				// direction pushes ElementValues into the control.
				control2.GetValues(exchangeContext.Host.ElementValues);

				if (wantValidate)
				{
					DataExchangeController.CheckValidateValues(exchangeContext.Host.ElementValues,
						exchangeContext.Host.HeadlineText, FieldDefinition);
				}
			}
			else
			{
				control2.SetValues(exchangeContext.Host.ElementValues);
			}

			return result;
		}

		public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle,
			ExchangeContext exchangeContext,
			bool wantValidate, AdditionalExchangeOptions options)
		{
			// This field offers no single keyed value, so it always returns false with null.
			value = null;

			return false;
		}

		#endregion
	}
}
