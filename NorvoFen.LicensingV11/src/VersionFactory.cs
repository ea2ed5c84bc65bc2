/*
 * Builds the Version object that describes an installation's edition. The key's prefix text
 * selects an edition, a chain of setup methods adds that edition's features and numeric limits,
 * and values stored in the license then override single features. CreateVersionConfiguration is
 * the only entry point: it checks the key through LicenseKeyer, maps the prefix to a PrefixTypes
 * member and hands off to the Producer or Designer builder. Each builder creates a fresh Version,
 * fills it from the tier setup methods and always applies license overrides last. Higher Producer
 * tiers call the next lower tier first and then add to it.
 */
using System;

namespace NorvoFen.LicensingV11
{
	/// <summary>
	/// Holds no state, so every call builds an independent Version.
	/// </summary>
	internal class VersionFactory
	{
		public Version CreateVersionConfiguration(LicenseKeyer licenseKeyer)
		{
			Version version = null;
			// An empty or invalid key skips prefix parsing and yields an Unlicensed Designer
			// version. GetKey is called once for the empty check and again for the validity check.
			if (!String.IsNullOrEmpty(licenseKeyer.GetKey()) && licenseKeyer.IsKeyValid(licenseKeyer.GetKey()))
			{
				// Enum.IsDefined with a string compares member names exactly, so a prefix such as
				// "ZP11B" becomes PrefixTypes.ZP11B. Any text that is not a member name, including
				// a number like "3", falls back to Individual instead of making Enum.Parse throw.
				PrefixTypes prefixTypes = (Enum.IsDefined(typeof(PrefixTypes), licenseKeyer.GetKeyPrefixString()))
				                          	? (PrefixTypes)(Enum.Parse(typeof(PrefixTypes), licenseKeyer.GetKeyPrefixString()))
				                          	: PrefixTypes.Individual;

				switch (prefixTypes)
				{
					// A prefix of exactly "Unlicensed" leaves version null, so this path returns
					// null rather than an Unlicensed Version object.
					case PrefixTypes.Unlicensed:
						break;
					case PrefixTypes.ZP11F:
						version = CreateVersionConfigurationProducer(VersionTypes.Freeware, licenseKeyer);
						break;
					case PrefixTypes.ZP11X:
						version = CreateVersionConfigurationProducer(VersionTypes.Express, licenseKeyer);
						break;
					case PrefixTypes.ZP11B:
						version = CreateVersionConfigurationProducer(VersionTypes.Business, licenseKeyer);
						break;
					case PrefixTypes.ZP11T:
						version = CreateVersionConfigurationProducer(VersionTypes.Team, licenseKeyer);
						break;
					case PrefixTypes.ZP11P:
						version = CreateVersionConfigurationProducer(VersionTypes.Premium, licenseKeyer);
						break;
					case PrefixTypes.ZP11L:
						version = CreateVersionConfigurationProducer(VersionTypes.Professional, licenseKeyer);
						break;
					case PrefixTypes.ZP11E:
						version = CreateVersionConfigurationProducer(VersionTypes.Enterprise, licenseKeyer);
						break;
					case PrefixTypes.ZP11M:
						version = CreateVersionConfigurationProducer(VersionTypes.Manufacturer, licenseKeyer);
						break;
					case PrefixTypes.Individual:
						version = CreateVersionConfigurationProducer(VersionTypes.Individual, licenseKeyer);
						break;
					// TE11X is the only prefix sent to the Designer builder.
					case PrefixTypes.TE11X:
						version = CreateVersionConfigurationDesigner(VersionTypes.Express, licenseKeyer);
						break;
					// Reached by TE11M, the only PrefixTypes member without its own case.
					default:
						version = new Version(VersionTypes.Unlicensed, AppHostKind.Designer);
						break;
				}
			}
			else
			{
				version = new Version(VersionTypes.Unlicensed, AppHostKind.Designer);
			}

			return version;
		}

		/// <summary>
		/// Starts a Producer Version for the edition, lets the matching tier method fill it, then
		/// applies license overrides. For Individual no tier method runs; the Version is replaced
		/// by one built from the key's prefix text.
		/// </summary>
		private static Version CreateVersionConfigurationProducer(VersionTypes versionType, LicenseKeyer keyer)
		{
			Version versionProducer = new Version(versionType, AppHostKind.Producer);

			switch (versionType)
			{
				case VersionTypes.Freeware:
					SetFeaturesProducerFreeware(versionProducer);
					break;
				case VersionTypes.Express:
					SetFeaturesProducerExpress(versionProducer);
					break;
				case VersionTypes.Business:
					SetFeaturesProducerBusiness(versionProducer);
					break;
				case VersionTypes.Team:
					SetFeaturesProducerTeam(versionProducer);
					break;
				case VersionTypes.Premium:
					SetFeaturesProducerPremium(versionProducer);
					break;
				case VersionTypes.Professional:
					SetFeaturesProducerProfessional(versionProducer);
					break;
				case VersionTypes.Enterprise:
					SetFeaturesProducerEnterprise(versionProducer);
					break;
				case VersionTypes.Manufacturer:
					SetFeaturesProducerManufacturer(versionProducer);
					break;
				case VersionTypes.Individual:
					versionProducer = new Version(versionType, keyer.GetKeyPrefixString(), AppHostKind.Producer);
					break;
				default:
					// Editions without a tier method, such as Unlicensed, throw here.
					// CreateVersionConfiguration only ever passes editions that have a case.
					throw new ArgumentOutOfRangeException("versionType");
			}

			// Runs after the tier setup so license values are set last, on whichever Version
			// object the switch left in versionProducer.
			SetFeatureOverridesFromLicense(versionProducer, keyer);

			return versionProducer;
		}

		/// <summary>
		/// Follows the same pattern as the Producer builder, but it accepts only Freeware, Express,
		/// Manufacturer and Individual. CreateVersionConfiguration calls it only with Express.
		/// </summary>
		private static Version CreateVersionConfigurationDesigner(VersionTypes versionType, LicenseKeyer keyer)
		{
			Version versionDesigner = new Version(versionType, AppHostKind.Designer);

			switch (versionType)
			{
				case VersionTypes.Freeware:
					SetFeaturesDesignerFreeware(versionDesigner);
					break;
				case VersionTypes.Express:
					SetFeaturesDesignerExpress(versionDesigner);
					break;
				case VersionTypes.Manufacturer:
					SetFeaturesDesignerManufacturer(versionDesigner);
					break;
				case VersionTypes.Individual:
					versionDesigner = new Version(versionType, keyer.GetKeyPrefixString(), AppHostKind.Designer);
					break;
				default:
					throw new ArgumentOutOfRangeException("versionType");
			}

			SetFeatureOverridesFromLicense(versionDesigner, keyer);

			return versionDesigner;
		}

		/// <summary>
		/// Looks up every FeatureTypes member name, None included, as a configuration key in the
		/// license. Null or empty values leave the tier default untouched. An integer value uses
		/// the valued SetFeature overload, so a Business key whose license carries LimitCountPages
		/// "500" gets 500 set after its 150. Any other text, such as "yes", calls the one-argument
		/// overload for that feature.
		/// </summary>
		private static void SetFeatureOverridesFromLicense(Version version, LicenseKeyer licenseKeyer)
		{
			foreach (string featureName in Enum.GetNames(typeof(FeatureTypes)))
			{
				var strValue = licenseKeyer.GetConfigurationValue(featureName);
				if (!String.IsNullOrEmpty(strValue))
				{
					int value;
					if (int.TryParse(strValue, out value))
					{
						// Enum.Parse cannot fail here, because featureName comes from
						// Enum.GetNames of the same enum.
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
		/// Freeware is a standalone set, not part of the tier chain: small limits, a watermark and
		/// the fairness form, but none of the Express extras such as forms or the spell checker.
		/// </summary>
		private static void SetFeaturesProducerFreeware(Version version)
		{
			version.SetFeature(FeatureTypes.LimitCountPages, 50);
			version.SetFeature(FeatureTypes.LimitCountProjectFolders, 1);
			version.SetFeature(FeatureTypes.LimitCountWidgets, 5);
			version.SetFeature(FeatureTypes.AddWatermark);

			version.SetFeature(FeatureTypes.ShowPleaseBeFairForm);

			version.SetFeature(FeatureTypes.CanUseOnlineObjects);
			version.SetFeature(FeatureTypes.HasCustomPageSettings);
			version.SetFeature(FeatureTypes.HasSitemaps);
		}

		private static void SetFeaturesProducerExpress(Version version)
		{
			version.SetFeature(FeatureTypes.LimitCountPages, 50);
			version.SetFeature(FeatureTypes.LimitCountProjectFolders, 1);
			// Int32.MaxValue is a limit that no int count can exceed.
			version.SetFeature(FeatureTypes.LimitCountWidgets, Int32.MaxValue);

			version.SetFeature(FeatureTypes.HasSpellChecker);
			version.SetFeature(FeatureTypes.CanUseOnlineObjects);
			version.SetFeature(FeatureTypes.HasCustomPageSettings);
			version.SetFeature(FeatureTypes.CanCreateForms);
			version.SetFeature(FeatureTypes.HasRssFeeds);
			version.SetFeature(FeatureTypes.HasSitemaps);
			version.SetFeature(FeatureTypes.HasRobotsTxt);
			version.SetFeature(FeatureTypes.HasUrlRewrite);
			version.SetFeature(FeatureTypes.CanSendReceiveProject);

			version.SetFeature(FeatureTypes.LayoutsLevel1);
		}

		private static void SetFeaturesProducerBusiness(Version version)
		{
			// Builds on the full Express set, then calls SetFeature again for the three limits.
			// This order relies on the later call for a feature taking effect over the earlier
			// one, which raises pages from 50 to 150.
			SetFeaturesProducerExpress(version);

			version.SetFeature(FeatureTypes.LimitCountPages, 150);
			version.SetFeature(FeatureTypes.LimitCountProjectFolders, 1);
			version.SetFeature(FeatureTypes.LimitCountWidgets, Int32.MaxValue);

			version.SetFeature(FeatureTypes.HasOnlineshop);
			version.SetFeature(FeatureTypes.HasDatabaseMover);
			version.SetFeature(FeatureTypes.HasOnlineCms);
			version.SetFeature(FeatureTypes.CanChangeWebFolders);


			version.SetFeature(FeatureTypes.LayoutsLevel2);
		}

		private static void SetFeaturesProducerTeam(Version version)
		{
			// Inherits Business, and through it Express, and raises the page limit to 300. The
			// folder and widget limits are restated unchanged.
			SetFeaturesProducerBusiness(version);

			version.SetFeature(FeatureTypes.LimitCountPages, 300);
			version.SetFeature(FeatureTypes.LimitCountProjectFolders, 1);
			version.SetFeature(FeatureTypes.LimitCountWidgets, Int32.MaxValue);

			version.SetFeature(FeatureTypes.IsPortable);
			version.SetFeature(FeatureTypes.IsNetworkCapable);
			version.SetFeature(FeatureTypes.HasUserManagement);
			version.SetFeature(FeatureTypes.HasUserdefinedArticeStyles);
			version.SetFeature(FeatureTypes.HasActiveDirectoryIntegration);
			version.SetFeature(FeatureTypes.CanImportExistingProject);
			version.SetFeature(FeatureTypes.CanManageChangeLog);
			version.SetFeature(FeatureTypes.CanManageFolders);
			version.SetFeature(FeatureTypes.HasStatistics);
			version.SetFeature(FeatureTypes.HasTemplateMainMenu);
			version.SetFeature(FeatureTypes.HasDynamicFileAssets);
		}

		private static void SetFeaturesProducerPremium(Version version)
		{
			SetFeaturesProducerTeam(version);

			// Lifts all three count limits by setting each to Int32.MaxValue.
			version.SetFeature(FeatureTypes.LimitCountPages, Int32.MaxValue);
			version.SetFeature(FeatureTypes.LimitCountProjectFolders, Int32.MaxValue);
			version.SetFeature(FeatureTypes.LimitCountWidgets, Int32.MaxValue);
		}

		private static void SetFeaturesProducerProfessional(Version version)
		{
			// Professional gets exactly the Premium features and limits here. Only license
			// overrides can make the two feature sets differ.
			SetFeaturesProducerPremium(version);
		}

		private static void SetFeaturesProducerEnterprise(Version version)
		{
			SetFeaturesProducerProfessional(version);

			version.SetFeature(FeatureTypes.HasDatabaseStyles);
			version.SetFeature(FeatureTypes.HasRenderAbilityMultipleTemplates);
			version.SetFeature(FeatureTypes.HasWorkflow);
			version.SetFeature(FeatureTypes.CanManagePlugins);
			version.SetFeature(FeatureTypes.CanChangeEncoding);
		}

		private static void SetFeaturesProducerManufacturer(Version version)
		{
			// Top of the chain: Enterprise and everything below it, plus the template editor, the
			// Manufacturer feature and website printing.
			SetFeaturesProducerEnterprise(version);

			version.SetFeature(FeatureTypes.HasTemplateEditor);
			version.SetFeature(FeatureTypes.Manufacturer);
			version.SetFeature(FeatureTypes.CanPrintWebsite);
		}

		#endregion

		#region Designer related configurations

		/// <summary>
		/// Designer versions do not use the Producer chain. Freeware and Express each get only the
		/// template editor, and Manufacturer adds the Manufacturer feature.
		/// </summary>
		private static void SetFeaturesDesignerFreeware(Version version)
		{
			version.SetFeature(FeatureTypes.HasTemplateEditor);
		}

		private static void SetFeaturesDesignerExpress(Version version)
		{
			version.SetFeature(FeatureTypes.HasTemplateEditor);
		}

		private static void SetFeaturesDesignerManufacturer(Version version)
		{
			version.SetFeature(FeatureTypes.HasTemplateEditor);
			version.SetFeature(FeatureTypes.Manufacturer);
		}

		#endregion
	}
}
