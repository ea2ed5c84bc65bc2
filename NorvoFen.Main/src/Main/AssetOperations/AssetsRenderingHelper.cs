using System.Collections.Generic;
using System.IO;
using NorvoFen.RuntimeBusinessLogic.Rendering.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using ZetaLongPaths;

namespace NorvoFen.Main.Main.AssetOperations
{
    /// <summary>
    /// Puts the files widgets bring along into the project's preview folder, so that the preview
    /// can load them when a widget is inserted or changed on the page:
    /// "widgets/&lt;style folder&gt;/&lt;path relative to the style folder&gt;".
    /// </summary>
    public sealed class AssetsRenderingHelper
    {
        public const string PreviewWidgetsFolderName = "widgets";

        private readonly WebProject _project;

        public AssetsRenderingHelper(WebProject project)
        {
            _project = project;
        }

        /// <summary>Copies each asset's files that are missing in the preview folder or older there.</summary>
        public void RenderAssetsToPreview(IEnumerable<BundleSourceInfo> assets)
        {
            var previewFolder = _project.SettingsOutput.GetPreviewBaseFolder().CheckCreate();
            foreach (var asset in assets)
            {
                var styleFolderName = Path.GetFileName(asset.BaseFolderPath?.TrimEnd('\\', '/') ?? string.Empty);
                foreach (var source in asset.GetExpandedSourceFilePaths())
                {
                    var relativePath = ZlpPathHelper.GetRelativePath(asset.BaseFolderPath, source.FullName);
                    var target = new ZlpFileInfo(ZlpPathHelper.Combine(previewFolder.FullName, PreviewWidgetsFolderName, styleFolderName, relativePath));
                    if (!target.Exists || target.LastWriteTime < source.LastWriteTime)
                    {
                        target.Directory.Create();
                        source.CopyTo(target.FullName, true);
                    }
                }
            }
        }
    }
}
