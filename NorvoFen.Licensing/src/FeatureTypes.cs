/*
 * Lists the licensable features whose current value a host reports as an int through
 * ILicensingAppHostConnector.GetCurrentFeatureValue. The members are plain codes grouped by
 * hexadecimal range, not combinable bit flags (LimitCountProjects, 3, equals AddWatermark |
 * LimitCountPages). The ranges are 0x01–0x07 for the watermark and count limits, 0x10–0x21 for Has
 * capabilities, 0x30–0x38 for Can permissions, and 0x40 onward for network, user and layout
 * features.
 */
using NorvoFen.Licensing.Properties;

namespace NorvoFen.Licensing
{
  public enum FeatureTypes
  {
    None = 0,
    AddWatermark = 0x00000001,
    /// <summary>
    /// Only the count-limit members pair a resource key with the Resources type for a localizable
    /// description.
    /// </summary>
    [LocalizableDescription("FeatureTypes_LimitCountPages", typeof(Resources))]
    LimitCountPages = 0x00000002,
    [LocalizableDescription("FeatureTypes_LimitCountProjects", typeof(Resources))]
    LimitCountProjects = 0x00000003,
    [LocalizableDescription("FeatureTypes_LimitCountProjectFolders", typeof(Resources))]
    LimitCountProjectFolders = 0x00000004,
    [LocalizableDescription("FeatureTypes_LimitCountDesignTemplates", typeof(Resources))]
    LimitCountDesignTemplates = 0x00000005,
    [LocalizableDescription("FeatureTypes_LimitCountWidgets", typeof(Resources))]
    LimitCountWidgets = 0x00000006,
    [LocalizableDescription("FeatureTypes_LimitCountForms", typeof(Resources))]
    LimitCountForms = 0x00000007,
    /// <summary>
    /// Groups start on round hex boundaries, so codes such as 0x08–0x0F and 0x1A–0x1F are
    /// unassigned.
    /// </summary>
    HasTemplateEditor = 0x00000010,
    HasDatabaseStyles = 0x00000011,
    HasUserdefinedArticeStyles = 0x00000012,
    HasSpellChecker = 0x00000013,
    HasStatistics = 0x00000014,
    HasRenderAbilityMultipleTemplates = 0x00000015,
    HasDatabaseMover = 0x00000016,
    HasSitemaps = 0x00000017,
    HasRssFeeds = 0x00000018,
    HasRobotsTxt = 0x00000019,
    HasUrlRewrite = 0x00000020,
    HasTemplateMainMenu = 0x00000021,
    CanUseOnlineObjects = 0x00000030,
    CanManageChangeLog = 0x00000031,
    CanManagePlugins = 0x00000032,
    CanManageFolders = 0x00000033,
    CanSendReceiveProject = 0x00000034,
    CanImportExistingProject = 0x00000035,
    CanCreateForms = 0x00000036,
    CanChangeWebFolders = 0x00000037,
    CanChangeEncoding = 0x00000038,
    IsNetworkCapable = 0x00000040,
    HasActiveDirectoryIntegration = 0x00000050,
    HasWorkflow = 0x00000051,
    HasUserManagement = 0x00000052,
    HasOnlineshop = 0x00000053,
    IsPortable = 0x00000054,
    HasOnlineCms = 0x00000055,
    LayoutsLevel1 = 0x00000060,
    LayoutsLevel2 = 0x00000061,
    /// <summary>
    /// The literal has an extra leading zero but still equals 0x81.
    /// </summary>
    ShowPleaseBeFairForm = 0x000000081,
    HasCustomPageSettings = 0x00000090,
    Manufacturer = 0x00000099
  }
}
