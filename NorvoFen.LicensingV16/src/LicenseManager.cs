/*
 * Holds the application's single license state: the current LicenseKeyer, the date the key was
 * entered, the activation code and the Version derived from the key. Initialize must come first to
 * attach the host connector, which RestoreLicenseFromPersistentStorage and
 * StoreLicenseToPersistentStorage use to load and save these values; restoring without a connector
 * throws, storing without one does nothing. SetLicenseKey builds a new keyer and rebuilds
 * CurrentVersion, which every feature check reads. Activation and deactivation call a SOAP web
 * service, retry once after a WebException, and turn coded SOAP faults into
 * LicenseActivationFailedException.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using NorvoFen.LicensingV16.ActivationService;
using NorvoFen.LicensingV16.Properties;

namespace NorvoFen.LicensingV16
{
    public partial class LicenseManager
    {
        #region Singleton
        /// <summary>
        /// Created on first access to Instance; Lazy's default mode runs the factory only once,
        /// even with concurrent callers.
        /// </summary>
        private static readonly Lazy<LicenseManager> Singleton = new Lazy<LicenseManager>(() => new LicenseManager());
        #endregion

        #region Fields
        /// <summary>
        /// Set by Initialize; persistence and current feature counts go through it.
        /// </summary>
        private ILicensingAppHostConnector _appHostConnector;
        /// <summary>
        /// Replaced by a new keyer on every SetLicenseKey and null until then, which the getters
        /// below guard against.
        /// </summary>
        private LicenseKeyer _currentKeyer;
        /// <summary>
        /// DateTime.MinValue means no date is known yet, which lets SetLicenseKey stamp the current
        /// time.
        /// </summary>
        private DateTime _currentLicenseEnterDate;
        /// <summary>
        /// Stored as given; it is compared with this installation only when read through
        /// IsActivated.
        /// </summary>
        private string _currentActivationKey;
        /// <summary>
        /// When true, StoreLicenseToPersistentStorage writes the activation code even if it does
        /// not match this installation; CreateSetFreewareLicense sets it.
        /// </summary>
        private bool _wantStoreActivationKey = false; //intern, in der Anwendung
        #endregion

        #region Methods
        /// <summary>
        /// Initialisierungsmethode, die aufgerufen werden sollte bevor im applikationseigenen Code auf den LicensingManager zugegriffen wird.
        /// </summary>
        public void Initialize(ILicensingAppHostConnector appHostConnector)
        {
            _appHostConnector = appHostConnector;
        }
        #endregion

        #region Properties

        public static LicenseManager Instance => Singleton.Value;

        /// <summary>
        /// True if any of three sources says so: the Manufacturer feature, the version type, or the
        /// appSettings entry isManufacturerInstallation equal to "true" in any letter case.
        /// </summary>
        public bool IsManufacturerInstallation => HasFeature(FeatureTypes.Manufacturer) 
                                                || CurrentVersion.VersionType == VersionTypes.Manufacturer
                                                || (!string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["isManufacturerInstallation"])
                                                    && (ConfigurationManager.AppSettings["isManufacturerInstallation"].ToLowerInvariant() == "true"));

        public string ApplicationLicenseShortName
        {
            get
            {
                var key = CurrentKey;
                if(string.IsNullOrEmpty(key))
                {
                    return string.Empty;
                }
                var idx = key.IndexOf('-');
                // Also rejects a key that starts with a dash, which would give an empty prefix;
                // for example "ZP14F-ABCD-..." gives "ZP14F".
                if(idx <= 0)
                {
                    return string.Empty;
                }
                return key.Substring(0, idx);
            }
        }

        public bool IsFreeware => CurrentVersion.VersionType == VersionTypes.Freeware;

        #endregion

        #region Methods

        public void RestoreLicenseFromPersistentStorage()
        {
            if (_appHostConnector == null)
            {
                throw new Exception(Resources.LicenseManager_RestoreLicenseFromPersistentStorage_);
            }
            var licenseKey = _appHostConnector.RestoreLicenseValue("LicenseKey") as string;
            var licenseEnterDate = _appHostConnector.RestoreLicenseValue("LicenseEnterDate");
            var activationKey = _appHostConnector.RestoreLicenseValue("LicenseActivationCode");
            // The date is read before SetLicenseKey so a stored date is kept; when it is missing
            // or unparsable TryParse leaves DateTime.MinValue and SetLicenseKey stamps the current
            // time for a valid key.
            DateTime.TryParse(Convert.ToString(licenseEnterDate), out _currentLicenseEnterDate);
            _currentActivationKey = (string) activationKey;

            if (!string.IsNullOrEmpty(licenseKey))
            {
                SetLicenseKey(licenseKey);
            }
            else
            {
                // Without a stored key a new freeware key is created and saved at once, so the
                // next restore finds it.
                CreateSetFreewareLicense();
                StoreLicenseToPersistentStorage();
            }
        }

        public static string GetLicenseKeyHash(string key)
        {
            return getMd5(key);
        }

        private static string getMd5(string text)
        {
            if(string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            using (var md5 = MD5.Create())
            {
                using (var stream = new MemoryStream(Encoding.Unicode.GetBytes(text)))
                {
                    var hash = md5.ComputeHash(stream);
                    var sb = new StringBuilder();
                    // Each hash byte is appended as a decimal number without padding or
                    // separators, e.g. bytes 10, 3, 255 give "103255"; the text is hashed as
                    // UTF-16 and a null or empty key gives an empty string.
                    foreach (var t in hash)
                    {
                        sb.Append(t);
                    }
                    return sb.ToString();
                }
            }
        }

        /// <summary>
        /// Hashes the keyer's key, which can be the appSettings key rather than the one passed to
        /// SetLicenseKey.
        /// </summary>
        public string LicenseKeyHash => GetLicenseKeyHash(_currentKeyer?.GetKey());

        public void StoreLicenseToPersistentStorage()
        {
            if (_appHostConnector == null)
            {
                return;
            }
            if (_currentKeyer == null)
            {
                return;
            }
            // GetKey returns the appSettings licenseKey when one is configured, and that value is
            // what gets stored.
            _appHostConnector.StoreLicenseValue("LicenseKey", _currentKeyer.GetKey());
            _appHostConnector.StoreLicenseValue("LicenseEnterDate", _currentLicenseEnterDate);
            // The activation code is written only when it matches this machine's installation ID
            // or after a freeware license was created; otherwise no value is written for it.
            if ((!string.IsNullOrEmpty(_currentActivationKey) && _currentKeyer.IsActivated(_currentActivationKey)) || _wantStoreActivationKey)
            {
                _appHostConnector.StoreLicenseValue("LicenseActivationCode", _currentActivationKey);
            }
        }

        public void SetLicenseKey(string licenseKey)
        {
            // A fresh keyer per key keeps configuration values parsed from an earlier key from
            // carrying over.
            var keyer = KeyerFactory.CreateAppropriateLicenseKeyer();
            _currentKeyer = keyer;
            _currentKeyer.SetKey(licenseKey);

            // The enter date is set only for the first valid key; a restored or earlier date is
            // kept.
            if (_currentKeyer.IsKeyValid(_currentKeyer.GetKey()) && _currentLicenseEnterDate == DateTime.MinValue)
            {
                _currentLicenseEnterDate = DateTime.Now;
            }

            // CurrentVersion is rebuilt from the new keyer, so feature checks follow the new key
            // right away.
            loadCurrentVersionFromLicense();
        }
        public void SetActivationKey(string activationKey)
        {
            // Not validated here; IsLicenseKeyActivated and StoreLicenseToPersistentStorage check
            // it against the installation.
            _currentActivationKey = activationKey;
        }
        public void CreateSetFreewareLicense()
        {
            // Nothing is persisted here; both callers in this class store the license afterwards.
            SetLicenseKey(doCreateFreewareLicenseKey());
            _wantStoreActivationKey = true;
            _currentLicenseEnterDate = DateTime.Now; //geändert, damit das im Frontend auch sofort sichtbar wird. Beim Speichern immer frisch aus DB.
        }


        public void ActivateLicense(ILicensingCallback callbackHandler)
        {
            doActivateLicense(callbackHandler);
        }

        public void DeactivateLicense(ILicensingCallback callbackHandler)
        {
            doDeactivateLicense(callbackHandler);
        }

        public bool HasFeature(FeatureTypes featureType)
        {
            return CurrentVersion.HasFeature(featureType);
        }

        public int GetFeatureValue(FeatureTypes featureType)
        {
            return CurrentVersion.GetFeatureValue(featureType);
        }

        public bool CheckFeatureLimit(FeatureTypes featureType)
        {
            return CheckFeatureLimit(featureType, false);
        }

        public bool CheckFeatureLimit(FeatureTypes featureType, bool throwIfHasNot)
        {
            bool result;
            var m_HasFeature = CurrentVersion.HasFeature(featureType);
            var m_Value = CurrentVersion.GetFeatureValue(featureType);

            // An int.MaxValue feature value means no limit. Example: with limit 5 and 4 in use the
            // check passes (4 + 1 = 5), with 5 in use it throws; without a connector the count is
            // taken as 0.
            if (m_HasFeature && m_Value < int.MaxValue)
            {
                var currentCount = _appHostConnector?.GetCurrentFeatureValue(featureType) ?? 0;
                if (currentCount + 1 > m_Value)
                {
                    var licensingArgs = new LicensingExceptionArgs
                    {
                        FeatureType = featureType,
                        CurrentCount = currentCount,
                        LicenseLimitCount = m_Value
                    };
                    throw new LicensingException(LicensingException.LicensingExceptionTypes.LicenseLimitExeededException, //cannot add user because of license limit... 
                                                 licensingArgs);
                }
                result = true;
            }
            else if (m_HasFeature && m_Value == int.MaxValue)
            {
                result = true;
            }
            else
            {
                // A missing feature throws only when the caller asks for it; otherwise the result
                // is false.
                if (throwIfHasNot)
                {
                    var licensingArgs = new LicensingExceptionArgs {FeatureType = featureType, LicenseLimitCount = m_Value};
                    throw new LicensingException(LicensingException.LicensingExceptionTypes.LicenseLimitExeededException, //cannot add user because of license limit... 
                                                 licensingArgs);
                }
                result = false;
            }
            return result;
        }
        #endregion

        #region Stuff
        internal static string AppSettingsKey
        {
            get
            {
                var cfgValue = ConfigurationManager.AppSettings["licenseKey"];
                // Missing or whitespace-only settings give null, so LicenseKeyer falls back to its
                // own key; a set value takes precedence over any key set in code.
                return !string.IsNullOrWhiteSpace(cfgValue) ? cfgValue.Trim() : null;
            }
        }

        #region Getters

        public string CurrentKey => _currentKeyer?.GetKey();

        public Version CurrentVersion { get; private set; }

        public string CurrentVersionName => CurrentVersion?.Name;

        public string CurrentHardwareID => _currentKeyer?.GetHardwareID();

        /// <summary>
        /// The key, a dash and the hardware ID, or an empty string when the key is invalid.
        /// </summary>
        public string CurrentInstallationID => _currentKeyer?.CoreGetInstallationID(false) ?? string.Empty;

        public bool IsLicenseKeyValid
        {
            get
            {
                if (_currentKeyer == null)
                {
                    return false;
                }
                // Validity is computed first, but a missing connector still throws, and a valid
                // key reports false while CurrentVersion is null.
                var result = _currentKeyer.IsKeyValid(_currentKeyer.GetKey());
                if (_appHostConnector == null)
                {
                    throw new Exception("No AppHostConnector interface connected.");
                }
                if (CurrentVersion == null)
                {
                    return false;
                }
                return result;
            }
        }

        public bool IsLicenseKeyActivated //aktueller Key?
        {
            // Activated means the stored code equals the code hashed from the current installation
            // ID, so a changed key or hardware ID makes this false.
            get { return (!string.IsNullOrEmpty(_currentActivationKey) && _currentKeyer != null && _currentKeyer.IsActivated(_currentActivationKey)); }
        }


        /// <summary>
        /// The keyer decides this from the key prefix alone.
        /// </summary>
        public bool IsActivationRequired => (_currentKeyer != null) && _currentKeyer.IsActivationRequired;

        public DateTime LicenseEnterDate => _currentLicenseEnterDate;


        #endregion

        #region creating version with all infos

        private void loadCurrentVersionFromLicense()
        {
            var licFactory = new VersionFactory();
            CurrentVersion = licFactory.CreateVersionConfiguration(_currentKeyer);
        }
        #endregion

        #region Activation

        private void doActivateLicense(ILicensingCallback callbackHandler)
        {
            var service = new LicensingAndActivationService(); //mein Webservice auf dem Backend

            callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs {Status = Resources.LicenseManager_doActivateLicense_Trying_to_activate_your_license___});
            Thread.Sleep(500);

            string result;
            try
            {
                // The URL starts from the generated proxy's default and the callback may replace
                // it.
                service.Proxy = callbackHandler.GetProxy();
                service.Url = callbackHandler.ReplaceDefaultBackendUrl(service.Url);
                try
                {
                    result = service.ActivateLicense(new LicenseActivationActivateInformation
                    {
                        LicenseKey = CurrentKey,
                        InstallationID = CurrentInstallationID,
                        AdditionalInfos = getAdditionalInfos(callbackHandler.GetAdditionalValues())
                    }).ActivationKey;
                }
                catch (WebException)
                {
                    // After a connection error the user is asked for a proxy, then proxy and URL
                    // are fetched again and the call is retried once; a second failure goes to the
                    // outer catch.
                    callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs {Status = Resources.LicenseManager_doActivateLicense_Connection_error__Please_provide_proxy_server_if_present_});
                    service.Proxy = callbackHandler.GetProxy();
                    service.Url = callbackHandler.ReplaceDefaultBackendUrl(service.Url);
                    result = service.ActivateLicense(new LicenseActivationActivateInformation
                    {
                        LicenseKey = CurrentKey,
                        InstallationID = CurrentInstallationID,
                        AdditionalInfos = getAdditionalInfos(callbackHandler.GetAdditionalValues())
                    }).ActivationKey;
                }
            }
            catch (Exception ex)
            {
                callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs {Status = Resources.LicenseManager_doActivateLicense_Activation_failed_});
                Thread.Sleep(500);
                // An exact type check: only a plain SoapException is parsed. The code is the text
                // between the first matching marker and the first ']' in the message, e.g.
                // "ErrorCode:[5]" gives "5", which Enum.Parse maps to TooManyActivations; names
                // such as KeyInvalid parse as well.
                if (ex.GetType() == typeof (SoapException))
                {
                    var sex = (SoapException) ex;
                    foreach (var thisField in ParseFields)
                    {
                        if (sex.Message.Contains(thisField))
                        {
                            var aErr = sex.Message.Substring(sex.Message.IndexOf(thisField, StringComparison.Ordinal) + thisField.Length,
                                sex.Message.IndexOf("]", StringComparison.Ordinal) - sex.Message.IndexOf(thisField, StringComparison.Ordinal) - thisField.Length);
                            throw new LicenseActivationFailedException((LicenseActivationFailedException.LicenseActivationFailedErrorCode) Enum.Parse(typeof (LicenseActivationFailedException.LicenseActivationFailedErrorCode), aErr),
                                Resources.LicenseManager_doActivateLicense_License_activation_failed_);
                        }
                    }
                }
                // Any other failure, including a SOAP fault without a marker, is rethrown with its
                // original stack trace.
                throw;
            }
            // The returned code is accepted only if it matches the code computed locally for this
            // installation; it is kept in memory until StoreLicenseToPersistentStorage saves it.
            if (!string.IsNullOrEmpty(result) && _currentKeyer != null && _currentKeyer.IsActivated(result))
            {
                _currentActivationKey = result;
            }
            else
            {
                throw new LicenseActivationFailedException(LicenseActivationFailedException.LicenseActivationFailedErrorCode.UnknownError, Resources.LicenseManager_doActivateLicense_Invalid_activation_code_);
            }
        }

        public static bool IsFreewareLicense(string licenseKey)
        {
            // Checks only the prefix, ignoring case; the key's checksum is not validated.
            return !string.IsNullOrEmpty(licenseKey) && licenseKey.StartsWith(PrefixTypes.ZP14F.ToString(), StringComparison.InvariantCultureIgnoreCase);
        }

        public static string GetFreewareLicense()
        {
            // Each call yields a different key because CreateKey mixes in random bits and the
            // current time.
            var keyEr = KeyerFactory.CreateAppropriateLicenseKeyer();
            return keyEr.CreateKey(KeyerFactory.FreewareKeyConfiguration);
        }

        private static InfoValue[] getAdditionalInfos(ICollection<KeyValuePair<string, string>> dic)
        {
            // Null rather than an empty array is sent when there are no values.
            if (dic == null || dic.Count <= 0)
            {
                return null;
            }
            return dic.Select(pair => new InfoValue {Key = pair.Key, Value = pair.Value}).ToArray();
        }

        /// <summary>
        /// Searched in this order in SOAP fault messages; the first marker present decides where
        /// the error code starts.
        /// </summary>
        public static readonly IEnumerable<string> ParseFields = new[] {"Fehlercode: [", "Fehlercode:[", "ErrorCode:[", "ErrorCode: ["};


        private void doDeactivateLicense(ILicensingCallback callbackHandler)
        {
            // Unlike activation, the URL is first set from the settings, and the callback may
            // still replace it.
            var service = new LicensingAndActivationService
            {
                Url = Settings.Default.NorvoFen_LicensingV16_ActivationService_LicensingAndActivationService // default https://backend.example/14.3/WebServices/LicensingAndActivationService.asmx
            };
            callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs { Status = Resources.LicenseManager_doActivateLicense_Trying_to_activate_your_license___ });
            Thread.Sleep(500);
            try
            {
                service.Proxy = callbackHandler.GetProxy();
                service.Url = callbackHandler.ReplaceDefaultBackendUrl(service.Url);
                try
                {
                    service.DeactivateLicense(new LicenseActivationDeactivateInformation
                    {
                        LicenseKey = CurrentKey,
                        InstallationID = CurrentInstallationID
                    });
                }
                catch (WebException)
                {
                    callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs { Status = Resources.LicenseManager_doActivateLicense_Connection_error__Please_provide_proxy_server_if_present_ });
                    service.Proxy = callbackHandler.GetProxy();
                    service.Url = callbackHandler.ReplaceDefaultBackendUrl(service.Url);
                    service.DeactivateLicense(new LicenseActivationDeactivateInformation
                    {
                        LicenseKey = CurrentKey,
                        InstallationID = CurrentInstallationID
                    });
                }
            }
            catch (Exception ex)
            {
                callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs { Status = Resources.LicenseManager_doDeactivateLicense_Deactivation_failed_ });
                Thread.Sleep(500);
                if (ex.GetType() == typeof(SoapException))
                {
                    var sex = (SoapException)ex;
                    foreach (var thisField in ParseFields)
                    {
                        if (sex.Message.Contains(thisField))
                        {
                            var aErr = sex.Message.Substring(sex.Message.IndexOf(thisField, StringComparison.Ordinal) + thisField.Length,
                                sex.Message.IndexOf("]", StringComparison.Ordinal) - sex.Message.IndexOf(thisField, StringComparison.Ordinal) - thisField.Length);
                            throw new LicenseActivationFailedException((LicenseActivationFailedException.LicenseActivationFailedErrorCode)Enum.Parse(typeof(LicenseActivationFailedException.LicenseActivationFailedErrorCode), aErr),
                                Resources.LicenseManager_doDeactivateLicense_License_deactivation_failed_);
                        }
                    }
                }
                throw;
            }
            // Once the server confirms, the machine falls back to a new freeware key, which is
            // stored at once.
            CreateSetFreewareLicense();
            StoreLicenseToPersistentStorage();
        }

        private static string doCreateFreewareLicenseKey()
        {
            // Builds the same kind of key as GetFreewareLicense.
            var keyEr = KeyerFactory.CreateAppropriateLicenseKeyer();
            return keyEr.CreateKey(KeyerFactory.FreewareKeyConfiguration);
        }


        #endregion
        #endregion
    }
}
