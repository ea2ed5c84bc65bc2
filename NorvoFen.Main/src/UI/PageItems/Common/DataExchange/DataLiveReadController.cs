/*
 * Reads the value of one field, chosen by key, from the controls on a page. Each exchange entry is
 * paired with the creation entry at the same index. ReadOneField walks these pairs in order and
 * returns the first value that any item reports. readOneField skips items that have no control.
 * GenericReadControlValue is a shared reader: it matches a field definition's name to the key and
 * passes the control's value through DataExchangeController.CheckValidateValue.
 */
namespace NorvoFen.Main.UI.PageItems.Common.DataExchange {
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Zeta.EnterpriseLibrary.Common;
    using Zeta.EnterpriseLibrary.Windows.Common;

    using NorvoFen.Main.UI.PageItems.Common.Creation;
    using NorvoFen.Main.UI.PageItems.Common.Definitions;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

    #endregion

    public class DataLiveReadController {

        // -------------------------------------------------------------------
        public static bool ReadOneField(string key, out string value, IList<ItemExchangeInformation> exchangeInformations, IList<FieldCreationInformation> creationInformations, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate) {
            // The two lists are paired by index, so an exception is thrown when their lengths
            // differ.
            if (exchangeInformations.Count != creationInformations.Count || exchangeInformations.Count != creationInformations.Count)
                throw new Exception();
            // The first item that reports the key wins, and later items are never asked.
            for (int i = 0; i < exchangeInformations.Count; i++)
                if (readOneField(key, out value, exchangeInformations[i], creationInformations[i].Control, onlyArticleStyle, exchangeContext, wantValidate))
                    return true;
            // The out value must be assigned, so it is null when no item matched, including when
            // both lists are empty.
            value = null;
            return false;
        }

        // -------------------------------------------------------------------
        private static bool readOneField(string key, out string value, ItemExchangeInformation exchangeInformation, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate) {
            // A null control is reported as not found instead of being passed to ReadControlData.
            if (control != null) {
                if (exchangeInformation.ReadControlData(key, out value, control, onlyArticleStyle, exchangeContext, wantValidate))
                    return true;
                return false;
            } else {
                value = null;
                return false;
            }
        }

        // -------------------------------------------------------------------
        public static bool GenericReadControlValue(string key, out string value, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, WebStyleFieldDefinitionBase fieldDefinition) {
            // The comparison ignores case and culture, so a key "PRICE" matches a field named
            // "Price".
            if (string.Compare(fieldDefinition.Name, key, StringComparison.InvariantCultureIgnoreCase) == 0) {
                IGetSetValue getSetValue = control as IGetSetValue;
                if (getSetValue != null) {
                    value = ConvertHelper.ToString(DataExchangeController.CheckValidateValue(getSetValue.ControlValue, fieldDefinition, wantValidate));
                    return true;
                }
                // The name matched, but the control does not implement IGetSetValue, so false is
                // returned and the search goes on with the next item.
                value = null;
                return false;
            }
            value = null;
            return false;
        }

    }
}
