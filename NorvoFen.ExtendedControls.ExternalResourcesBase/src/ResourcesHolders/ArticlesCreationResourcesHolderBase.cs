/*
 * Requires a skin to supply one small information image as an Image.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class ArticlesCreationResourcesHolderBase
    {
        public abstract Image InformationSmallWhite { get; }
    }
}
