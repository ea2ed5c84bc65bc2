/*
 * Moves field values between editing controls and a host's element values, and validates them.
 * ExchangeData and DataLiveReadController.ReadOneField walk two parallel lists, pairing each
 * ItemExchangeInformation with the FieldCreationInformation at the same index. Entries whose
 * control is null are skipped. Per-field work goes to ItemExchangeInformation, which picks an
 * implementation, and implementations call CheckValidateValue or GenericReadControlValue back
 * here.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Tools;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.Common.Creation;
using NorvoFen.Main.Articles.Common.DataExchange.Impls;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.Articles.Common.DataExchange
{
    public static class DataExchangeController
    {
        /// <summary>
        /// Entry a of one list is matched with entry a of the other, so unequal lengths throw
        /// ZpMainException before any field is touched. Fields are exchanged in list order. A
        /// ValidationException from one field stops the loop and leaves the earlier fields already
        /// exchanged.
        /// </summary>
        public static void ExchangeData(IList<ItemExchangeInformation> exchangeInformations, IList<FieldCreationInformation> creationInformations, DataExchangeDirection exchangeDirection, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
        {
            if (exchangeInformations.Count != creationInformations.Count || exchangeInformations.Count != creationInformations.Count)
            {
                throw new ZpMainException();
            }
            for (int a = 0; a < exchangeInformations.Count; a++)
            {
                exchangeOneField(exchangeInformations[a], exchangeDirection, creationInformations[a].Control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues);
            }
        }

        /// <summary>
        /// A null control skips the field, so implementations always receive a control.
        /// </summary>
        private static void exchangeOneField(ItemExchangeInformation exchangeInformation, DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
        {
            if (control != null)
            {
                exchangeInformation.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues);
            }
        }

        /// <summary>
        /// Checks a field against the whole element value dictionary. A required field fails
        /// whenever CheckValidityValues fails. A field required only when the headline is empty
        /// fails only if that check also fails and the headline is null, empty or whitespace. There
        /// is no wantValidate switch and no pattern test here.
        /// </summary>
        public static void CheckValidateValues(StringObjectDictionary elementValues, string currentHeadlineText, WebStyleFieldDefinitionBase type)
        {
            if (type.IsRequired && !type.CheckValidityValues(elementValues, MainHost.Instance.WebProject))
            {
                throw new ValidationException(type.IntelligentValidationHelpText);
            }
            if (type.IsRequiredOnlyWhenHeadlineIsEmpty && !type.CheckValidityValues(elementValues, MainHost.Instance.WebProject) && string.IsNullOrWhiteSpace(currentHeadlineText))
            {
                throw new ValidationException(type.IntelligentValidationHelpText);
            }
        }

        /// <summary>
        /// Returns the value unchanged, so callers can wrap an assignment in this call; with
        /// wantValidate false nothing is checked.
        /// </summary>
        public static object CheckValidateValue(object value, string currentHeadlineText, WebStyleFieldDefinitionBase type, bool wantValidate)
        {
            // Checks use this string form, but the original object is what gets returned.
            string svalue = ConvertHelper.ToString(value);
            if (wantValidate)
            {
                if (type.IsRequired && !WebStyleFieldDefinitionBase.CheckValidity(svalue))
                {
                    throw new ValidationException(type.IntelligentValidationHelpText);
                }
                if (type.IsRequiredOnlyWhenHeadlineIsEmpty && !WebStyleFieldDefinitionBase.CheckValidity(svalue) && string.IsNullOrWhiteSpace(currentHeadlineText))
                {
                    throw new ValidationException(type.IntelligentValidationHelpText);
                }
                if (!string.IsNullOrEmpty(type.ValidationExpression))
                {
                    Regex rx;
                    // Without flags the pattern is case-insensitive; with flags, only the
                    // converted options are used and IgnoreCase is not added on top.
                    if (string.IsNullOrEmpty(type.ValidationFlags))
                    {
                        rx = new Regex(type.ValidationExpression, RegexOptions.IgnoreCase);
                    }
                    else
                    {
                        rx = new Regex(type.ValidationExpression, StringHelper.ConvertRXOptionsFromString(type.ValidationFlags));
                    }
                    // A null string skips the pattern test, so only the required checks above can
                    // reject it.
                    if (svalue != null && !rx.IsMatch(svalue))
                    {
                        throw new ValidationException(type.IntelligentValidationHelpText);
                    }
                }
            }
            return value;
        }
    }

    public static class DataLiveReadController
    {
        /// <summary>
        /// Returns the value of the first field in list order whose implementation answers for key,
        /// and later fields are not asked. If none answers, value is null and the result false.
        /// </summary>
        public static bool ReadOneField(string key, out string value, IList<ItemExchangeInformation> exchangeInformations, IList<FieldCreationInformation> creationInformations, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
        {
            if (exchangeInformations.Count != creationInformations.Count || exchangeInformations.Count != creationInformations.Count)
            {
                throw new ZpMainException();
            }
            for (int a = 0; a < exchangeInformations.Count; a++)
            {
                if (readOneField(key, out value, exchangeInformations[a], creationInformations[a].Control, onlyArticleStyle, exchangeContext, wantValidate))
                {
                    return true;
                }
            }
            value = null;
            return false;
        }

        private static bool readOneField(string key, out string value, ItemExchangeInformation exchangeInformation, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext, bool wantValidate)
        {
            if (control != null)
            {
                if (exchangeInformation.ReadControlData(key, out value, control, onlyArticleStyle, exchangeContext, wantValidate))
                {
                    return true;
                }
                return false;
            }
            value = null;
            return false;
        }

        /// <summary>
        /// Answers only when key equals the definition's name, ignoring case. The control value is
        /// then validated against the host's headline text and returned as a string. A matching
        /// name on a control without IGetSetValue returns false, so the search moves on.
        /// </summary>
        public static bool GenericReadControlValue(string key, out string value, Control control, ExchangeContext exchangeContext, bool wantValidate, WebStyleFieldDefinitionBase fieldDefinition)
        {
            if (fieldDefinition.Name.EqualsNoCase(key))
            {
                if (control is IGetSetValue c)
                {
                    // A failed validation throws here rather than returning false.
                    value = ConvertHelper.ToString(DataExchangeController.CheckValidateValue(c.ControlValue, exchangeContext.Host.HeadlineText, fieldDefinition, wantValidate));
                    return true;
                }
                value = null;
                return false;
            }
            value = null;
            return false;
        }
    }
}
