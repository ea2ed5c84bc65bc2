using NorvoFen.LicensingV16;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.MainWindow.Core
{
    /// <summary>
    /// Checks, after a project was opened, that it uses no more of the licensed features than the
    /// licence of this program allows (more project folders than the licence counts). A project
    /// that does is refused with a <see cref="LicensingException"/>; the caller closes it again.
    /// </summary>
    internal sealed class WrongVersionFeaturesChecker
    {
        private readonly WebProject _project;

        public WrongVersionFeaturesChecker(WebProject project)
        {
            _project = project;
        }

        public void Check()
        {
            checkCount(FeatureTypes.NumberOfProjectFolders, _project.PageManager.ProjectFolderCount());
        }

        /// <summary>A project may hold one of a feature the licence does not include; more than the licence counts is refused.</summary>
        private static void checkCount(FeatureTypes featureType, int currentCount)
        {
            var license = LicenseManager.Instance;
            var limit = license.HasFeature(featureType) ? license.GetFeatureValue(featureType) : 1;
            if (currentCount > limit)
            {
                throw new LicensingException(
                    LicensingException.LicensingExceptionTypes.LicenseLimitExeededException,
                    new LicensingExceptionArgs { FeatureType = featureType, CurrentCount = currentCount, LicenseLimitCount = limit });
            }
        }
    }
}
