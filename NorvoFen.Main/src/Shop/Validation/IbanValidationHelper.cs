/*
 * Checks IBAN and BIC strings with IBAN4Net after normalizing them, logging each outcome at info
 * level with the normalized value and any format violation; callers get only a bool.
 */
using System;
using SinKien.IBAN4Net;
using EltaTor.Logging;

namespace NorvoFen.Main.Shop.Validation
{
	public static class IbanValidationHelper
	{
		public static bool IsIbanValid(string iban)
		{
			iban = normalize(iban);

			IbanFormatViolation err;
			if (IbanUtils.IsValid(iban, out err))
			{
				LogCentral.Current.Info("IBAN „" + iban + "“ is valid.");
				return true;
			}
			else
			{
				LogCentral.Current.Info(string.Format("IBAN „{0}“ is invalid, because of „{1}“.", iban, err));
				return false;
			}
		}

		public static bool IsBicValid(string bic)
		{
			bic = normalize(bic);

			BicFormatViolation err;
			if (BicUtils.IsValid(bic, out err))
			{
				LogCentral.Current.Info("BIC „" + bic + "“ is valid.");
				return true;
			}
			else
			{
				LogCentral.Current.Info(string.Format("BIC „{0}“ is invalid, because of „{1}“.", bic, err));
				return false;
			}
		}

		/// <summary>
		/// Null or empty input becomes an empty string; otherwise the value is upper-cased and
		/// spaces and hyphens are removed, so "de12 34-56" becomes "DE123456".
		/// </summary>
		private static string normalize(string key)
		{
			return string.IsNullOrEmpty(key)
			? string.Empty
			: key.ToUpperInvariant().Replace(" ", string.Empty).Replace("-", string.Empty);
		}
	}
}
