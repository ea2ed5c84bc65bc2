/*
 * The vocabulary of the licensing component: feature identifiers, key prefixes and editions that
 * VersionFactory maps between, and the interfaces that the host application and an activation
 * progress listener implement. Values follow the V11 copy (016); the member names are the ones the
 * current callers use. Where the callers name one thing under several names, the names share one
 * value.
 */
using System.Collections.Generic;
using System.Net;

namespace NorvoFen.LicensingV16
{
	/// <summary>
	/// Member names double as license configuration keys: VersionFactory looks each name up in the
	/// key's configuration to override a feature.
	/// </summary>
	public enum FeatureTypes
	{
		None = 0,

		NumberOfProjectFolders = 4, //count limit: 1 up to Team
		ProjectFolderCount = NumberOfProjectFolders,

		Design = 16, //Manufacturer (template editor)
		WriterCustomLayouts = 18, //Team
		PrintPreview = 19, //Express
		SqlServer = 22, //Business
		SitemapGenerator = 23, //Freeware and up
		RssExport = 24, //Express
		SeoWorkSheet = 25, //Express
		ProjectImportTheme = 53, //Team
		AutoAuthenticate = 80, //Team
		UserAndRightsManagement = 82, //Team
		Passmanager = UserAndRightsManagement,
		Shop = 83, //Business
		Shopping = 84, //Express
		GlobalVisibilitySettings = 144, //Freeware and up

		LayoutsBusiness = 97, //Business
		LayoutsEnterprise = 98, //Enterprise
		Feature_FullLayoutEditions = 99, //Business
		Feature_AdvancedLayoutEditions = 100, //Professional
		SpecificProjectPublishingStuff = 101, //Business
		SpecificProjectBuildGeneratingStuff = 102, //Professional

		Manufacturer = 153, //Manufacturer only

		// The layout selection asks for an edition by its name: what the edition's own feature
		// stands for (the shop features mark Express and Business).
		Express = Shopping,
		Business = Shop,

		// The older settings dialog names these features so.
		RSS = RssExport,
		OnlineShop = Shopping,
		DiscreteUsermanagement = UserAndRightsManagement
	}

	/// <summary>
	/// IsKeyValid accepts a key only when it starts with one of these names, and VersionFactory
	/// maps the prefix text to a member by name. Individual is the fallback for any other prefix.
	/// </summary>
	public enum PrefixTypes
	{
		Unlicensed = 0,
		ZP14F,
		ZP14X,
		ZP14B,
		ZP14T,
		ZP14P,
		ZP14L,
		ZP14E,
		ZP14M,
		Individual
	}

	/// <summary>
	/// The freeware edition is named Freeware, Free, FreewareEdition, Billigst and TestDemo by the
	/// callers (the exit form, the buy command, the locked footer link), MyProducer is the
	/// manufacturer's own installation.
	/// </summary>
	public enum VersionTypes
	{
		Unlicensed = 1,
		Freeware = 2,
		Free = Freeware,
		FreewareEdition = Freeware,
		Billigst = Freeware,
		TestDemo = Freeware,
		Express = 3,
		Business = 4,
		Team = 5,
		Premium = 6,
		Professional = 8,
		Enterprise = 16,
		Manufacturer = 32,
		MyProducer = Manufacturer,
		Individual = 153
	}

	public interface ILicensingAppHostConnector
	{
		void StoreLicenseValue(string name, object value);
		object RestoreLicenseValue(string name);
		int GetCurrentFeatureValue(FeatureTypes featureType);
		void TerminateApplicationImmediately();
	}

	public interface ILicensingCallback
	{
		void LicenseActivationProgress(LicenseManager sender, LicenseActivationProgressEventArgs args);
		IWebProxy GetProxy();
		string ReplaceDefaultBackendUrl(string url);
		Dictionary<string, string> GetAdditionalValues();
	}
}
