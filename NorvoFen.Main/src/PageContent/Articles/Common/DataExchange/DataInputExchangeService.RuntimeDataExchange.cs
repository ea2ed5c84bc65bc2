/*
 * Drives the per-field exchange between editing controls and stored element values, and holds the
 * validation rules those exchanges apply. ExchangeData and ReadOneField both walk two parallel
 * lists, pairing each ItemExchangeInformation with the control at the same index of the creation
 * information list, and they skip entries whose control is null. Writing visits every field,
 * whereas a live read stops at the first field that claims the key. The validation helpers end an
 * exchange by throwing ValidationException with the definition's help text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.Creation;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeBase.App;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange
{
    public static class DataExchangeController
    {
        /// <summary>
        /// Both lists must have the same length because entry i of one is paired with entry i of
        /// the other. A mismatch throws ZpMainException before any field is touched. A validation
        /// failure in one field throws out of the loop, so fields earlier in the list have already
        /// been exchanged and later ones have not.
        /// </summary>
        public static void ExchangeData(
            IList<ItemExchangeInformation> exchangeInformations,
            IList<FieldCreationInformation> creationInformations,
            DataExchangeDirection exchangeDirection,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate,
            ISimpleLiveNameValueStorage liveOtherValues,
            AdditionalExchangeOptions options)
        {
            if (exchangeInformations.Count != creationInformations.Count)
            {
                throw new ZpMainException();
            }
            for (var i = 0; i < exchangeInformations.Count; i++)
            {
                exchangeOneField(exchangeInformations[i], exchangeDirection, creationInformations[i].Control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues, options);
            }
        }

        private static void exchangeOneField(
            ItemExchangeInformation exchangeInformation,
            DataExchangeDirection exchangeDirection,
            Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate,
            ISimpleLiveNameValueStorage liveOtherValues,
            AdditionalExchangeOptions options)
        {
            // A field whose control was never created is passed over silently.
            if (control != null)
            {
                exchangeInformation.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext, wantValidate, liveOtherValues, options);
            }
        }

        /// <summary>
        /// Checks a field whose values sit in a whole dictionary rather than in one control value.
        /// It takes no validate flag, so callers decide whether to call it at all.
        /// </summary>
        public static void CheckValidateValues(
            StringObjectDictionary elementValues,
            string currentHeadlineText,
            WebStyleFieldDefinitionBase type)
        {
            if (type.IsRequired)
            {
                if (!type.CheckValidityValues(elementValues, MainHost.Instance.Project))
                {
                    throw new ValidationException(type.IntelligentValidationHelpText, null);
                }
            }
            // Example: with this flag set and no valid value, a headline of "Intro" passes, while
            // an empty or whitespace-only headline throws. If IsRequired is also set, the check
            // above has already thrown whatever the headline.
            if (type.IsRequiredOnlyWhenHeadlineIsEmpty)
            {
                if (!type.CheckValidityValues(elementValues, MainHost.Instance.Project))
                {
                    if (string.IsNullOrWhiteSpace(currentHeadlineText))
                    {
                        throw new ValidationException(type.IntelligentValidationHelpText, null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the original object untouched, not the string it converted; that string exists
        /// only for the checks. Nothing is checked when wantValidate is false.
        /// </summary>
        public static object CheckValidateValue(object value, string currentHeadlineText, WebStyleFieldDefinitionBase type, bool wantValidate)
        {
            string currentValue = EltaTor.Common.ConvertHelper.ToString(value);
            if (wantValidate)
            {
                if (type.IsRequired)
                {
                    if (!WebStyleFieldDefinitionBase.CheckValidity(currentValue))
                    {
                        throw new ValidationException(type.IntelligentValidationHelpText, null);
                    }
                }
                if (type.IsRequiredOnlyWhenHeadlineIsEmpty)
                {
                    if (!WebStyleFieldDefinitionBase.CheckValidity(currentValue))
                    {
                        if (string.IsNullOrWhiteSpace(currentHeadlineText))
                        {
                            throw new ValidationException(type.IntelligentValidationHelpText, null);
                        }
                    }
                }
                // The pattern check runs after the required checks and regardless of the headline,
                // so a value that passed the headline exemption can still fail here.
                if (!string.IsNullOrEmpty(type.ValidationExpression))
                {
                    System.Text.RegularExpressions.Regex rx;
                    // Without flags the match ignores case. With flags, the options come only from
                    // the converted ValidationFlags, and IgnoreCase is not added on top of them.
                    if (string.IsNullOrEmpty(type.ValidationFlags))
                    {
                        rx = new System.Text.RegularExpressions.Regex(type.ValidationExpression, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    }
                    else
                    {
                        rx = new System.Text.RegularExpressions.Regex(type.ValidationExpression, EltaTor.Tools.Text.StringHelper.ConvertRXOptionsFromString(type.ValidationFlags));
                    }
                    // A null converted value skips the pattern instead of throwing. IsMatch
                    // succeeds on a match anywhere in the string unless the pattern is anchored.
                    if ((currentValue != null) && (!rx.IsMatch(currentValue)))
                    {
                        throw new ValidationException(type.IntelligentValidationHelpText, null);
                    }
                }
            }
            return value;
        }
    }

    /// <summary>
    /// Reads one named value straight from the live controls without writing anything into the
    /// host's element values.
    /// </summary>
    public static class DataLiveReadController
    {
        /// <summary>
        /// Fields are tried in list order, and the first one whose implementation returns true
        /// supplies the value. If none does, value is null and the result is false. The two lists
        /// must match in length, as in ExchangeData.
        /// </summary>
        public static bool ReadOneField(string key, out string value,
            IList<ItemExchangeInformation> exchangeInformations,
            IList<FieldCreationInformation> creationInformations,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate,
            AdditionalExchangeOptions options)
        {
            if (exchangeInformations.Count != creationInformations.Count)
            {
                throw new ZpMainException();
            }
            for (var i = 0; i < exchangeInformations.Count; i++)
            {
                if (readOneField(key, out value, exchangeInformations[i], creationInformations[i].Control, onlyArticleStyle, exchangeContext, wantValidate, options))
                {
                    return true;
                }
            }
            value = null;
            return false;
        }

        private static bool readOneField(string key, out string value, ItemExchangeInformation exchangeInformation,
            Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate,
            AdditionalExchangeOptions options)
        {
            if (control != null)
            {
                return exchangeInformation.ReadControlData(key, out value, control, onlyArticleStyle, exchangeContext, wantValidate, options);
            }
            value = null;
            return false;
        }

        public static bool GenericReadControlValue(string key, out string value,
            Control control,
            ExchangeContext exchangeContext,
            bool wantValidate,
            WebStyleFieldDefinitionBase fieldDefinition)
        {
            // Names are compared with EqualsNoCase, so the key "Title" finds a field named
            // "title".
            if (fieldDefinition.Name.EqualsNoCase(key))
            {
                // A matching name on a control without IGetSetValue still returns false, and
                // ReadOneField then keeps trying later fields.
                if (control is IGetSetValue ctrl)
                {
                    // The headline comes from the context's host, so Host must be set. Validation
                    // can throw here instead of returning false.
                    value = EltaTor.Common.ConvertHelper.ToString(DataExchangeController.CheckValidateValue(ctrl.ControlValue, exchangeContext.Host.HeadlineText, fieldDefinition, wantValidate));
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
