/*
 * Points at which a build/publish status alert can be raised. Ten Before members mirror ten
 * AfterSuccess members across preview, page, latest preview, and the simple, complete or
 * configurable build, build-and-publish and publish operations. BackgroundUpdates stands alone,
 * and all values follow declaration order from zero.
 */
namespace NorvoFen.Main.BuildPublish.StatusIndicator
{
    public enum BuildPublishAlertKind
	{
		BeforeGeneratePreview,
		BeforeGeneratePage,
		BeforeGenerateLatestPreview,
		BeforeBuildWebsiteSimple,
		BeforeBuildWebsiteComplete,
		BeforeBuildWebsiteConfigurable,
		BeforeBuildAndPublishWebsiteSimple,
		BeforeBuildAndPublishWebsiteComplete,
		BeforeBuildAndPublishWebsiteConfigurable,
		BeforePublishWebsiteConfigurable,
		AfterSuccessGeneratePreview,
		AfterSuccessGeneratePage,
		AfterSuccessGenerateLatestPreview,
		AfterSuccessBuildWebsiteSimple,
		AfterSuccessBuildWebsiteComplete,
		AfterSuccessBuildWebsiteConfigurable,
		AfterSuccessBuildAndPublishWebsiteSimple,
		AfterSuccessBuildAndPublishWebsiteComplete,
		AfterSuccessBuildAndPublishWebsiteConfigurable,
		AfterSuccessPublishWebsiteConfigurable,
		BackgroundUpdates,
	}
}
