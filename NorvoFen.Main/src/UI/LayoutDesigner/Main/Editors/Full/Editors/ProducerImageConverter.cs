/*
 * Turns a stored image reference string into a readable name for the property grid. The conversion
 * is one way only, and no standard values are offered. A reference detected as an image asset is
 * looked up in the project's asset manager. Any other reference is matched against the stock
 * images of the layout being edited, and otherwise falls back to its bare file name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Zeta.EnterpriseLibrary.Common.IO;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;


namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{

    /// <summary>
    /// Shows an image reference as a name the user can read.
    /// </summary>
    public class ProducerImageConverter : System.ComponentModel.TypeConverter
    {

        /// <summary>Converts the image reference into its readable name, or a "none" text if there is no image.</summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A value that is not a string becomes null through the "as" cast and ends up as the
            // "none" text.
            string readableName = GetImageUserReadableName(value as string, context);

            if (string.IsNullOrEmpty(readableName))
            {
                // This covers an empty reference as well as an asset ID that can no longer be
                // found.
                return Resources.Str_ConvertToNone;
            }

            return readableName;
        }


        /// <summary>Values cannot be converted back from text.</summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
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


        private static string GetImageUserReadableName(string imageUrl, ITypeDescriptorContext context)
        {
            if (string.IsNullOrEmpty(imageUrl))
            {
                return null;
            }

            string objectID;
            // DetectObjectType also hands back the object ID, which only the asset lookup uses.
            if (WebHelper.DetectObjectType(imageUrl, out objectID) == ObjectType.ImageAsset)
            {
                WebImageAsset imageAsset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
                if (EmptyHelper.IsNullOrEmpty(imageAsset))
                {
                    return null;
                }

                WebAssetCategory category = imageAsset.Category;
                // The asset name is combined with the display name of its category.
                return string.Format(Resources.Str_UIPageItems_AlbumName, imageAsset.Name, category.UINameIntelligent);
            }

            // context.Instance must be a LayoutConfigurationCategoryDesignerGridProvider, or else
            // the cast in GetLayout throws.
            Layout layout = GetLayout(context);
            LayoutStockImage stockImage = layout.GetStockImageByRelativeFilePath(imageUrl);
            if (stockImage == null)
            {
                // When no stock image matches, forward slashes are turned into backslashes before
                // the file name is taken. For example, "images/top/logo.png" gives "logo.png".
                return ZlpPathHelper.GetFileNameFromFilePath(PathHelper.ConvertForwardSlashsToBackSlashs(imageUrl));
            }

            return stockImage.FileName;
        }


        private static Layout GetLayout(ITypeDescriptorContext context)
        {
            return ((LayoutConfigurationCategoryDesignerGridProvider)context.Instance).Layout;
        }

    }

}
