/*
 * Moves a page item field's value between its editing control and the host's ElementValues
 * dictionary, keyed by the field definition's name. The direction decides which side is read and
 * which is written. The URL variant handles a UrlEnterUserControl and stores three entries: the
 * name itself, name + "_target" and name + "_nofollow". Before the controls are initialized it
 * also copies the field definition's options onto the control. The generic variant handles any
 * control that implements IGetSetValue.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.Main.UI.PageItems.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;

namespace NorvoFen.Main.UI.PageItems.Common.DataExchange.Impls
{
	public class DataExchangeImplUrlSelect : DataExchangeImplBase
	{
		public DataExchangeImplUrlSelect(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
		{
		}

		public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext)
		{
			var result = new ExchangeResult();
			var pageItemUrl = (UrlEnterUserControl)control;
			var mfd = (WebStyleFieldDefinitionUrlSelect)FieldDefinition;
			// The control's options are copied from the field definition only while the controls
			// are not yet initialized.
			if (!exchangeContext.ControlsInitialized) {
				pageItemUrl.CanEnterGenericUrl = mfd.CanEnterGenericUrl;
				pageItemUrl.CanEnterLinkTarget = mfd.CanEnterLinkTarget;
				pageItemUrl.CanSelectFileAssets = mfd.CanSelectFileAssets;
				pageItemUrl.CanSelectLinkAssets = mfd.CanSelectLinkAssets;
				pageItemUrl.CanSelectPageItems = mfd.CanSelectPageItems;
				pageItemUrl.CanSelectPages = mfd.CanSelectPages;
				pageItemUrl.FilterCategory = mfd.FilterCategory;
				pageItemUrl.FilterName = mfd.FilterName;
			}
			if (exchangeDirection == DataExchangeDirection.ControlsToValues) {
				// Only the URL is passed through CheckValidateValue; the target and the no-follow
				// flag are stored as the control reports them.
				exchangeContext.Host.ElementValues[this.FieldDefinition.Name] = DataExchangeController.CheckValidateValue(pageItemUrl.Url, mfd);
				exchangeContext.Host.ElementValues[this.FieldDefinition.Name + "_target"] = pageItemUrl.Target;
				exchangeContext.Host.ElementValues[this.FieldDefinition.Name + "_nofollow"] = pageItemUrl.NoFollow;
			}
			else {
				// The "as string" casts give null when the stored value is missing or isn't a
				// string.
				pageItemUrl.Url = exchangeContext.Host.ElementValues[this.FieldDefinition.Name] as string;
				pageItemUrl.Target = exchangeContext.Host.ElementValues[this.FieldDefinition.Name + "_target"] as string;
				pageItemUrl.NoFollow = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(exchangeContext.Host.ElementValues[this.FieldDefinition.Name + "_nofollow"]);
			}
			return result;
		}
	}

	public class DataExchangeImplGenericGetSetValue : DataExchangeImplBase
	{
		public DataExchangeImplGenericGetSetValue(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
		{
		}

		public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext)
		{
			var result = new ExchangeResult();
			// A control that doesn't implement IGetSetValue is left untouched in both directions,
			// and an empty result is returned.
			var v = control as IGetSetValue;
			if (v != null) {
				if (exchangeDirection == DataExchangeDirection.ControlsToValues) {
					// A field with no name stores String.Empty instead of the validated control
					// value.
					if (String.IsNullOrEmpty(this.FieldDefinition.Name)) exchangeContext.Host.ElementValues[this.FieldDefinition.Name] = String.Empty;
					else exchangeContext.Host.ElementValues[this.FieldDefinition.Name] = DataExchangeController.CheckValidateValue(v.ControlValue, this.FieldDefinition);
				}
				else v.ControlValue = exchangeContext.Host.ElementValues[this.FieldDefinition.Name];
			}
			return result;
		}
	}
}
