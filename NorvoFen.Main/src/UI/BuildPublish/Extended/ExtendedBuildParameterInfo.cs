/*
 * Declares a build-parameter type for the extended build/publish UI that adds no members and
 * passes its versioning version and parent control to the common base.
 */
using System.Windows.Forms;
using NorvoFen.Main.UI.BuildPublish.Common;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Building;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;

namespace NorvoFen.Main.UI.BuildPublish.Extended
{
    public class ExtendedBuildParameterInfo
        : BuildParameterInfo
    {
        /// <summary>
        /// Both arguments go to the base constructor unchanged; this class runs nothing of its own.
        /// </summary>
        public ExtendedBuildParameterInfo(VersioningVersion versioningVersion,
                                            Control parent)
            : base(versioningVersion, parent)
        { }
    }
}
