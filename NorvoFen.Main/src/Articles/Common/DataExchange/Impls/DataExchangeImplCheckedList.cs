/*
 * Exchanges a checked-list field, stored as one string of item keys joined by the definition's
 * separator. Each list item's value is a string pair whose second element is the stored key.
 * Toward storage, the checked keys are joined and validated. In the other direction, the stored
 * string is split and the matching items are checked. Live reads always return false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using SolsaRel.Skinning.CustomListBox.Checked;
using EltaTor.Common;
using EltaTor.Common.Collections;

namespace NorvoFen.Main.Articles.Common.DataExchange.Impls
{
    public class DataExchangeImplCheckedList : DataExchangeImplBase
    {
        public DataExchangeImplCheckedList(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
        {
            ExchangeResult exchangeResult = new ExchangeResult();
            // These casts throw InvalidCastException if the control or definition is of another
            // type.
            MyCheckedListBoxControl myControl = (MyCheckedListBoxControl)control;
            WebStyleFieldDefinitionCheckedList checkedListInfo = (WebStyleFieldDefinitionCheckedList)FieldDefinition;

            string separator = checkedListInfo.Separator;
            if (exchangeDirection == DataExchangeDirection.FromControlToStorage)
            {
                if (string.IsNullOrEmpty(FieldDefinition.Name))
                {
                    exchangeContext.Host.ElementValues.Remove(FieldDefinition.Name);
                }
                else
                {
                    string value = getValue(myControl, separator);
                    exchangeContext.Host.ElementValues[FieldDefinition.Name] = DataExchangeController.CheckValidateValue(value, exchangeContext.Host.HeadlineText, FieldDefinition, wantValidate);
                }
            }
            else
            {
                // Any direction other than FromControlToStorage writes the stored string into the
                // control.
                setValue(myControl, separator, ConvertHelper.ToString(exchangeContext.Host.ElementValues[FieldDefinition.Name]));
            }
            return exchangeResult;
        }

        private static void setValue(BaseCheckedListBoxControl control, string separator, string elementValue)
        {
            // A missing stored value counts as empty, which leaves every item unchecked.
            elementValue = elementValue ?? string.Empty;
            // Example: with separator ";" and stored "a;;B", the parts are "a" and "B". Each part
            // checks every item whose key equals it, ignoring case.
            string[] parts = elementValue.Split(new[] { separator }, System.StringSplitOptions.RemoveEmptyEntries);
            // Clearing first makes the control show exactly the stored keys instead of adding to
            // earlier checks.
            control.UnCheckAll();
            foreach (string part in parts)
            {
                for (int i = 0; i < control.ItemCount; i++)
                {
                    MyTuple<string, string> tuple = (MyTuple<string, string>)control.Items[i].Value;
                    if (part.EqualsNoCase(tuple.Item2))
                    {
                        control.SetItemChecked(i, true);
                    }
                }
            }
        }

        private static string getValue(BaseCheckedListBoxControl control, string separator)
        {
            // Keys follow CheckedItems order, and no checked items gives an empty string.
            List<string> selectedValues = control.CheckedItems.Cast<CheckedListBoxItem>().Select(item => ((MyTuple<string, string>)item.Value).Item2).ToList();
            return string.Join(separator, selectedValues);
        }

        public override bool ReadControlData(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
        {
            value = null;
            return false;
        }
    }
}
