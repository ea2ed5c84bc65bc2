/*
 * Supplies a LicenseKeyer with its alphabet set, and default, freeware and time-limited key
 * configurations for the module, Producer or Designer, chosen at construction. Each property
 * builds a new KeyConfiguration on every read. Prefixes are stored as PrefixTypes names from
 * ToString, the same names VersionFactory parses back with Enum.Parse to pick the edition.
 */
using System;
using NorvoFen.Licensing.Properties;

namespace NorvoFen.Licensing
{
    #region using Directives

    #endregion

    #region KeyerFactory
    /// <summary>
    /// Creates and initialized <see cref="LicenseKeyer">LicenseKeyer</see> object.
    /// </summary>
    public class KeyerFactory
    {
        //private variables
        private readonly AppHostKind _appHostKind;


        //constructor
        public KeyerFactory(AppHostKind appHostKind)
        {
            // Fixed for the factory's lifetime and selects the result of every configuration
            // property; CreateAppropriateLicenseKeyer does not use it.
            this._appHostKind = appHostKind;
        }

        //public methods
        #region CreateAppropriateLicenseKeyer()
        public LicenseKeyer CreateAppropriateLicenseKeyer()
        {
            LicenseKeyer keyer = new LicenseKeyer();
            keyer.SetAlphabet("<LICENSE_KEY_ALPHABET>");
            return keyer;
        }
        #endregion

        #region DefaultKeyConfiguration
        public LicenseKeyer.KeyConfiguration DefaultKeyConfiguration
        {
            get
            {
                // Both modules require activation within 30 days of the current local time. With
                // ZP10F VersionFactory builds Producer Freeware, and with TE10X Designer Express.
                // Any other module value throws.
                switch (this._appHostKind)
                {
                    case AppHostKind.Producer:
                        LicenseKeyer.KeyConfiguration keyConfigurationProducer;
                        keyConfigurationProducer = new LicenseKeyer.KeyConfiguration();
                        keyConfigurationProducer.IsActivationRequired = true;
                        keyConfigurationProducer.ActivationExpireDate = System.DateTime.Now.AddDays(30);
                        keyConfigurationProducer.Configuration = "<rand>";
                        keyConfigurationProducer.KeyPrefix = PrefixTypes.ZP10F.ToString();
                        return keyConfigurationProducer;
                    case AppHostKind.Designer:
                        return new LicenseKeyer.KeyConfiguration()
                            {
                                IsActivationRequired = true,
                                ActivationExpireDate = System.DateTime.Now.AddDays(30),
                                Configuration = "<rand>",
                                KeyPrefix = PrefixTypes.TE10X.ToString()
                            };
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        #endregion

        #region FreewareKeyConfiguration
        public LicenseKeyer.KeyConfiguration FreewareKeyConfiguration
        {
            get
            {
                // Freeware keys need no activation and carry a fixed activation expiry far ahead.
                // The Designer variant uses the Unlicensed prefix name instead of the Producer's
                // ZP10F.
                switch (this._appHostKind)
                {
                    case AppHostKind.Producer:
                        return new LicenseKeyer.KeyConfiguration()
                            {
                                IsActivationRequired = false,
                                ActivationExpireDate = new System.DateTime(2137, 8, 31),
                                Configuration = "<rand>",
                                KeyPrefix = PrefixTypes.ZP10F.ToString()
                            };
                    case AppHostKind.Designer:
                        return new LicenseKeyer.KeyConfiguration()
                            {
                                IsActivationRequired = false,
                                ActivationExpireDate = new System.DateTime(2137, 8, 31),
                                Configuration = "<rand>",
                                KeyPrefix = PrefixTypes.Unlicensed.ToString()
                            };
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        #endregion

        #region TimeLimitedKeyConfiguration
        public LicenseKeyer.KeyConfiguration TimeLimitedKeyConfiguration
        {
            get
            {
                // Starts from a new default for the same module, so it keeps that prefix,
                // Configuration value and 30-day ActivationExpireDate. It then turns activation
                // off and ends the license itself 30 days from now. An unknown module throws
                // inside DefaultKeyConfiguration.
                LicenseKeyer.KeyConfiguration keyConfiguration = this.DefaultKeyConfiguration;
                keyConfiguration.IsActivationRequired = false;
                keyConfiguration.IsTimeLimited = true;
                keyConfiguration.LicenseExpireDate = System.DateTime.Now.AddDays(30);
                return keyConfiguration;
            }
        }
        #endregion
    }
    #endregion
}
