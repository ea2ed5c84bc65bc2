using System.ComponentModel;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    /// <summary>
    /// Picking files and pictures for layout items: the selection opens in the folder the last
    /// picture was taken from, and a value (a path relative to the variant's or the layout's
    /// assets, "assets/logo.png") is found as a file.
    /// </summary>
    internal static class LogoCopyAndSelectionHelper
    {
        /// <summary>The folder the user last took a picture or file from.</summary>
        public static ZlpDirectoryInfo LastImportSourceFolderPath { get; set; }

        public static GenericImageSelectionParameters InitOpenFileDialog(GenericImageSelectionParameters parameters)
        {
            if (string.IsNullOrEmpty(parameters.InitialFolderPath) && LastImportSourceFolderPath != null &&
                LastImportSourceFolderPath.Exists)
            {
                parameters.InitialFolderPath = LastImportSourceFolderPath.FullName;
            }

            return parameters;
        }

        public static void InitOpenFileDialog(OpenFileDialog dialog)
        {
            if (LastImportSourceFolderPath != null && LastImportSourceFolderPath.Exists)
            {
                dialog.InitialDirectory = LastImportSourceFolderPath.FullName;
            }
        }

        /// <summary>The picture a value names, in the assets of the grid's variant, else of its layout; null when none.</summary>
        public static ZlpFileInfo GetImageFilePath(WebProject project, string value, ITypeDescriptorContext context)
        {
            return GetFileAssetFilePath(project, value, context);
        }

        /// <summary>The file a value names, in the assets of the grid's variant, else of its layout; null when none.</summary>
        public static ZlpFileInfo GetFileAssetFilePath(WebProject project, string value, ITypeDescriptorContext context)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            var provider = context?.Instance as BaseLayoutConfigurationDesignerGridProvider;
            var layout = provider?.Layout ?? project?.SettingsLayout.Layout;
            LayoutStockFile file = provider?.Variant?.Value?.GetStockFileByRelativeFilePath(value) ??
                                   layout?.GetStockFileByRelativeFilePath(value);
            return file?.FilePath;
        }
    }
}
