/*
 * Provides the dark empty-layout preview image from WebsiteGenerationResources. It is loaded on
 * the first read of LayoutPreviewEmpty and cached in _i1, so every later read returns that same
 * instance.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable once ArrangeTypeModifiers

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class WebsiteGenerationResourcesHolder : WebsiteGenerationResourcesHolderBase
    {
        private Image _i1;
        public override Image LayoutPreviewEmpty => _i1 ?? (_i1 = WebsiteGenerationResources.layout_preview_empty);
    }
}
