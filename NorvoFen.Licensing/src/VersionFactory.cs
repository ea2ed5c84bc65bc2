/*
 * Turns a license key into a Version object that holds an edition's feature switches and numeric
 * limits. CreateVersionConfiguration checks the key, maps its prefix name onto PrefixTypes and
 * passes the matching VersionTypes to the Producer or Designer builder. Each builder creates the
 * Version and lets one SetFeatures method fill it. It then always calls
 * SetFeatureOverridesFromLicense, so per-feature values read from the key are written after the
 * edition's defaults. The Producer SetFeatures methods form a chain in which each higher edition
 * first calls the one below it and then writes its own values.
 */
using NorvoFen.Licensing.Properties;

namespace NorvoFen.Licensing
{
    #region Using Directives

    #endregion

    #region VersionFactory
    /// <summary>
    /// Has no fields, so each call builds a new Version and calls share no state.
    /// </summary>
    internal class VersionFactory
    {
        //internal methods
        #region CreateVersionConfiguration(LicenseKeyer licenseKeyer)
        /// <summary>
        /// Creates and initializes <see cref="Version">Version</see> object used in current application.
        /// </summary>
        /// <param name="licenseKeyer"><see cref="LicenseKeyer">LicenseKeyer</see> object that contains current configuration.</param>
        /// <returns><see cref="Version">Version</see> object used in current application.</returns>
        public Version CreateVersionConfiguration(LicenseKeyer licenseKeyer)
        {
            Version version = null;

            // An empty key, or one that IsKeyValid rejects, skips prefix handling and yields an
            // Unlicensed Designer version from the else branch.
            if (!string.IsNullOrEmpty(licenseKeyer.GetKey()) &&
                licenseKeyer.IsKeyValid(licenseKeyer.GetKey()))
            {
                // Enum.IsDefined with a string matches PrefixTypes member names exactly, case
                // included. A prefix that is not such a name, an unlisted one or a lower-case form
                // of a listed one, becomes Individual instead of making Enum.Parse throw.
                PrefixTypes prefixType = System.Enum.IsDefined(typeof(PrefixTypes), licenseKeyer.GetKeyPrefixString()) ?
                    (PrefixTypes)System.Enum.Parse(typeof(PrefixTypes), licenseKeyer.GetKeyPrefixString()) :
                    PrefixTypes.Individual;

                // All ZP10 prefixes go to the Producer builder and only TE10X goes to the Designer
                // builder, so the Designer builder is reached from here only with Express.
                switch (prefixType)
                {
                    case PrefixTypes.Unlicensed:
                        break;
                    case PrefixTypes.ZP10F:
                        version = CreateVersionConfigurationProducer(VersionTypes.Freeware, licenseKeyer);
                        break;
                    case PrefixTypes.ZP10X:
                        version = CreateVersionConfigurationProducer(VersionTypes.Express, licenseKeyer);
                        break;
                    case PrefixTypes.ZP10B:
                        version = CreateVersionConfigurationProducer(VersionTypes.Business, licenseKeyer);
                        break;
                    case PrefixTypes.ZP10T:
                        version = CreateVersionConfigurationProducer(VersionTypes.Team, licenseKeyer);
                        break;
                    case PrefixTypes.ZP10P:
                        version = CreateVersionConfigurationProducer(VersionTypes.Premium, licenseKeyer);
                        break;
                    case PrefixTypes.ZP10L:
                        version = CreateVersionConfigurationProducer(VersionTypes.Professional, licenseKeyer);
                        break;
                    case PrefixTypes.ZP10E:
                        version = CreateVersionConfigurationProducer(VersionTypes.Enterprise, licenseKeyer);
                        break;
                    case PrefixTypes.ZP10M:
                        version = CreateVersionConfigurationProducer(VersionTypes.Manufacturer, licenseKeyer);
                        break;
                    // Reached both for a key whose prefix is literally Individual and for any
                    // prefix name that PrefixTypes does not define.
                    case PrefixTypes.Individual:
                        version = CreateVersionConfigurationProducer(VersionTypes.Individual, licenseKeyer);
                        break;
                    case PrefixTypes.TE10X:
                        version = CreateVersionConfigurationDesigner(VersionTypes.Express, licenseKeyer);
                        break;

                    // Only PrefixTypes members not listed above reach this branch, and they get
                    // the same Unlicensed Designer version as an invalid key.
                    default:
                        version = new Version(VersionTypes.Unlicensed, AppHostKind.Designer);
                        break;
                }
            }
            else
                version = new Version(VersionTypes.Unlicensed, AppHostKind.Designer);

            return version;
        }
        #endregion

        
        //private methods

        #region CreateVersionConfigurationProducer(VersionTypes versionType, LicenseKeyer keyer)
        /// <summary>
        /// Creates <see cref="Version">Version</see> object that represents parameterized configuration, used in Producer module.
        /// </summary>
        /// <param name="versionType"><see cref="VersionTypes">VersionTypes</see> object used to create appropriate <see cref="Version">Version</see> instance.</param>
        /// <param name="keyer"><see cref="LicenseKeyer">LicenseKeyer</see> that contains license infomations.</param>
        /// <returns><see cref="Version">Version</see> object that represents parameterized configuration, used in Producer module.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when the specified type not expected <see cref="VersionTypes">VersionTypes</see> type.</exception>
        private Version CreateVersionConfigurationProducer(VersionTypes versionType, LicenseKeyer keyer)
        {
            // Created before the switch so the tier methods can fill it; the Individual case
            // discards this object and builds another.
            Version version = new Version(versionType, AppHostKind.Producer);

            // The Producer tiers chain upward: Express, then Business, Team, Premium,
            // Professional, Enterprise and Manufacturer. Freeware stands alone outside that chain.
            switch (versionType)
            {
                case VersionTypes.Freeware:
                    SetFeaturesProducerFreeware(version);
                    break;
                case VersionTypes.Express:
                    SetFeaturesProducerExpress(version);
                    break;
                case VersionTypes.Business:
                    SetFeaturesProducerBusiness(version);
                    break;
                case VersionTypes.Team:
                    SetFeaturesProducerTeam(version);
                    break;
                case VersionTypes.Premium:
                    SetFeaturesProducerPremium(version);
                    break;
                case VersionTypes.Professional:
                    SetFeaturesProducerProfessional(version);
                    break;
                case VersionTypes.Enterprise:
                    SetFeaturesProducerEnterprise(version);
                    break;
                case VersionTypes.Manufacturer:
                    SetFeaturesProducerManufacturer(version);
                    break;
                // Individual replaces the object with one built from the key's prefix string, so
                // no tier method runs and only the key's values set below add features.
                case VersionTypes.Individual:
                    version = new Version(versionType, keyer.GetKeyPrefixString(), AppHostKind.Producer);
                    break;
                // Reached only for VersionTypes values not handled above, such as Unlicensed,
                // which this class never passes here.
                default:
                    throw new System.ArgumentOutOfRangeException("versionType");
            }

            // Runs for every edition, Individual included, and after the tier setup, so values
            // stored in the key are written last.
            SetFeatureOverridesFromLicense(version, keyer, AppHostKind.Producer);

            return version;
        }
        #endregion

        #region CreateVersionConfigurationDesigner(VersionTypes versionType, LicenseKeyer keyer)
        /// <summary>
        /// Creates <see cref="Version">Version</see> object that represents parameterized configuration, used in Designer module.
        /// </summary>
        /// <param name="versionType"><see cref="VersionTypes">VersionTypes</see> object used to create appropriate <see cref="Version">Version</see> instance.</param>
        /// <param name="keyer"><see cref="LicenseKeyer">LicenseKeyer</see> that contains license infomations.</param>
        /// <returns><see cref="Version">Version</see> object that represents parameterized configuration, used in Designer module.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when the specified type not expected <see cref="VersionTypes">VersionTypes</see> type.</exception>
        private Version CreateVersionConfigurationDesigner(VersionTypes versionType, LicenseKeyer keyer)
        {
            // Handles only Freeware, Express, Manufacturer and Individual; any other edition,
            // Business for example, throws.
            Version version = new Version(versionType, AppHostKind.Designer);

            switch (versionType)
            {
                case VersionTypes.Freeware:
                    SetFeaturesDesignerFreeware(version);
                    break;
                case VersionTypes.Express:
                    SetFeaturesDesignerExpress(version);
                    break;
                case VersionTypes.Manufacturer:
                    SetFeaturesDesignerManufacturer(version);
                    break;
                // As in the Producer builder, Individual gets no tier features, only the key's
                // values.
                case VersionTypes.Individual:
                    version = new Version(versionType, keyer.GetKeyPrefixString(), AppHostKind.Designer);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("versionType");
            }

            // Runs after the tier setup, so key values are written last here too.
            SetFeatureOverridesFromLicense(version, keyer, AppHostKind.Designer);

            return version;
        }
        #endregion

        #region SetFeatureOverridesFromLicense(Version version, LicenseKeyer licenseKeyer, AppHostKind validAppHostKind)
        /// <summary>
        /// set license features as <see cref="Feature"> Features</see> object.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        /// <param name="licenseKeyer">current license</param>
        /// <param name="validAppHostKind"><see cref="AppHostKind">AppHostKind</see> value that specifies application module on which should be the configuration applied</param>
        private static void SetFeatureOverridesFromLicense(Version version, LicenseKeyer licenseKeyer, AppHostKind validAppHostKind)
        {
            // Every FeatureTypes name is looked up in the license, so a key can set any feature,
            // not only those of its edition. Because the names come from GetNames, the Enum.Parse
            // calls below cannot fail.
            foreach (string str in System.Enum.GetNames(typeof(FeatureTypes)))
            {
                string configValue = licenseKeyer.GetConfigurationValue(str);

                // A missing or empty value leaves the feature as the edition set it.
                if (!string.IsNullOrEmpty(configValue))
                {
                    int i;
                    // A value that parses as an int becomes a numeric setting; anything else
                    // switches the feature on with no number. Example: "500" for LimitCountPages
                    // calls SetFeature(LimitCountPages, 500). "true", or "3000000000", which is
                    // beyond the Int32 range, calls the one-argument SetFeature instead.
                    if (!int.TryParse(configValue, out i))
                        version.SetFeature((FeatureTypes)System.Enum.Parse(typeof(FeatureTypes), str));
                    else
                        version.SetFeature((FeatureTypes)System.Enum.Parse(typeof(FeatureTypes), str), i);
                }
            }
        }
        #endregion

        #region private methods for setting features (...)
        // private enterprise version setting methods.
        #region SetFeaturesProducerFreeware(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesProducerFreeware(Version version)
        {
            // Freeware does not build on Express. It has its own lower template and active-object
            // limits (10 and 5) and is the only Producer edition given AddWatermark and
            // ShowPleaseBeFairForm. It lacks Express switches such as HasSpellChecker.
            // Int32.MaxValue is the largest value an int limit can hold.
            version.SetFeature(FeatureTypes.LimitCountPages, 50);
            version.SetFeature(FeatureTypes.LimitCountProjects, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountProjectFolders, 1);
            version.SetFeature(FeatureTypes.LimitCountDesignTemplates, 10);
            version.SetFeature(FeatureTypes.LimitCountActiveObjects, 5);
            version.SetFeature(FeatureTypes.AddWatermark);
            version.SetFeature(FeatureTypes.ShowPleaseBeFairForm);
            version.SetFeature(FeatureTypes.CanUseOnlineObjects);
        }
        #endregion

        #region SetFeaturesProducerExpress(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesProducerExpress(Version version)
        {
            // Root of the chain that Business, Team, Premium, Professional, Enterprise and
            // Manufacturer all start from, so a switch added here appears in every one of them.
            version.SetFeature(FeatureTypes.LimitCountPages, 50);
            version.SetFeature(FeatureTypes.LimitCountProjects, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountProjectFolders, 1);
            version.SetFeature(FeatureTypes.LimitCountDesignTemplates, 20);
            version.SetFeature(FeatureTypes.LimitCountActiveObjects, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.HasSpellChecker);
            version.SetFeature(FeatureTypes.CanUseOnlineObjects);
            version.SetFeature(FeatureTypes.CanCreateForms);
            version.SetFeature(FeatureTypes.HasRssFeeds);
            version.SetFeature(FeatureTypes.CanSendReceiveProject);
        }
        #endregion

        #region SetFeaturesProducerBusiness(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesProducerBusiness(Version version)
        {
            // The base call must come first, because this method then writes the limits it changes
            // after Express has written them. Traced for LimitCountPages: Express writes 50 and
            // this method writes 150, then Team writes 300 and Premium Int32.MaxValue. Moving the
            // base call below these lines would write the lower tier's values last.
            SetFeaturesProducerExpress(version);
            // Projects, folders and active objects repeat what Express wrote; only pages and
            // design templates change here.
            version.SetFeature(FeatureTypes.LimitCountPages, 150);
            version.SetFeature(FeatureTypes.LimitCountProjects, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountProjectFolders, 1);
            version.SetFeature(FeatureTypes.LimitCountDesignTemplates, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountActiveObjects, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.HasOnlineshop);
            version.SetFeature(FeatureTypes.HasDatabaseMover);
            version.SetFeature(FeatureTypes.HasOnlineCms);
        }
        #endregion

        #region SetFeaturesProducerTeam(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesProducerTeam(Version version)
        {
            // Builds on Business. Only the page limit changes (300), the other four limits repeat
            // Business's values, and the ten switches below are added.
            SetFeaturesProducerBusiness(version);
            version.SetFeature(FeatureTypes.LimitCountPages, 300);
            version.SetFeature(FeatureTypes.LimitCountProjects, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountProjectFolders, 1);
            version.SetFeature(FeatureTypes.LimitCountDesignTemplates, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountActiveObjects, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.IsPortable);
            version.SetFeature(FeatureTypes.IsNetworkCapable);
            version.SetFeature(FeatureTypes.HasUserManagement);
            version.SetFeature(FeatureTypes.HasUserdefinedArticeStyles);
            version.SetFeature(FeatureTypes.HasActiveDirectoryIntegration);
            version.SetFeature(FeatureTypes.CanImportExistingProject);
            version.SetFeature(FeatureTypes.CanManageChangeLog);
            version.SetFeature(FeatureTypes.CanManageFolders);
            version.SetFeature(FeatureTypes.HasCustomPageSettings);
            version.SetFeature(FeatureTypes.HasStatistics);
        }
        #endregion

        #region SetFeaturesProducerPremium(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesProducerPremium(Version version)
        {
            // Adds no switches of its own and only lifts all five limits to Int32.MaxValue.
            // Project folders first changes here, after being 1 in every tier below.
            SetFeaturesProducerTeam(version);
            version.SetFeature(FeatureTypes.LimitCountPages, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountProjects, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountProjectFolders, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountDesignTemplates, System.Int32.MaxValue);
            version.SetFeature(FeatureTypes.LimitCountActiveObjects, System.Int32.MaxValue);
        }
        #endregion

        #region SetFeaturesProducerProfessional(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesProducerProfessional(Version version)
        {
            // Yields exactly the Premium features; the two editions differ only in the
            // VersionTypes given to the Version constructor.
            SetFeaturesProducerPremium(version);
        }
        #endregion

        #region SetFeaturesProducerEnterprise(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesProducerEnterprise(Version version)
        {
            // Professional's features plus the four switches below.
            SetFeaturesProducerProfessional(version);
            version.SetFeature(FeatureTypes.HasDatabaseStyles);
            version.SetFeature(FeatureTypes.HasRenderAbilityMultipleTemplates);
            version.SetFeature(FeatureTypes.HasWorkflow);
            version.SetFeature(FeatureTypes.CanManagePlugins);
        }
        #endregion

        #region SetFeaturesProducerManufacturer(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesProducerManufacturer(Version version)
        {
            // Top of the chain: everything Enterprise has, plus HasTemplateEditor and the
            // Manufacturer switch, which Designer Manufacturer sets as well.
            SetFeaturesProducerEnterprise(version);
            version.SetFeature(FeatureTypes.HasTemplateEditor);
            version.SetFeature(FeatureTypes.Manufacturer);
        }
        #endregion

        #region SetFeaturesDesignerFreeware(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesDesignerFreeware(Version version)
        {
            // Designer Freeware and Designer Express set the same single switch, so in the
            // Designer module they differ only in their VersionTypes.
            version.SetFeature(FeatureTypes.HasTemplateEditor);
        }
        #endregion

        #region SetFeaturesDesignerExpress(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesDesignerExpress(Version version)
        {
            version.SetFeature(FeatureTypes.HasTemplateEditor);
        }
        #endregion

        #region SetFeaturesDesignerManufacturer(Version version)
        /// <summary>
        /// Sets appropriate features as object <see cref="Feature">Features</see>.
        /// </summary>
        /// <param name="version"><see cref="Version">Version</see> object in which the current configuration is stored.</param>
        private static void SetFeaturesDesignerManufacturer(Version version)
        {
            // Designer editions set no numeric limits, so any limit there comes only from values
            // in the key.
            version.SetFeature(FeatureTypes.HasTemplateEditor);
            version.SetFeature(FeatureTypes.Manufacturer);
        }
        #endregion
        #endregion

    }
    #endregion
}
