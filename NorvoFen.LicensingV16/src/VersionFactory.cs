/*
 * Builds the Version object that describes an installation's edition. The key's prefix text
 * selects an edition, a chain of setup methods adds that edition's features and numeric limits,
 * and values stored in the license then override single features. Higher tiers call the next
 * lower tier first and then add to it. (The tiers follow the V11 factory; V14 has no separate
 * Designer host.)
 */
using System;

namespace NorvoFen.LicensingV16
{
	/// <summary>
	/// Holds no state, so every call builds an independent Version.
	/// </summary>
	internal class VersionFactory
	{
		public LicenseManager.Version CreateVersionConfiguration(LicenseKeyer licenseKeyer)
		{
			LicenseManager.Version version = null;
			// An empty or invalid key yields an Unlicensed version without features.
			if (!String.IsNullOrEmpty(licenseKeyer.GetKey()) && licenseKeyer.IsKeyValid(licenseKeyer.GetKey()))
			{
				PrefixTypes prefixTypes = (Enum.IsDefined(typeof(PrefixTypes), licenseKeyer.GetKeyPrefixString()))
				                          	? (PrefixTypes)(Enum.Parse(typeof(PrefixTypes), licenseKeyer.GetKeyPrefixString()))
				                          	: PrefixTypes.Individual;

				switch (prefixTypes)
				{
					// A prefix of exactly "Unlicensed" leaves version null.
					case PrefixTypes.Unlicensed:
						break;
					case PrefixTypes.ZP14F:
						version = CreateVersionConfigurationProducer(VersionTypes.Freeware, nameof(VersionTypes.Freeware), licenseKeyer);
						break;
					case PrefixTypes.ZP14X:
						version = CreateVersionConfigurationProducer(VersionTypes.Express, nameof(VersionTypes.Express), licenseKeyer);
						break;
					case PrefixTypes.ZP14B:
						version = CreateVersionConfigurationProducer(VersionTypes.Business, nameof(VersionTypes.Business), licenseKeyer);
						break;
					case PrefixTypes.ZP14T:
						version = CreateVersionConfigurationProducer(VersionTypes.Team, nameof(VersionTypes.Team), licenseKeyer);
						break;
					case PrefixTypes.ZP14P:
						version = CreateVersionConfigurationProducer(VersionTypes.Premium, nameof(VersionTypes.Premium), licenseKeyer);
						break;
					case PrefixTypes.ZP14L:
						version = CreateVersionConfigurationProducer(VersionTypes.Professional, nameof(VersionTypes.Professional), licenseKeyer);
						break;
					case PrefixTypes.ZP14E:
						version = CreateVersionConfigurationProducer(VersionTypes.Enterprise, nameof(VersionTypes.Enterprise), licenseKeyer);
						break;
					case PrefixTypes.ZP14M:
						version = CreateVersionConfigurationProducer(VersionTypes.Manufacturer, nameof(VersionTypes.Manufacturer), licenseKeyer);
						break;
					default:
						// Individual: no tier, named by the key's prefix text.
						version = CreateVersionConfigurationProducer(VersionTypes.Individual, licenseKeyer.GetKeyPrefixString(), licenseKeyer);
						break;
				}
			}
			else
			{
				version = new LicenseManager.Version(VersionTypes.Unlicensed, nameof(VersionTypes.Unlicensed));
			}

			return version;
		}

		private static LicenseManager.Version CreateVersionConfigurationProducer(VersionTypes versionType, string name, LicenseKeyer keyer)
		{
			var version = new LicenseManager.Version(versionType, name);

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
				case VersionTypes.Individual:
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(versionType));
			}

			// License values are applied last.
			SetFeatureOverridesFromLicense(version, keyer);

			return version;
		}

		/// <summary>
		/// Looks up every FeatureTypes member name as a configuration key in the license. An
		/// integer value sets that value; any other non-empty text grants the feature unlimited.
		/// </summary>
		private static void SetFeatureOverridesFromLicense(LicenseManager.Version version, LicenseKeyer licenseKeyer)
		{
			foreach (string featureName in Enum.GetNames(typeof(FeatureTypes)))
			{
				var strValue = licenseKeyer.GetConfigurationValue(featureName);
				if (!String.IsNullOrEmpty(strValue))
				{
					int value;
					if (int.TryParse(strValue, out value))
					{
						version.SetFeature((FeatureTypes)Enum.Parse(typeof(FeatureTypes), featureName), value);
					}
					else
					{
						version.SetFeature((FeatureTypes)Enum.Parse(typeof(FeatureTypes), featureName));
					}
				}
			}
		}

		#region Producer related configurations

		/// <summary>
		/// Freeware is a standalone set, not part of the tier chain: one project folder, sitemaps
		/// and page visibility settings.
		/// </summary>
		private static void SetFeaturesProducerFreeware(LicenseManager.Version version)
		{
			version.SetFeature(FeatureTypes.NumberOfProjectFolders, 1);

			version.SetFeature(FeatureTypes.GlobalVisibilitySettings);
			version.SetFeature(FeatureTypes.SitemapGenerator);
		}

		private static void SetFeaturesProducerExpress(LicenseManager.Version version)
		{
			version.SetFeature(FeatureTypes.NumberOfProjectFolders, 1);

			version.SetFeature(FeatureTypes.PrintPreview);
			version.SetFeature(FeatureTypes.GlobalVisibilitySettings);
			version.SetFeature(FeatureTypes.RssExport);
			version.SetFeature(FeatureTypes.SitemapGenerator);
			version.SetFeature(FeatureTypes.SeoWorkSheet);
			version.SetFeature(FeatureTypes.Shopping);
		}

		private static void SetFeaturesProducerBusiness(LicenseManager.Version version)
		{
			SetFeaturesProducerExpress(version);

			version.SetFeature(FeatureTypes.Shop);
			version.SetFeature(FeatureTypes.SqlServer);
			version.SetFeature(FeatureTypes.SpecificProjectPublishingStuff);
			version.SetFeature(FeatureTypes.Feature_FullLayoutEditions);

			version.SetFeature(FeatureTypes.LayoutsBusiness);
		}

		private static void SetFeaturesProducerTeam(LicenseManager.Version version)
		{
			SetFeaturesProducerBusiness(version);

			version.SetFeature(FeatureTypes.UserAndRightsManagement);
			version.SetFeature(FeatureTypes.WriterCustomLayouts);
			version.SetFeature(FeatureTypes.AutoAuthenticate);
			version.SetFeature(FeatureTypes.ProjectImportTheme);
		}

		private static void SetFeaturesProducerPremium(LicenseManager.Version version)
		{
			SetFeaturesProducerTeam(version);

			version.SetFeature(FeatureTypes.NumberOfProjectFolders, Int32.MaxValue);
		}

		private static void SetFeaturesProducerProfessional(LicenseManager.Version version)
		{
			SetFeaturesProducerPremium(version);

			version.SetFeature(FeatureTypes.SpecificProjectBuildGeneratingStuff);
			version.SetFeature(FeatureTypes.Feature_AdvancedLayoutEditions);
		}

		private static void SetFeaturesProducerEnterprise(LicenseManager.Version version)
		{
			SetFeaturesProducerProfessional(version);

			version.SetFeature(FeatureTypes.LayoutsEnterprise);
		}

		private static void SetFeaturesProducerManufacturer(LicenseManager.Version version)
		{
			SetFeaturesProducerEnterprise(version);

			version.SetFeature(FeatureTypes.Design);
			version.SetFeature(FeatureTypes.Manufacturer);
		}

		#endregion
	}
}
