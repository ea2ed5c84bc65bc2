namespace NorvoFen.Licensing
{
  using System;
  using System.Web.Services.Protocols;

  using NorvoFen.Licensing.ActivationService;
  using NorvoFen.Licensing.Properties;

  /// <summary>
  /// Manages the product licensing and activation.
  /// </summary>
  public class LicenseManager
  {

    #region fields
    /// <summary>
    /// Provides access to the Application Host functionality. Must not be NULL.
    /// </summary>
    private readonly ILicensingAppHostConnector _appHostConnector;

    /// <summary>
    /// Provides the state of current active license version.
    /// </summary>
    private Version _currentVersion;

    private LicenseKeyer _currentKeyer;
    private DateTime _currentLicenseEnterDate;
    private string _currentActivationKey;

    #endregion //fields

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="appHostConnector">Required. Provides access to the application host
    /// to retrieve/store license information.</param>
    public LicenseManager(ILicensingAppHostConnector appHostConnector)
    {
      _appHostConnector = appHostConnector;
    }

    /// <summary>
    /// Loads the license information from the configured ApplicationHost-connector.
    /// </summary>
    public void RestoreLicenseFromPersistentStorage()
    {
      if (_appHostConnector == null)
      {
        throw new Exception(Resources.LicenseManager_RestoreLicenseFromPersistentStorage_);
      }
      var licKey = _appHostConnector.RestoreLicenseValue("LicenseKey") as string;
      var licEnterDate = _appHostConnector.RestoreLicenseValue("LicenseEnterDate");
      var licActivationKey = _appHostConnector.RestoreLicenseValue("LicenseActivationCode");
      DateTime.TryParse((string)licEnterDate, out _currentLicenseEnterDate);
      _currentActivationKey = (string)licActivationKey;

      if (!String.IsNullOrEmpty(licKey))
      {
        // A license key is available.
        // Set it and check if it is valid for our product version.
        SetLicenseKey(licKey);
      }
      else
      {
        // No license key is available.
        // (We will use the Freeware License, if we are on the producer site 
        // and will do nothing, if we are on the designer site.)
        switch (doGetAppHostKind())
        {
          case AppHostKind.Producer:
            CreateSetFreewareLicense();
            StoreLicenseToPersistentStorage();
            break;
          case AppHostKind.Designer:
            SetLicenseKey(string.Empty);
            _currentActivationKey = string.Empty;
            _currentLicenseEnterDate = DateTime.MinValue;
            break;
          default: 
            throw new ArgumentOutOfRangeException();
        }
      }
    }

    /// <summary>
    /// Store the current license information to the configured ApplicationHost-connector.
    /// </summary>
    public void StoreLicenseToPersistentStorage()
    {
      if (_appHostConnector == null)
      {
        throw new Exception(Resources.LicenseManager_StoreLicenseToPersistentStorage_);
      }
      _appHostConnector.StoreLicenseValue("LicenseKey", _currentKeyer.GetKey());
      _appHostConnector.StoreLicenseValue("LicenseEnterDate", _currentLicenseEnterDate);
      if (!string.IsNullOrEmpty(_currentActivationKey))
      {
        if (_currentKeyer.IsActivated(_currentActivationKey))
        {
          _appHostConnector.StoreLicenseValue("LicenseActivationCode", _currentActivationKey);
        }
      }
    }

    /// <summary>
    /// Sets the current license key.
    /// </summary>
    /// <param name="licenseKey">Required. License key value.</param>
    public void SetLicenseKey(string licenseKey)
    {
      //1. Create appropriate keyer and setup with new key
      var keyerFactory = new KeyerFactory(doGetAppHostKind());
      var newKeyer = keyerFactory.CreateAppropriateLicenseKeyer();
      _currentKeyer = newKeyer;
      _currentKeyer.SetKey(licenseKey);
      
      //2. Set enter date if _currentLicenseEnterDate is not already set
      if (_currentKeyer.IsKeyValid(_currentKeyer.GetKey()) && _currentLicenseEnterDate == DateTime.MinValue)
      {
        _currentLicenseEnterDate = DateTime.Now;
      }
      loadCurrentVersionFromLicense();
    }

    /// <summary>
    /// Not always the Application-Host kind of the current license might be known. So we need a fallback evaluation of the
    /// Application-Host kind.
    /// </summary>
    /// <returns></returns>
    private AppHostKind doGetAppHostKind()
    {
      var appHostKind = _appHostConnector != null ? 
        _appHostConnector.GetCurrentAppHostKind() : AppHostKind.Producer;
      return appHostKind;
    }

    /// <summary>
    /// Sets the current activation key.
    /// </summary>
    /// <param name="activationKey">Required. Currently set activation key.</param>
    public void SetActivationKey(string activationKey)
    {
      _currentActivationKey = activationKey;
    }

    
    /// <summary>
    /// Creates a fresh and valid freeware license.
    /// </summary>
    public void CreateSetFreewareLicense()
    {
      // refresh license
      SetLicenseKey(doCreateFreewareLicenseKey());
      _currentLicenseEnterDate = DateTime.Now;
    }

    /// <summary>
    /// Creates and sets a fresh and valid time-limited demo license.
    /// </summary>
    public void CreateSetTimeLimitedDemoLicense()
    {
      // refresh license
      SetLicenseKey(doCreateTimeLimitedLicenseKey());
      _currentLicenseEnterDate = DateTime.Now;
    }

    /// <summary>
    /// Tries to activate the current license (key).
    /// </summary>
    /// <param name="callbackHandler"></param>
    /// <exception cref="LicenseActivationFailedException">Exception will be thrown if something goes wrong during the activation.</exception>
    public void ActivateLicense(ILicensingCallback callbackHandler)
    {
      doActivateLicense(callbackHandler);
    }


    /// <summary>
    /// Checks if a feature is available in the current license.
    /// </summary>
    /// <param name="featureType">Required. The feature to check.</param>
    /// <returns></returns>
    public bool HasFeature(FeatureTypes featureType)
    {
      return _currentVersion.HasFeature(featureType);
    }

    /// <summary>
    /// Retrieves the feature value of a given feature from the current license.
    /// </summary>
    /// <param name="featureType">Required. The feature to retrieve.</param>
    /// <returns></returns>
    public int GetFeatureValue(FeatureTypes featureType)
    {
      return _currentVersion.GetFeatureValue(featureType);
    }

    /// <summary>
    /// Checks 'limited features' wether an access limit has been reached or not.
    /// This is of course only for Features of interger type.
    /// </summary>
    /// <param name="featureType">Required. The feature to check for.</param>
    /// <exception cref="LicensingException">Throws a licensing exception if the feature limit has been exceeded.</exception>
    /// <returns>True if the license has the feature.</returns>
    public bool CheckFeatureLimit(FeatureTypes featureType)
    {
      var hasFeature = _currentVersion.HasFeature(featureType);
      var featureValue = _currentVersion.GetFeatureValue(featureType);
      if ( hasFeature && featureValue <= Int32.MaxValue)
      {
        // Is the feature available and does it have a limit...
        // so check 'limited features'
        var nCurValue = _appHostConnector.GetCurrentFeatureValue(featureType);
        if (nCurValue + 1 > featureValue)
        {
          // Oooops, limit exceeded.
          throw new LicensingException(LicensingException.LicensingExceptionTypes.LicenseLimitExceeded, 
            new LicensingExceptionArgs
              {
                FeatureType = featureType,
                CurrentCount = nCurValue,
                LicenseLimitCount = featureValue
              });
        }
        return true;
      }
      // Is the feature available and has unlimited features?
      // (Unlimited features are defined by an int32 maximum value: Int32.MaxValue.)
      if ( hasFeature && featureValue == Int32.MaxValue)
      {
        // Good, no limit, so all ok.
        return true;
      }
      // Feature not available.
      return false;
    }

    /// <summary>
    /// Gets the current license key value.
    /// </summary>
    public string CurrentKey
    {
      get { return _currentKeyer.GetKey();  }
    }

    /// <summary>
    /// Gets the current license version information.
    /// </summary>
    public Version CurrentVersion
    {
      get { return _currentVersion; }
    }
    
    /// <summary>
    /// Returns the HardwareID for the current product-version.
    /// </summary>
    public string CurrentHardwareID
    {
      get { return _currentKeyer.GetHardwareID(); }
    }

    /// <summary>
    /// Returns the InstallationID for the current product-version.
    /// Returns an empty string if the underlying key could not be parsed.
    /// </summary>
    public string CurrentInstallationID
    {
      get
      {
        try
        {
          return _currentKeyer.GetInstallationID();
        }
        catch (InvalidKeyException)
        {
          // do not let the programmer down, return empty string.
          return string.Empty;
        }
      }
    }

    /// <summary>
    /// Returns if the current license key is valid and fits the running application host.
    /// This does not indicate if the license has been activated. Only that the (license) key 
    /// itself and the designer-/producer-Site are valid.
    /// </summary>
    public bool IsLicenseKeyValid
    {
      get
      {
        if (_currentKeyer == null)
        {
          return false;
        }
        var validKey = _currentKeyer.IsKeyValid(_currentKeyer.GetKey());
        if (_appHostConnector == null)
        {
          throw new Exception("No AppHostConnector interface connected.");
        }
        if (_currentVersion == null)
        {
          return false;
        }

        //check if the configured key is valid for the current (running)
        //application host
        var validAppHostKind = _currentVersion.ValidAppHostKind == _appHostConnector.GetCurrentAppHostKind();
        return validKey && validAppHostKind;
      }

    }

    /// <summary>
    /// Returns if the current key has been activated (with a valid activation code).
    /// </summary>
    public bool IsLicenseKeyActivated
    {
      get
      {
        return !string.IsNullOrEmpty(_currentActivationKey) && (_currentKeyer.IsActivated(_currentActivationKey));
      }
    }

    /// <summary>
    /// Returns if the license has to be activated.
    /// </summary>
    public bool IsActivationRequired
    {
      get { return _currentKeyer.IsActivationRequired(); }    
    }

    /// <summary>
    /// Returns if the license activation tolerance 
    /// (no of days allowing the user works w/o license activation) has been exceeded.
    /// </summary>
    public bool IsActivationToleranceExceeded
    {
      get
      {
        var toleranceDate = _currentKeyer.GetActivationExpireDate();
        return (toleranceDate.Date < DateTime.Now.Date);
      }
    }

    /// <summary>
    /// Returns if the license is a time-limited license or not.
    /// </summary>
    public bool IsTimeLimitedLicense
    {
      get { return _currentKeyer.IsTimeLimitedLicense(); }    
    }

    /// <summary>
    /// Returns if the license usage time has been exceeded or not.
    /// </summary>
    public bool IsTimeLimitExceeded
    {
      get
      {
        if (IsTimeLimitedLicense)
        {
          var expireDate = _currentKeyer.GetLicenseExpireDate();
          return expireDate.Date < DateTime.Now.Date;
        }
        return false;
      }
    }

    /// <summary>
    /// Returns the date(-time) when the license expires.
    /// </summary>
    public DateTime LicenseExpirationDate
    {
      get
      {
        return _currentKeyer.GetLicenseExpireDate().Date;
      }
    }

    /// <summary>
    /// Gets the current license enter date.
    /// </summary>
    public DateTime LicenseEnterDate
    {
      get { return _currentLicenseEnterDate; }
    }

    /// <summary>
    /// Returns the license activation tolerance date (-time) which indicates the date 
    /// till the application works time without license activation.
    /// </summary>
    public DateTime LicenseActivationToleranceExpirationDate
    {
      get
      {
        return _currentKeyer.GetActivationExpireDate();
      }
    }

    #region internals

    private void loadCurrentVersionFromLicense()
    {
      var factory = new VersionFactory();
      _currentVersion = factory.CreateVersionConfiguration(_currentKeyer);
    }

    private void doActivateLicense(ILicensingCallback callbackHandler)
    {
      var licensingService = new LicensingAndActivationService();

      // Now send activation request to the website which hosts the webservice to
      // activate the license.
      var activationResult = string.Empty;

      // Do some UI to inform the user.
      callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs { Status = Resources.LicenseManager_doActivateLicense_Trying_to_activate_your_license___ });
      System.Threading.Thread.Sleep(500);
      try
      {
        try
        {
          activationResult = licensingService.ActivateLicense(CurrentKey, CurrentInstallationID);
        }
        catch (System.Net.WebException)
        {
          callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs { Status = Resources.LicenseManager_doActivateLicense_Connection_error__Please_provide_proxy_server_if_present_ });
          licensingService.Proxy = callbackHandler.GetProxy();
          activationResult = licensingService.ActivateLicense(CurrentKey, CurrentInstallationID);
        }
      }
      catch (Exception ex)
      {
        callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs { Status = Resources.LicenseManager_doActivateLicense_Activation_failed_ });
        System.Threading.Thread.Sleep(500);

        if (ex.GetType() == typeof(SoapException))
        {
          var soapException = (SoapException) ex;
          if (soapException.Message.Contains("ErrorCode:["))
          {
            var errorCode = soapException.Message.Substring(soapException.Message.IndexOf("ErrorCode:[") + 11, soapException.Message.IndexOf("]") - soapException.Message.IndexOf("ErrorCode:[") - 11);

            var licActivationFailedErrorCode =
              (LicenseActivationFailedException.LicenseActivationFailedErrorCode)
              Enum.Parse(typeof (LicenseActivationFailedException.LicenseActivationFailedErrorCode), errorCode);

            throw new LicenseActivationFailedException(licActivationFailedErrorCode, Resources.LicenseManager_doActivateLicense_License_activation_failed_);
          }
        }
        throw;
      }

      
      if ( !String.IsNullOrEmpty(activationResult)
           && _currentKeyer.IsActivated(activationResult))
      {
        callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs { Status = Resources.LicenseManager_doActivateLicense_Activation_process_in_operation___ });
        // if the returned activation code is valid, we store this code in our license key and save it
        _currentActivationKey = activationResult;
        System.Threading.Thread.Sleep(250);
        callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs { Status = Resources.LicenseManager_doActivateLicense_Final_activation_handshake_in_progress___ });
        StoreLicenseToPersistentStorage();
        System.Threading.Thread.Sleep(250);
        callbackHandler.LicenseActivationProgress(this, new LicenseActivationProgressEventArgs { Status = Resources.LicenseManager_doActivateLicense_Activation_successfully_completed_ });
        System.Threading.Thread.Sleep(500);
      }
      else
      {
        throw new LicenseActivationFailedException(LicenseActivationFailedException.LicenseActivationFailedErrorCode.Unknown, 
          Resources.LicenseManager_doActivateLicense_Invalid_activation_code_);
      }
    }

    private string doCreateFreewareLicenseKey()
    {
      var keyerFactory = new KeyerFactory(doGetAppHostKind());
      var lk = keyerFactory.CreateAppropriateLicenseKeyer();
      return lk.CreateKey(keyerFactory.FreewareKeyConfiguration);
    }

    private string doCreateTimeLimitedLicenseKey()
    {
      var keyerFactory = new KeyerFactory(doGetAppHostKind());
      var lk = keyerFactory.CreateAppropriateLicenseKeyer();
      return lk.CreateKey(keyerFactory.TimeLimitedKeyConfiguration);
    }
    #endregion
  }
}
