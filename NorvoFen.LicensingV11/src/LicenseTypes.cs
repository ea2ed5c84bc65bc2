/*
 * Declares the shared vocabulary of the licensing component: the two application hosts, the
 * feature identifiers, and the key prefixes and editions that VersionFactory maps between. It also
 * declares the interfaces that a host application and an activation progress listener implement.
 */
using System;
using NorvoFen.LicensingV11.Properties;

namespace NorvoFen.LicensingV11
{
	/// <summary>
	/// Producer is zero and Designer is one. VersionFactory picks one of these for every Version it
	/// builds.
	/// </summary>
	[Flags]
	public enum AppHostKind
	{
		Producer = 0,
		Designer
	}

	/// <summary>
	/// Member names double as license configuration keys, because VersionFactory enumerates them
	/// with Enum.GetNames to look up overrides. Renaming a member therefore changes which license
	/// value it reads. Values are explicit and leave gaps.
	/// </summary>
	public enum FeatureTypes
	{
		None = 0,

		AddWatermark = 1, //Watermark

		/// <summary>
		/// Only the three count limits carry a localized description resource.
		/// </summary>
		[LocalizableDescription("FeatureTypes_LimitCountPages", typeof(Resources))]
		LimitCountPages = 2,
		[LocalizableDescription("FeatureTypes_LimitCountProjectFolders", typeof(Resources))]
		LimitCountProjectFolders = 4,
		[LocalizableDescription("FeatureTypes_LimitCountWidgets", typeof(Resources))]
		LimitCountWidgets = 6,

		HasTemplateEditor = 16, //Template Editor

		//enterprise only
		HasDatabaseStyles = 17, //Enterprise only

		//team and up
		HasUserdefinedArticeStyles = 18, //Team
		HasSpellChecker = 19,
		HasStatistics = 20, //Statistics

		HasRenderAbilityMultipleTemplates = 21,

		HasDatabaseMover = 22, //Business

		HasRssFeeds = 24,
		HasSitemaps = 23,
		HasRobotsTxt = 25,
		HasUrlRewrite = 32,

		HasTemplateMainMenu = 33,

		HasDynamicFileAssets = 34,


		CanUseOnlineObjects = 48,
		CanManageChangeLog = 49, //Team
		CanManagePlugins = 50, //Plugins (Enterprise and higher)
		CanManageFolders = 51, //Team
		CanSendReceiveProject = 52, //Express,
		CanImportExistingProject = 53, //Team,
		CanCreateForms = 54,
		CanChangeWebFolders = 55,
		CanChangeEncoding = 56, //Enterprise and higher
		CanPrintWebsite = 57, //Manufacturer


		IsNetworkCapable = 64, //Team
		HasActiveDirectoryIntegration = 80, //Team
		HasWorkflow = 81, //Enterprise only
		HasUserManagement = 82, //Team
		HasOnlineshop = 83, //Business
		IsPortable = 84, //Team
		HasOnlineCms = 85, //Business

		LayoutsLevel1 = 96, //Express
		LayoutsLevel2 = 97, //Business


		ShowPleaseBeFairForm = 129, //Freeware, (Show the Please be fair form)


		HasCustomPageSettings = 144, //Freeware, Express and higher
		Manufacturer = 153 //Manufacturer only
	}

	public interface ILicensingAppHostConnector
	{
		void StoreLicenseValue(string name, object value);
		object RestoreLicenseValue(string name);
		AppHostKind GetCurrentAppHostKind();
		int GetCurrentFeatureValue(FeatureTypes featureType);
		void TerminateApplicationImmediately();
	}

	public interface ILicensingCallback
	{
		void LicenseActivationProgress(LicenseManager sender, LicenseActivationProgressEventArgs args);
		System.Net.IWebProxy GetProxy();
	}

	/// <summary>
	/// VersionFactory matches the key's prefix text against these names with Enum.IsDefined and
	/// Enum.Parse, so each name must equal the prefix exactly. Individual is the fallback for any
	/// prefix that matches none.
	/// </summary>
	public enum PrefixTypes
	{
		Unlicensed = 0,
		ZP11F,
		ZP11X,
		ZP11B,
		ZP11T,
		ZP11P,
		ZP11L,
		ZP11E,
		ZP11M,
		TE11X,
		TE11M,
		Individual
	}

	/// <summary>
	/// Unlicensed starts at 1, so default(VersionTypes), which is 0, is not a named member.
	/// </summary>
	public enum VersionTypes
	{
		Unlicensed = 1,
		Freeware = 2,
		Express = 3,
		Business = 4,
		Team = 5,
		Premium = 6,
		Professional = 8,
		Enterprise = 16,
		Manufacturer = 32,
		Individual = 153
	}
}
