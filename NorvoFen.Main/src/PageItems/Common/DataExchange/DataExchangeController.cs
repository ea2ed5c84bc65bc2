/*
 * Moves field values between editor controls and page items, and validates them. ExchangeData
 * walks two lists side by side, pairs the exchange information and creation information found at
 * each index, and lets the exchange information do the transfer for every field that has a
 * control. DataLiveReadController.ReadOneField walks the same pairs but stops at the first one
 * that reports a value for the requested key. The validation helpers throw ValidationException
 * with the definition's help text instead of returning a status, so a failed check aborts the
 * exchange or read that called them.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.PageItems.Common.Creation;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using EltaTor.Common;
using EltaTor.Tools;

namespace NorvoFen.Main.PageItems.Common.DataExchange
{
  public class DataExchangeController
  {
    public static void ExchangeData(
                          IList<ItemExchangeInformation> exchangeInformations,
                          IList<FieldCreationInformation> creationInformations,
                          DataExchangeDirection exchangeDirection,
                          bool onlyArticleStyle,
                          ExchangeContext exchangeContext,
                          bool wantValidate,
                          ISimpleLiveNameValueStorage liveOtherValues)
    {
      // The two lists must have the same length and matching order because entries are paired only
      // by index; a length mismatch throws a plain Exception with no message.
      if (exchangeInformations.Count != creationInformations.Count)
      {
        throw new Exception();
      }

      if (exchangeInformations.Count != creationInformations.Count)
      {
        throw new Exception();
      }

      // An exception from one field leaves the loop, so the fields after it are not exchanged.
      for (var v_I = 0; v_I < exchangeInformations.Count; v_I++)
      {
        exchangeOneField(
                exchangeInformations[v_I],
                exchangeDirection,
                creationInformations[v_I].Control,
                onlyArticleStyle,
                exchangeContext,
                wantValidate,
                liveOtherValues);
      }
    }

    private static void exchangeOneField(
                              ItemExchangeInformation exchangeInformation,
                              DataExchangeDirection exchangeDirection,
                              Control control,
                              bool onlyArticleStyle,
                              ExchangeContext exchangeContext,
                              bool wantValidate,
                              ISimpleLiveNameValueStorage liveOtherValues)
    {
      // Fields whose creation produced no control are skipped silently in both directions.
      if (control == null)
      {
        return;
      }

      exchangeInformation.ExchangeControlsData(
                                    exchangeDirection,
                                    control,
                                    onlyArticleStyle,
                                    exchangeContext,
                                    wantValidate,
                                    liveOtherValues);
    }

    /// <summary>
    /// Checks a set of element values instead of a single string, and has no wantValidate switch
    /// and no regular-expression check. A required field fails whenever CheckValidityValues is
    /// false. A field required only when the headline is empty fails only if the headline text is
    /// also null, empty or whitespace.
    /// </summary>
    public static void CheckValidateValues(
                          StringObjectDictionary elementValues,
                          string currentHeadlineText,
                          WebStyleFieldDefinitionBase type)
    {
      if (type.IsRequired)
      {
        if (!type.CheckValidityValues(elementValues))
        {
          throw new ValidationException(type.IntelligentValidationHelpText);
        }
      }

      if (type.IsRequiredOnlyWhenHeadlineIsEmpty)
      {
        if (!type.CheckValidityValues(elementValues)
          && string.IsNullOrWhiteSpace(currentHeadlineText))
        {
          throw new ValidationException(type.IntelligentValidationHelpText);
        }
      }
    }

    /// <summary>
    /// Returns the value unchanged when it passes, so callers can wrap a read in this call, and
    /// with wantValidate false nothing is checked. The checks run in this order: required, required
    /// when the headline is empty, then the pattern; the first one that fails throws.
    /// </summary>
    public static object CheckValidateValue(
                          object value,
                          string currentHeadlineText,
                          WebStyleFieldDefinitionBase type,
                          bool wantValidate)
    {
      var v_StringValue = ConvertHelper.ToString(value);

      if (wantValidate)
      {
        if (type.IsRequired)
        {
          if (!type.CheckValidity(v_StringValue))
          {
            throw new ValidationException(type.IntelligentValidationHelpText);
          }
        }

        if (type.IsRequiredOnlyWhenHeadlineIsEmpty)
        {
          if (!type.CheckValidity(v_StringValue)
            && string.IsNullOrWhiteSpace(currentHeadlineText))
          {
            throw new ValidationException(type.IntelligentValidationHelpText);
          }
        }

        // The pattern applies to fields that are not required as well. With no flags the match
        // ignores case, so the pattern ^[a-z]+$ accepts "ABC". When flags are given, only the
        // converted flags are used and the case-insensitive default is not added.
        if (!string.IsNullOrEmpty(type.ValidationExpression))
        {
          Regex v_Expression;

          if (string.IsNullOrEmpty(type.ValidationFlags))
          {
            v_Expression = new Regex(type.ValidationExpression, RegexOptions.IgnoreCase);
          }
          else
          {
            v_Expression = new Regex(
                                type.ValidationExpression,
                                StringHelper.ConvertRXOptionsFromString(type.ValidationFlags));
          }

          // Only a null string skips the match; an empty string is still tested against the
          // pattern.
          if (v_StringValue != null && !v_Expression.IsMatch(v_StringValue))
          {
            throw new ValidationException(type.IntelligentValidationHelpText);
          }
        }
      }

      return value;
    }
  }

  public class DataLiveReadController
  {
    /// <summary>
    /// Returns true with the value from the first index whose exchange information claims the key,
    /// and later fields are not checked, so with duplicate names the earlier field wins. With no
    /// match, value is null and the result is false.
    /// </summary>
    public static bool ReadOneField(string key,
                          out string value,
                          IList<ItemExchangeInformation> exchangeInformations,
                          IList<FieldCreationInformation> creationInformations,
                          bool onlyArticleStyle,
                          ExchangeContext exchangeContext,
                          bool wantValidate)
    {
      if (exchangeInformations.Count != creationInformations.Count)
      {
        throw new Exception();
      }

      if (exchangeInformations.Count != creationInformations.Count)
      {
        throw new Exception();
      }

      for (var v_I = 0; v_I < exchangeInformations.Count; v_I++)
      {
        if (readOneField(key,
                          out value,
                          exchangeInformations[v_I],
                          creationInformations[v_I].Control,
                          onlyArticleStyle,
                          exchangeContext,
                          wantValidate))
        {
          return true;
        }
      }

      value = null;
      return false;
    }

    private static bool readOneField(string key,
                              out string value,
                              ItemExchangeInformation exchangeInformation,
                              Control control,
                              bool onlyArticleStyle,
                              ExchangeContext exchangeContext,
                              bool wantValidate)
    {
      // Without a control no value can be read, so the search moves on to the next field.
      if (control == null)
      {
        value = null;
        return false;
      }

      if (exchangeInformation.ReadControlData(
                                  key,
                                  out value,
                                  control,
                                  onlyArticleStyle,
                                  exchangeContext,
                                  wantValidate))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Shared reader for controls that expose IGetSetValue. The key must equal the field name
    /// ignoring case, and a control without that interface reports no match instead of throwing.
    /// The value goes through CheckValidateValue, so when wantValidate is true a bad value throws
    /// ValidationException instead of returning false.
    /// </summary>
    public static bool GenericReadControlValue(
                          string key,
                          out string value, 
                          Control control,
                          bool onlyArticleStyle,
                          ExchangeContext exchangeContext,
                          bool wantValidate, 
                          WebStyleFieldDefinitionBase fieldDefinition)
    {
      if (string.Compare(fieldDefinition.Name, key, System.StringComparison.InvariantCultureIgnoreCase) != 0)
      {
        value = null;
        return false;
      }

      var v_GSV = control as EltaTor.WinForms.Common.IGetSetValue;

      if (v_GSV == null)
      {
        value = null;
        return false;
      }

      // exchangeContext.Host must be set, because the headline text is read here even when
      // wantValidate is false.
      value = ConvertHelper.ToString(DataExchangeController.CheckValidateValue(
                        v_GSV.ControlValue,
                        exchangeContext.Host.HeadlineText,
                        fieldDefinition,
                        wantValidate));

      return true;
    }
  }
}
