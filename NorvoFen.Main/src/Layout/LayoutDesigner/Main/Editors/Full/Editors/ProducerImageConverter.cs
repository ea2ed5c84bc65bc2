/*
 * Turns an image reference stored in a layout setting into a name a user can read in the property
 * grid. GetImageUserReadableName tries these in order: a web image asset, a stock image of the
 * current variant, a stock image of the layout, and finally the bare file name. The grid provider
 * behind the context supplies the layout and the variant. MainHost.Instance supplies the asset
 * manager. Conversion runs one way only: text typed into the grid is not parsed back.
 */
using System.ComponentModel;
using System.Globalization;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerImageConverter : TypeConverter
    {
        #region Overrides

        /// <summary>
        /// culture and destinationType are not consulted. The result is always a string, and it
        /// falls back to the Str_ConvertToNone resource when no name is found.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
        {
            string userReadableName = GetImageUserReadableName(value as string, context);
            if (string.IsNullOrEmpty(userReadableName) == false)
            {
                return userReadableName;
            }

            return Resources.Str_ConvertToNone;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            return false;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        #endregion

        #region Methoden

        private static string GetImageUserReadableName(string imageUrl, ITypeDescriptorContext context)
        {
            // An empty reference means no image, which the grid shows as the none text.
            if (string.IsNullOrEmpty(imageUrl))
            {
                return null;
            }

            // Assetverweis?
            string objectID;
            // DetectObjectType classifies the reference and outputs its ID. Only the Image type is
            // resolved through the asset manager.
            ObjectType type = WebHelper.DetectObjectType(imageUrl, out objectID);
            if (type == ObjectType.Image)
            {
                WebImageAsset imageAsset = MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
                // An image ID that no longer maps to an asset yields null, so the grid shows the
                // none text rather than the raw ID.
                if (EmptyHelper.IsNullOrEmpty(imageAsset))
                {
                    return null;
                }

                WebAssetCategory category = imageAsset.Category;

                return string.Format(Resources.Str_UIPageItems_AlbumName, imageAsset.Name, category.UINameIntelligent);
            }

            // Any reference that is not an image asset is treated as a relative file path. The
            // variant's stock images are searched before the layout's, and the layout is fetched
            // only when the variant has no match.
            Ref<LayoutVariant> variant = GetVariant(context);

            // Varianten-Stockfoto?
            LayoutStockImage stockImage = variant.Value.GetStockImageByRelativeFilePath(imageUrl);
            if (stockImage == null)
            {
                RuntimeBusinessLogic.Layouts.Core.Layout layout = GetLayout(context);

                // Layout-Stockfoto?
                stockImage = layout.GetStockImageByRelativeFilePath(imageUrl);
                if (stockImage == null)
                {
                    // As a last resort, only the file-name part is shown. Forward slashes become
                    // backslashes first, so img/top.png gives top.png.
                    return ZlpPathHelper.GetFileNameFromFilePath(ZlpPathHelper.ConvertForwardSlashsToBackSlashs(imageUrl));
                }

                return stockImage.FileName;
            }

            return stockImage.FileName;
        }

        private static RuntimeBusinessLogic.Layouts.Core.Layout GetLayout(ITypeDescriptorContext context)
        {
            // This is a hard cast: context.Instance must be a
            // LayoutConfigurationCategoryDesignerGridProvider, or the cast throws.
            LayoutConfigurationCategoryDesignerGridProvider gridProvider = (LayoutConfigurationCategoryDesignerGridProvider)context.Instance;
            return gridProvider.Layout;
        }

        private static Ref<LayoutVariant> GetVariant(ITypeDescriptorContext context)
        {
            LayoutConfigurationCategoryDesignerGridProvider gridProvider = (LayoutConfigurationCategoryDesignerGridProvider)context.Instance;
            return gridProvider.Variant;
        }

        #endregion
    }
}
