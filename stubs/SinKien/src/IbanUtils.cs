// Stand-in for SinKien.IBAN4Net: checks an IBAN by handing it to IbanNet's validator (country
// registry, length, structure, check digits) and names the first rule it breaks.
namespace SinKien.IBAN4Net
{
    using IbanNet;
    using IbanNet.Validation.Results;

    public enum IbanFormatViolation
    {
        NoViolation,
        IbanEmpty,
        IllegalCharacters,
        IllegalCountryCodeCharacters,
        UnknownCountryCode,
        InvalidLength,
        InvalidStructure,
        InvalidCheckDigits,
        Other
    }

    public static class IbanUtils
    {
        private static readonly IbanValidator _validator = new IbanValidator();

        /// <summary>
        /// Expects the IBAN in its electronic form: upper case, no spaces.
        /// </summary>
        public static bool IsValid(string iban, out IbanFormatViolation violation)
        {
            if (string.IsNullOrEmpty(iban))
            {
                violation = IbanFormatViolation.IbanEmpty;
                return false;
            }

            var result = _validator.Validate(iban);
            violation = result.IsValid ? IbanFormatViolation.NoViolation : toViolation(result.Error);
            return result.IsValid;
        }

        private static IbanFormatViolation toViolation(ErrorResult error)
        {
            switch (error)
            {
                case IllegalCountryCodeCharactersResult _: return IbanFormatViolation.IllegalCountryCodeCharacters;
                case IllegalCharactersResult _: return IbanFormatViolation.IllegalCharacters;
                case UnknownCountryCodeResult _: return IbanFormatViolation.UnknownCountryCode;
                case InvalidLengthResult _: return IbanFormatViolation.InvalidLength;
                case InvalidStructureResult _: return IbanFormatViolation.InvalidStructure;
                case InvalidCheckDigitsResult _: return IbanFormatViolation.InvalidCheckDigits;
                default: return IbanFormatViolation.Other;
            }
        }
    }
}
