/*
 * Property-grid type editors and a converter for layout configuration values. Each one treats
 * context.Instance as a BaseLayoutConfigurationDesignerGridProvider and takes the layout, the
 * variant and the owning editor from it. The file and image editors first make the owner select an
 * editable variant working copy, then show a modal selection form over the active form and return
 * its result, or the old value on cancel. The font editors host a selection control in the grid's
 * drop-down through IWindowsFormsEditorService. The image converter and the image editor both
 * resolve an image URL the same way: first as a project image asset, then as a stock image of the
 * variant, then of the layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using EltaTor.Tools.Imaging;
using ZetaLongPaths.Native;
using ZetaLongPaths;
using EltaTor.Common;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    /// <summary>
    /// Modal editor that picks a file URL for a layout item and previews .ico files in the grid
    /// cell.
    /// </summary>
    public class ProducerFileEditor : UITypeEditorBase
    {
        public override object EditValue(
            ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {
            var owner = GetOwner(context);
            // This runs before GetVariant is read for the form, the same order ProducerImageEditor
            // keeps.
            owner.EnsureEditableVariantWorkingCopyAndSelected();

            using (var form = new FileSelectionForm())
            {
                form.Initialize(
                    GetLayout(context),
                    GetVariant(context).Value,
                    ConvertHelper.ToString(value));
                // Cancelling, or any result other than OK, gives back the unchanged original
                // value.
                return form.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK
                           ?
                               form.FileUrl
                           : value;
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Looks up the configuration item behind this property through its unique ID attribute.
        /// Only items whose name contains "icon" in any casing, such as "FavIcon", get a painted
        /// preview.
        /// </summary>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            var provider = (BaseLayoutConfigurationDesignerGridProvider)context.Instance;
            var attr = LayoutConfigurationItemUniqueIDAttribute.GetAttribute(
                context.PropertyDescriptor?.Attributes);
            LayoutConfigurationItem item = provider.GetItemByUniqueID(attr.UniqueID);
            return item.Name.ContainsNoCase("icon");
        }

        /// <summary>
        /// Nothing is drawn unless the item is an icon item. Then an existing .ico file is drawn
        /// into the cell bounds, and any other case, such as a missing file or a .png, fills the
        /// bounds with the skin's dialog text box background.
        /// </summary>
        public override void PaintValue(PaintValueEventArgs e)
        {
            if (GetPaintValueSupported(e.Context))
            {
                ZlpFileInfo imageFilePath = LogoCopyAndSelectionHelper.GetFileAssetFilePath(MainHost.Instance.Project, e.Value as string, e.Context);
                if (imageFilePath != null && imageFilePath.Exists
                    && imageFilePath.Extension.EndsWithNoCase(".ico"))
                {
                    using (Icon i = new Icon(imageFilePath.FullName))
                        e.Graphics.DrawIcon(i, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor),
                                             e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                }
            }
        }
    }

    /// <summary>
    /// Drop-down editor for a font family. A chosen family is also recorded as used by the project,
    /// so the web-font check can react to it.
    /// </summary>
    public class ProducerFontFamilyEditor : UITypeEditorBase
    {
        /// <summary>
        /// This is overwritten on every EditValue call, so it only holds the service of the most
        /// recent edit.
        /// </summary>
        IWindowsFormsEditorService _editService = null;

        public override object EditValue(
            ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {
            this._editService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;


            // Without an editor service, for example when provider is null, the value is returned
            // unchanged.
            if(_editService != null)
            {
                var control = new FontFamilySelectionControl();
                control.Initialize(
                    _editService,
                    GetLayout(context),
                    GetFullEditor(context).Project,
                    ConvertHelper.ToString(value),
                    GetFullEditor(context).WebFontUsageStorage);
                // DropDownControl blocks until the drop-down closes, so control.Value below holds
                // the final choice.
                this._editService.DropDownControl(control);

                string result = control.Value;
                control.Dispose();
                // The value is whatever the control holds after closing, even null or empty; only
                // the font registration below depends on it being non-empty.
                value = result;

                if (!string.IsNullOrEmpty(result))
                {
                    var webProject = GetFullEditor(context).Project;

                    bool special = false;
                    // The family is added as a font-family-input usage with UsingElementID 0, and
                    // then the usage controller checks whether the web fonts have changed.
                    new TemporaryUsedFontsController(webProject).AddFont(
                        new NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage.FontUsage
                        {
                            Family = result,
                            Kind = NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage.FontUsageKind.FontFamilyInput,
                            UsingElementID = 0
                        },
                        special);

                    new NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage.FontsUsageController(webProject).CheckNotifyPossibleWebFontsChanged(
                        true,
                        false);
                }
            }
            
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }

    /// <summary>
    /// Drop-down editor for a font size. The size is kept as a string and passed to and from
    /// FontSizeSelectionControl.
    /// </summary>
    public class ProducerFontSizeEditor : UITypeEditorBase
    {
        IWindowsFormsEditorService _editService = null;

        public override object EditValue(
            ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {
            this._editService =
                provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;


            if (_editService != null)
            {
                var control = new FontSizeSelectionControl() { Value = ConvertHelper.ToString(value) };
                this._editService.DropDownControl(control);
                // The control's value is taken after the drop-down closes and replaces the
                // original, and the control is disposed right after.
                value = control.Value;
                control.Dispose();
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }

    /// <summary>
    /// A converter to display image names instead of image file paths.
    /// </summary>
    public class ProducerImageConverter : TypeConverter
    {
        /// <summary>
        /// Turns an image URL into a display name. An image asset ID gives the asset name formatted
        /// with its category's name. Otherwise a stock image of the variant is tried, then one of
        /// the layout. A URL matched by neither gives its bare file name. Null or empty input and
        /// empty assets give null.
        /// </summary>
        private static string GetImageUserReadableName(string imageUrl, ITypeDescriptorContext context)
        {
            if (string.IsNullOrEmpty(imageUrl))
            {
                return null;
            }
            else
            {
                string objectID;
                if (WebHelper.DetectObjectType(imageUrl, out objectID) == ObjectType.Image)
                {
                    var asset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(objectID);

                    if (NorvoFen.RuntimeBase.Model.EmptyHelper.IsNullOrEmpty(asset))
                        return null;
                    else
                    {
                        var imageCategory = asset.Category;
                        return String.Format(Resources.Str_UIPageItems_AlbumName, asset.Name, imageCategory.UINameIntelligent);
                    }
                }
                else
                {
                    var variant = GetVariant(context);
                    var stockImage = variant.Value.GetStockImageByRelativeFilePath(imageUrl);
                    if (stockImage == null)
                    {
                        var layout = GetLayout(context);
                        stockImage = layout.GetStockImageByRelativeFilePath(imageUrl);
                        if (stockImage == null)
                        {
                            // Forward slashes are converted first so the file name is found after
                            // the last backslash, for example "images/top/logo.png" gives
                            // "logo.png".
                            return ZlpPathHelper.GetFileNameFromFilePath(ZlpPathHelper.ConvertForwardSlashsToBackSlashs(imageUrl));
                        }
                        else
                        {
                            return stockImage.FileName;
                        }
                    }
                    else
                    {
                        return stockImage.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// This duplicates the UITypeEditorBase helpers, because this class derives from
        /// TypeConverter and cannot inherit them.
        /// </summary>
        private static RuntimeBusinessLogic.Layouts.Core.Layout GetLayout(
            ITypeDescriptorContext context)
        {
            return ((BaseLayoutConfigurationDesignerGridProvider)context.Instance).Layout;
        }

        private static Ref<LayoutVariant> GetVariant(
            ITypeDescriptorContext context)
        {
            return ((BaseLayoutConfigurationDesignerGridProvider)context.Instance).Variant;
        }

        /// <summary>
        /// The culture and destinationType arguments are ignored and a display string is always
        /// produced. A null or empty name shows the "none" resource text instead of a blank cell.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            string userReadableValue = GetImageUserReadableName(value as string, context);
            return string.IsNullOrEmpty(userReadableValue) ? Resources.Str_ConvertToNone : userReadableValue;
        }

        /// <summary>
        /// Returning false means grid text cannot be converted back into a value, so the value can
        /// only be changed through the editor.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }
        public override bool GetStandardValuesExclusive(
            ITypeDescriptorContext context)
        {
            return false;
        }
        /// <summary>
        /// Returning false means no standard-values list is offered for this property.
        /// </summary>
        public override bool GetStandardValuesSupported(
            ITypeDescriptorContext context)
        {
            return false;
        }
    }

    /// <summary>
    /// Modal editor that picks an image URL and draws a thumbnail of the current image in the grid
    /// cell.
    /// </summary>
    public class ProducerImageEditor : UITypeEditorBase
    {
        public override object EditValue(
            ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {
            using (var form = new ImageSelectionForm())
            {
                var layout = GetLayout(context);
                var webVariant = GetVariant(context);
                var owner = GetOwner(context);

                owner.EnsureEditableVariantWorkingCopyAndSelected(); // before the next line as `Initialize` might start doing something AFTER this point

                form.Initialize(
                    layout,
                    webVariant.Value,
                    ConvertHelper.ToString(value),
                    false);

                if (form.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                {
                    return form.ImageUrl;
                }
                else
                {
                    // On cancel a null value comes back as an empty string, so the property is
                    // never reset to null by this editor.
                    return value ?? string.Empty;
                }
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Every value gets a preview; PaintValue itself handles values that cannot be resolved.
        /// </summary>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            ZlpFileInfo imageFilePath = GetImageFilePath(e.Value as string, e.Context);
            if (imageFilePath != null
             && imageFilePath.Exists)
            {
                // The image is loaded with the project's colour-profile setting, scaled into the
                // cell bounds and disposed after drawing.
                using (var i = new ZetaImagingLoaderSaver().LoadImage(
                    imageFilePath,
                    MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile,
                    null))
                    e.Graphics.DrawImage(i, e.Bounds);
            }
            else
            {
                // Unresolved or missing files leave the cell filled with the skin's text box
                // background.
                e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor),
                                         e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            }
        }

        /// <summary>
        /// Resolves an image URL to a file in the same order as ProducerImageConverter. Null or
        /// empty URLs, empty assets and stock images found in neither the variant nor the layout
        /// give null.
        /// </summary>
        private static ZlpFileInfo GetImageFilePath(string imageUrl, ITypeDescriptorContext context)
        {
            if (string.IsNullOrEmpty(imageUrl))
            {
                return null;
            }
            else
            {
                string objectID;
                if (WebHelper.DetectObjectType(imageUrl, out objectID) == ObjectType.Image)
                {
                    var asset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(objectID);
                    if (NorvoFen.RuntimeBase.Model.EmptyHelper.IsNullOrEmpty(asset))
                        return null;
                    else
                    {
                        // For assets the cropped thumbnail file is used for the preview rather
                        // than the full image.
                        return new ZlpFileInfo(
                            asset.GetFilePath(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.ImageFileVersion1.CroppedThumbnail));
                    }
                }
                else
                {
                    var variant = GetVariant(context);
                    var stockImage = variant.Value.GetStockImageByRelativeFilePath(imageUrl);
                    if (stockImage == null)
                    {
                        var layout = GetLayout(context);
                        stockImage = layout.GetStockImageByRelativeFilePath(imageUrl);
                        return stockImage?.FilePath;
                    }
                    else
                    {
                        return stockImage.FilePath;
                    }
                }
            }
        }
    }
}
