/*
 * Transfers the HTML of a browser-based editor through its IGetSetValue ControlValue. When
 * reading, it also copies the editor's FontsChanged flag to the host. Nothing is exchanged when
 * the control does not implement IGetSetValue or when the options ask to skip Chromium controls,
 * and the result is a fresh ExchangeResult either way.
 */
using System;
using System.Windows.Forms;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplHtmlWysiwygEditor : DataExchangeImplGenericGetSetValue
{
	public DataExchangeImplHtmlWysiwygEditor(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		IGetSetValue theControl = control as IGetSetValue;
		// The as cast turns a non-IGetSetValue control into a silent no-op rather than an
		// exception.
		if (theControl != null && !options.WantSkipChromiumControls())
		{
			if (exchangeDirection == DataExchangeDirection.FromControlToItem)
			{
				if (String.IsNullOrEmpty(FieldDefinition.Name))
					exchangeContext.Host.ElementValues[FieldDefinition.Name] = String.Empty;
				else
					exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(theControl.ControlValue, exchangeContext.Host.HeadlineText, FieldDefinition, wantValidate);
				// This cast needs the control to be a BrowserBasedHtmlEditor, not just an
				// IGetSetValue, or it throws.
				exchangeContext.Host.FontsChanged = ((BrowserBasedHtmlEditor)control).FontsChanged;
			}
			else
			{
				object content = exchangeContext.Host.ElementValues[FieldDefinition.Name];
				LogCentral.Current.Info(content?.ToString()??string.Empty);
				theControl.ControlValue = content;
			}
		}
		return result;
	}
}
}
