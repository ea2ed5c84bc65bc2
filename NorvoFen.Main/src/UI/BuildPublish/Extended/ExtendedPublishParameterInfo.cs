/*
 * Concrete publish parameters that add no behaviour of their own and pass the versioning version
 * to the base.
 */
using NorvoFen.Main.UI.BuildPublish.Common;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;

namespace NorvoFen.Main.UI.BuildPublish.Extended {
	public class ExtendedPublishParameterInfo : PublishParameterInfo {
		public ExtendedPublishParameterInfo(VersioningVersion versioningVersion) : base(versioningVersion) {
		}
	}
}
