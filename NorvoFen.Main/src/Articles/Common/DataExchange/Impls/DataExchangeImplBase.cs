/*
 * Base for per-field data exchange. Each subclass holds the field definition it was built for, and
 * either moves values between its control and the stored item in the requested direction or reads
 * one keyed value from the control.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
	public abstract class DataExchangeImplBase
	{
		#region constructor

		protected DataExchangeImplBase(WebStyleFieldDefinitionBase fieldDefinition)
		{
			this.FieldDefinition = fieldDefinition;
		}

		#endregion

		#region abstracts

		public abstract ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control,
			bool onlyArticleStyle,
			ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
			AdditionalExchangeOptions options);

		/// <summary>
		/// Returns whether a value was produced; on true, value holds it.
		/// </summary>
		public abstract bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle,
			ExchangeContext exchangeContext,
			bool wantValidate, AdditionalExchangeOptions options);

		#endregion

		#region properties

		protected WebStyleFieldDefinitionBase FieldDefinition { get; }

		#endregion
	}
}
