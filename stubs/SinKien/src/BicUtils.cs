// Stand-in for SinKien.IBAN4Net: checks the format of a BIC (SWIFT code): a 4-letter bank
// code, a 2-letter country code, a 2-character location code and an optional 3-character
// branch code, 8 or 11 characters in all, upper case.
namespace SinKien.IBAN4Net
{
    public enum BicFormatViolation
    {
        NoViolation,
        BicEmpty,
        BicLength8Or11,
        BankCodeOnlyUpperCaseLetters,
        CountryCodeOnlyUpperCaseLetters,
        LocationCodeOnlyUpperCaseLettersOrDigits,
        BranchCodeOnlyUpperCaseLettersOrDigits
    }

    public static class BicUtils
    {
        public static bool IsValid(string bic, out BicFormatViolation violation)
        {
            violation = check(bic);
            return violation == BicFormatViolation.NoViolation;
        }

        private static BicFormatViolation check(string bic)
        {
            if (string.IsNullOrEmpty(bic))
            {
                return BicFormatViolation.BicEmpty;
            }

            if (bic.Length != 8 && bic.Length != 11)
            {
                return BicFormatViolation.BicLength8Or11;
            }

            if (!all(bic, 0, 4, isLetter))
            {
                return BicFormatViolation.BankCodeOnlyUpperCaseLetters;
            }

            if (!all(bic, 4, 2, isLetter))
            {
                return BicFormatViolation.CountryCodeOnlyUpperCaseLetters;
            }

            if (!all(bic, 6, 2, isLetterOrDigit))
            {
                return BicFormatViolation.LocationCodeOnlyUpperCaseLettersOrDigits;
            }

            if (bic.Length == 11 && !all(bic, 8, 3, isLetterOrDigit))
            {
                return BicFormatViolation.BranchCodeOnlyUpperCaseLettersOrDigits;
            }

            return BicFormatViolation.NoViolation;
        }

        private static bool all(string text, int start, int length, System.Func<char, bool> test)
        {
            for (var i = start; i < start + length; i++)
            {
                if (!test(text[i]))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool isLetter(char c) => c >= 'A' && c <= 'Z';

        private static bool isLetterOrDigit(char c) => isLetter(c) || (c >= '0' && c <= '9');
    }
}
