/*
 * Declares the simple UI's publish-parameter type, which only forwards its versioning version to
 * the common base.
 */
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;

namespace NorvoFen.Main.UI.BuildPublish.Simple
{
    public class SimplePublishParameterInfo
       : Common.PublishParameterInfo
    {
        public SimplePublishParameterInfo(VersioningVersion versioningVersion)
            : base(versioningVersion)
        { }
    }
}
