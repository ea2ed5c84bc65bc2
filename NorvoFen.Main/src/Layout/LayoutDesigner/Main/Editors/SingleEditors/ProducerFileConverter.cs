/*
 * Shows a stored file reference as a readable name in the property grid and offers no parsing or
 * value list. Web file assets display their name with their category. Other paths are looked up in
 * the layout variant's stock files, then in the base layout's, and otherwise fall back to the bare
 * file name. Any empty result is shown as the "none" resource text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using ZetaLongPaths;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    public class ProducerFileConverter : TypeConverter
    {
        /// <summary>
        /// Culture and destinationType are ignored. A value that is not a string is treated like an
        /// empty reference and shown as the none text.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
            Type destinationType)
        {
            string text = GetFileUserReadableName(value as string, context);
            return string.IsNullOrEmpty(text) ? Resources.Str_ConvertToNone : text;
        }

        /// <summary>
        /// Returning false keeps typed text from being converted back, so the value can only change
        /// through an editor.
        /// </summary>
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

        #region Helper

        private static string GetFileUserReadableName(string fileUrl, ITypeDescriptorContext context)
        {
            if (string.IsNullOrEmpty(fileUrl))
            {
                return null;
            }

            string objectID;
            // DetectObjectType fills objectID, which is used only in the web-file branch.
            if (WebHelper.DetectObjectType(fileUrl, out objectID) ==
                NorvoFen.RuntimeBusinessLogic.Webbing.Misc.ObjectType.WebFile)
            {
                WebFileAsset asset = NorvoFen.Main.AppHost.MainHost.Instance.Project.AssetManager
                    .GetFileAssetByObjectID(objectID);
                // A web-file reference whose asset no longer exists yields null and is shown as
                // the none text.
                if (EmptyHelper.IsNullOrEmpty(asset))
                {
                    return null;
                }

                WebAssetCategory category = asset.Category;
                string readableName =
                    string.Format(Resources.Str_UIPageItems_AlbumName, asset.Name, category.UINameIntelligent);
                return readableName;
            }

            // try to find it in the layout variant!

            var variant = GetVariant(context);

            // The variant is checked first, so its stock file takes precedence over a base-layout
            // file with the same relative path.
            LayoutStockFile file = variant.Value.GetStockFileByRelativeFilePath(fileUrl);
            if (file == null)
            {
                var theLayout = GetLayout(context);

                // try to find it in the base layout!

                file = theLayout.GetStockFileByRelativeFilePath(fileUrl);
                if (file == null)
                {
                    // Fallback example: "images/logo.png" becomes "images\logo.png" and then
                    // "logo.png".
                    return ZlpPathHelper.GetFileNameFromFilePath(ZlpPathHelper.ConvertForwardSlashsToBackSlashs(fileUrl));
                }

                return file.FileName;
            }

            return file.FileName;
        }

        /// <summary>
        /// context.Instance must be a BaseLayoutConfigurationDesignerGridProvider; any other
        /// instance makes the cast throw.
        /// </summary>
        protected static NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout GetLayout(ITypeDescriptorContext context)
        {
            return ((BaseLayoutConfigurationDesignerGridProvider) context.Instance).Layout;
        }

        protected static Ref<LayoutVariant> GetVariant(ITypeDescriptorContext context)
        {
            return ((BaseLayoutConfigurationDesignerGridProvider) context.Instance).Variant;
        }

        #endregion
    }
}
