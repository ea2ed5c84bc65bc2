/*
 * Returns the dark skin's one small white information image for article creation, reading it from
 * ArticlesCreationResources on the first get and returning that same Image afterwards.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class ArticlesCreationResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ArticlesCreationResourcesHolderBase
    {
        private Image _i1; public override Image InformationSmallWhite { get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.ArticlesCreationResources.information_small_white); } }
    }
}
