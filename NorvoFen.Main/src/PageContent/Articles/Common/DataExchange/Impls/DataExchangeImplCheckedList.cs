/*
 * Moves the checked state of a checked list box to and from one text value in the host's element
 * values, keyed by the field name. Each list item carries a MyTuple<string, string> whose Item2 is
 * the stored token. On the way out, checked tokens are joined with the field definition's
 * separator, and on the way in the text is split on it. ExchangeControlsData picks getValue or
 * setValue by direction, and ReadControlData reports no value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using JetBrains.Annotations;
using EltaTor.Common;
using EltaTor.Common.Collections;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{
public class DataExchangeImplCheckedList : DataExchangeImplBase
{
	#region Code

	public DataExchangeImplCheckedList(WebStyleFieldDefinitionBase fieldDefinition)
		: base(fieldDefinition)
	{
	}

	public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
		AdditionalExchangeOptions options)
	{
		ExchangeResult result = new ExchangeResult();
		MyCheckedListBoxControl theControl = (MyCheckedListBoxControl)control;
		WebStyleFieldDefinitionCheckedList fieldDefinition = (WebStyleFieldDefinitionCheckedList)FieldDefinition;
		string separator = fieldDefinition.Separator;
		if (exchangeDirection == DataExchangeDirection.FromControlToItem)
		{
			// Check name, this field is not mandatory
			if (String.IsNullOrEmpty(FieldDefinition.Name))
				exchangeContext.Host.ElementValues.Remove(FieldDefinition.Name);
			else
				exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(getValue(theControl, separator), exchangeContext.Host.HeadlineText, FieldDefinition, wantValidate);
		}
		else
			setValue(theControl, separator, ConvertHelper.ToString(exchangeContext.Host.ElementValues[FieldDefinition.Name]));
		return result;
	}

	private static void setValue(BaseCheckedListBoxControl control, string separator, string elementValue)
	{
		if (elementValue == null) elementValue = String.Empty;
		// Empty pieces are dropped, so with separator ";" the text "a;;b;" yields just "a" and
		// "b"; a null value becomes empty and leaves every item unchecked.
		String[] checkedValues = elementValue.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
		// Clearing first makes items absent from the stored text end unchecked instead of keeping
		// an earlier state.
		control.UnCheckAll();
		foreach (String checkedValue in checkedValues)
			// Loop the items of the ListBox to find which one needs to be checked.
			for (int i = 0; i < control.ItemCount; i++)
			{
				// Each item's Value must be a MyTuple<string, string> or this cast throws; tokens
				// with no matching Item2 are ignored.
				MyTuple<string, string> itemValue = (MyTuple<string, string>)control.Items[i].Value;
				if (checkedValue.EqualsNoCase(itemValue.Item2))
					control.SetItemChecked(i, true);
			}
	}

	private static string getValue(BaseCheckedListBoxControl control, string separator)
	{
		// Item2 of each checked item is taken in CheckedItems order: with "a" and "c" checked and
		// separator ";" the result is "a;c", and with none checked it is an empty string.
		List<string> selectedValues =
			control.CheckedItems.Cast<CheckedListBoxItem>().Select(item => ((MyTuple<string, string>)item.Value).Item2).ToList();
		return String.Join(separator, selectedValues);
	}

	public override bool ReadControlData([CanBeNull] string key, [CanBeNull] out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, AdditionalExchangeOptions options)
	{
		// Returns false with a null value whatever key or control is passed.
		value = null;
		return false;
	}

	#endregion
}
}
