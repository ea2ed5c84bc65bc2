/*
 * Supplies a property-grid converter and a modal editor for a producer logo that is stored as a
 * relative image path. The converter shows the stock image's file name, looking it up first in the
 * grid object's variant and then in its layout, and shows a "none" resource text when neither
 * holds it. The editor first makes sure an editable variant working copy is selected. It then runs
 * an image selection dialog and, for non-SVG files, a logo form that works with width and height
 * settings, returning the new image URL or the unchanged value. Painting draws the resolved image
 * file into the grid cell, or fills the cell with the skin's text-box background when there is no
 * file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using EltaTor.Tools.Imaging;
using DevExpress.XtraEditors;
using EltaTor.Logging;
using ZetaLongPaths.Native;
using ZetaLongPaths;
using EltaTor.Common;
using NorvoFen.Main.App;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    /// <summary>
    /// A converter to display image names instead of image file paths.
    /// </summary>
    public class ProducerLogoConverter : TypeConverter
    {
        /// <summary>
        /// Logos resolve only as stock images, variant first and then layout; anything else shows
        /// as "none".
        /// </summary>
        private static string GetImageUserReadableName(string imageUrl, ITypeDescriptorContext context)
        {
            // A null or empty path returns null before the context is read, and ConvertTo then
            // shows the none text.
            if (string.IsNullOrEmpty(imageUrl))
                return null;

            // The context's Instance must be a BaseLayoutConfigurationDesignerGridProvider, or the
            // cast in GetVariant throws.
            var webVariant = GetVariant(context);

            // The variant is searched before the layout, so a path found in both resolves to the
            // variant's stock image.
            var stockImage = webVariant.Value.GetStockImageByRelativeFilePath(imageUrl);
            if (stockImage == null)
            {
                var layout = GetLayout(context);
                stockImage = layout.GetStockImageByRelativeFilePath(imageUrl);
                if (stockImage == null)
                    return null;
            }

            // The grid shows only the file name, not the stored relative path.
            return stockImage.FileName;
        }

        private static RuntimeBusinessLogic.Layouts.Core.Layout GetLayout(
            ITypeDescriptorContext context)
        {
            // Shares its cast with GetVariant, so both need the same grid provider type as the
            // context's Instance.
            return ((BaseLayoutConfigurationDesignerGridProvider)context.Instance).Layout;
        }

        private static Ref<LayoutVariant> GetVariant(
            ITypeDescriptorContext context)
        {
            return ((BaseLayoutConfigurationDesignerGridProvider)context.Instance).Variant;
        }

        public override object ConvertTo(
            ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value,
            Type destinationType)
        {
            // A value that is not a string becomes null through "as" and shows as none. Culture
            // and destinationType are ignored, and the result is always a string.
            string userReadableValue = GetImageUserReadableName(value as string, context);
            return string.IsNullOrEmpty(userReadableValue) ? Resources.Str_ConvertToNone : userReadableValue;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Returning false means the cell cannot be typed into, so the value changes only
            // through ProducerLogoEditor.
            return false;
        }
        public override bool GetStandardValuesExclusive(
            ITypeDescriptorContext context)
        {
            // No list of standard values is offered, so the cell has no drop-down.
            return false;
        }
        public override bool GetStandardValuesSupported(
            ITypeDescriptorContext context)
        {
            return false;
        }
    }

    /// <summary>
    /// Two-step logo picker: a generic image selection first, then a logo form for sizing unless
    /// the file is SVG.
    /// </summary>
    public class ProducerLogoEditor : UITypeEditorBase
    {
        public override object EditValue(
            ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {
            // Runs before any dialog opens, and it runs even if the user later cancels.
            var owner = GetOwner(context);
            owner.EnsureEditableVariantWorkingCopyAndSelected();

            using (var form = new GenericImageSelectionForm())
            {
                // Asserts the grid object type; a null context gives a null provider.
                var baseL = (BaseLayoutConfigurationDesignerGridProvider)context?.Instance;
                RuntimeBusinessLogic.Layouts.Configuration.LayoutConfigurationItem item;
                // The item is looked up on the grid provider first, then in the layout
                // configuration. It stays null without a property descriptor.
                if (context?.PropertyDescriptor != null)
                {
                    LayoutConfigurationItemUniqueIDAttribute attr =
                        LayoutConfigurationItemUniqueIDAttribute.GetAttribute(context.PropertyDescriptor.Attributes);
                    item
                        = baseL.GetItemByUniqueID(attr.UniqueID)
                        ?? baseL.Layout.Configuration.GetItemByUniqueID(attr.UniqueID, false);
                }
                else
                {
                    item = null;
                }


                // The picker opens on the Computer tab with single selection. Whether SVG files
                // are allowed comes from the item's "allowSvg" additional property.
                form.Initialize(
                    LogoCopyAndSelectionHelper.InitOpenFileDialog(new GenericImageSelectionParameters
                        {
                            FirstTab = GenericImageSelectionTab.Computer,
                            VisibleTabs = GenericImageSelectionTab.All,
                            MultiSelect = false,
                            AllowSvg = ConvertHelper.ToBoolean(item?.GetAdditionalPropertyByName("allowSvg"))
                        }));
                // Cancelling the picker returns the incoming value unchanged.
                if (form.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                {
                    using (var f = new LogoSelectionForm())
                    {
                        if (context?.PropertyDescriptor != null)
                        {
                            string widthUniqueID = item?.GetAdditionalPropertyByName("widthUniqueID");
                            string heightUniqueID = item?.GetAdditionalPropertyByName("heightUniqueID");
                            // Width and height setting IDs default to the item's unique ID plus
                            // "-width" or "-height". For example, item "logo" gives "logo-width"
                            // and "logo-height".
                            if (string.IsNullOrEmpty(widthUniqueID))
                                widthUniqueID = item?.UniqueID + "-width";
                            if (string.IsNullOrEmpty(heightUniqueID))
                                heightUniqueID = item?.UniqueID + "-height";
                            // With a null item the defaults are "-width" and "-height", so this
                            // check does not throw.
                            if (string.IsNullOrEmpty(widthUniqueID) || (string.IsNullOrEmpty(heightUniqueID)))
                            { throw new ZpMainException(Resources.ProducerLogoEditor_EditValue_SpecifyAttributes); }

                            var layout = GetLayout(context);
                            var webVariant = GetVariant(context);
                            // Both the SVG test and the logo form use this path, and its Directory
                            // is what gets remembered as the last import folder.
                            var selectedFilePath = form.GetResult().Result.SelectedFilePath;
                            // An SVG skips f.Initialize by short-circuit and is copied directly;
                            // otherwise a true Initialize result also copies without showing the
                            // logo form.
                            bool result
                                = SvgHelper.IsSvgImage(selectedFilePath)
                                ||
                                    f.Initialize(
                                        layout,
                                        webVariant.Value,
                                        selectedFilePath.FullName,
                                        widthUniqueID,
                                        heightUniqueID, true);
                            if (result)
                            {
                                // The source folder is stored only when an import actually
                                // happens.
                                LogoCopyAndSelectionHelper.LastImportSourceFolderPath = selectedFilePath.Directory;

                                // The return value of DoCopyImage becomes the new property value.
                                return LogoSelectionForm.DoCopyImage(layout, webVariant.Value, selectedFilePath.FullName);
                            }
                            else if (f.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                            {
                                LogoCopyAndSelectionHelper.LastImportSourceFolderPath = selectedFilePath.Directory;

                                // The user confirmed the logo form, so its ImageUrl replaces the
                                // value.
                                return f.ImageUrl;
                            }
                        }
                    }
                }
                else
                {
                    return value;
                }
                // Reached when there is no property descriptor or the logo form is not confirmed,
                // and the old value is kept.
                return value;
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid call PaintValue to draw a small preview beside the
            // text.
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            // Resolves the stored relative path against the current project. A null result or a
            // file that does not exist falls through to the background fill.
            ZlpFileInfo imageFilePath = LogoCopyAndSelectionHelper.GetImageFilePath(MainHost.Instance.Project, e.Value as string, e.Context);
            if (imageFilePath != null
             && imageFilePath.Exists)
            {
                // Only listed raster and SVG extensions are drawn; other existing files are logged
                // and leave the cell unpainted.
                if (isDirectlyDrawableImage(imageFilePath))
                using (var i= new ZetaImagingLoaderSaver().LoadImage(
                    imageFilePath,
                    MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile,
                    null))
                        e.Graphics.DrawImage(i, e.Bounds);
                else
                    LogCentral.Current.Info($"Not drawing image „{imageFilePath}“.");
            }
            else
            {
                // The fill uses the current skin's dialog text-box background, so an empty or
                // broken logo leaves a plain cell instead of a stale preview.
                e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor),
                                         e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            }
        }

        /// <summary>
        /// Decides by extension alone. The file's content is not checked before it is loaded.
        /// </summary>
        private static bool isDirectlyDrawableImage(ZlpFileInfo imageFilePath)
        {
            // Compared in lower case, so ".PNG" and ".png" both match.
            switch (imageFilePath.Extension.ToLowerInvariant())
            {
                case ".jpg":
                case ".jpe":
                case ".jpeg":
                case ".png":
                case ".gif":
                case ".bmp":
                case ".svg":
                    // SVG is listed with the raster formats, so it is handed to the same loader
                    // for drawing.
                    return true;
                default:
                    return false;
            }
        }
    }
}
