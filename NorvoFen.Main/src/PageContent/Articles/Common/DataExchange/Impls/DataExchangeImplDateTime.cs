/*
 * Exchanges a date edit's value through the generic get/set exchange. When loading the control, it
 * then clears a date that DateTimeHelper.IsDateValid rejects, so the editor shows empty instead.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using JetBrains.Annotations;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplDateTime : DataExchangeImplBase
{
	#region Code

	public DataExchangeImplDateTime(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new DataExchangeImplGenericGetSetValue(FieldDefinition).ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues, options);
		// The check runs after the generic exchange so it tests the date just loaded; in the other
		// direction the generic result is returned as it came.
		if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
		{
			DateEdit theControl = (DateEdit)control;
			bool isDateValid = DateTimeHelper.IsDateValid(theControl.DateTime);
			if (!isDateValid)
				theControl.EditValue = null;
		}
		return result;
	}

        
	public override bool ReadControlData([CanBeNull] string key, [CanBeNull] out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
	{
		value = null;
		return false;
	}

	#endregion
}
}
