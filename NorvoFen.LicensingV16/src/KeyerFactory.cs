/*
 * Builds LicenseKeyer instances with one fixed alphabet and supplies the two key configurations
 * used to create keys, which differ only in the activation flag.
 */
using System.Configuration;

namespace NorvoFen.LicensingV16
{
    public static class KeyerFactory
    {
        #region Methods
        public static LicenseKeyer CreateAppropriateLicenseKeyer()
        {
            //Alphabet is required!
            var keyer = new LicenseKeyer();
            // Replaces the default A–Z, 0–9 alphabet; keys only validate with the same alphabet
            // that created them, so every keyer comes from here.
            keyer.SetAlphabet("HUKQ9DMVBGJYFPNX0OS23846RCWTEA71IZL5");
            return keyer;
        }
        #endregion

        #region Properties
        /// <summary>
        /// A new struct on each access; CreateKey writes IsActivationRequired into the key's flag
        /// bit and replaces "&lt;rand&gt;" with a timestamp.
        /// </summary>
        public static LicenseKeyer.KeyConfiguration DefaultKeyConfiguration => new LicenseKeyer.KeyConfiguration()
        {
            IsActivationRequired = true,
            Configuration = "<rand>",
            KeyPrefix = PrefixTypes.ZP14F.ToString()
        };

        public static LicenseKeyer.KeyConfiguration FreewareKeyConfiguration => new LicenseKeyer.KeyConfiguration()
        {
            IsActivationRequired = false,
            Configuration = "<rand>",
            KeyPrefix = PrefixTypes.ZP14F.ToString()
        };
        #endregion
    }
}
