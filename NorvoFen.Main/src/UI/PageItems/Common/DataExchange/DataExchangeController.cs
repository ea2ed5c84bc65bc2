/*
 * Moves field values between style field definitions and their UI controls, and checks values
 * against the field rules. ExchangeData pairs each exchange item with the creation entry at the
 * same index. Each pair delegates to an implementation that the factory picks from the field
 * definition. The two validation helpers throw ValidationException with the field's help text.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.UI.PageItems.Common.Creation;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.DataExchange
{
    public class ItemExchangeInformation
    {
        private readonly WebStyleFieldDefinitionBase _fieldDefinition;
        private readonly FieldCreationInformation _creationInformation;

        public ItemExchangeInformation(WebStyleFieldDefinitionBase fieldDefinition, FieldCreationInformation creationInformation)
        {
            _fieldDefinition = fieldDefinition;
            _creationInformation = creationInformation;
        }

        public void ExchangeControlsData(DataExchangeDirection exchangeDirection, System.Windows.Forms.Control control, bool onlyArticleStyle, ExchangeContext exchangeContext)
        {
            // A fresh implementation is chosen from the field definition on each exchange, so
            // nothing is kept between calls.
            Impls.DataExchangeImplBase impl = DataExchangeImplFactory.FactorizeImplementation(_fieldDefinition);
            impl.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext);
        }
    }

    public class DataExchangeController
    {
        /// <summary>
        /// The two lists are matched by position: exchange item i works on the control of creation
        /// entry i.
        /// </summary>
        public static void ExchangeData(IList<ItemExchangeInformation> exchangeInformations, IList<FieldCreationInformation> creationInformations, DataExchangeDirection exchangeDirection, bool onlyArticleStyle, ExchangeContext exchangeContext)
        {
            // When the counts differ, a plain Exception is thrown before any field is exchanged.
            if ((exchangeInformations.Count) != (creationInformations.Count) || (exchangeInformations.Count) != (creationInformations.Count))
            {
                throw new Exception();
            }

            for (int i = 0; i < exchangeInformations.Count; ++i)
            {
                ExchangeOneField(exchangeInformations[i], exchangeDirection, creationInformations[i].Control, onlyArticleStyle, exchangeContext);
            }
        }

        private static void ExchangeOneField(ItemExchangeInformation exchangeInformation, DataExchangeDirection exchangeDirection, System.Windows.Forms.Control control, bool onlyArticleStyle, ExchangeContext exchangeContext)
        {
            // Fields whose creation produced no control are skipped without error.
            if (control != null)
            {
                exchangeInformation.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext);
            }
        }


        public static void CheckValidateValues(StringObjectDictionary elementValues, WebStyleFieldDefinitionBase type)
        {
            // The values are checked only when the field is required; an optional field passes
            // without any check.
            if (type.IsRequired && !type.CheckValidityValues(elementValues))
            {
                throw new ValidationException(type.IntelligentValidationHelpText);
            }
        }

        /// <summary>
        /// Checks the validate value.
        /// If value is conform, the original value is returned.
        /// If not, a ValidationException is thrown.
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="type">type</param>
        /// <returns>value</returns>
        public static object CheckValidateValue(object value, WebStyleFieldDefinitionBase type)
        {
            string convertedValue = ConvertHelper.ToString(value);
            // The required check runs first; the regular-expression check below applies to
            // optional fields as well.
            if (type.IsRequired && !type.CheckValidity(convertedValue))
            {
                throw new ValidationException(type.IntelligentValidationHelpText);
            }

            if (!string.IsNullOrEmpty(type.ValidationExpression))
            {
                Regex validationExpression;
                // Without flags the pattern is matched case-insensitively; with flags, only the
                // options parsed from the flags string are used.
                if (string.IsNullOrEmpty(type.ValidationFlags))
                {
                    validationExpression = new Regex(type.ValidationExpression, RegexOptions.IgnoreCase);
                }
                else
                {
                    validationExpression = new Regex(type.ValidationExpression, StringHelper.ConvertRXOptionsFromString(type.ValidationFlags));
                }

                // A null string skips the pattern check. IsMatch succeeds on a match anywhere in
                // the string, so the pattern \d+ accepts "a1" unless it is anchored.
                if (convertedValue != null && !validationExpression.IsMatch(convertedValue))
                {
                    throw new ValidationException(type.IntelligentValidationHelpText);
                }
            }

            // The original object is returned unchanged, not its string form.
            return value;
        }

    }
}
