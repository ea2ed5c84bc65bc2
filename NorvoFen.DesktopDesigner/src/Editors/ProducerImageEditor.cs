/*
 * Edits an image URL property in a modal ImageSelectionForm and paints a thumbnail of the image in
 * the property grid. EditValue returns the form's ImageUrl on OK and the old value otherwise. To
 * paint, GetImageFilePath resolves the URL to a local file, either through the project's asset
 * manager when the URL names an image asset, or through the layout's stock images for any other
 * URL. When no existing file is found, the painted cell is filled with the window color.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Common;

namespace NorvoFen.DesktopDesigner.UI.Editors
{
    public class ProducerImageEditor : UITypeEditorBase
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (ImageSelectionForm form = new ImageSelectionForm())
            {
                form.Initialize(GetLayout(context), Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(value));

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Any other dialog result falls through and returns the unchanged value, so
                    // the property is left as it was.
                    return form.ImageUrl;
                }
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            System.IO.FileInfo imageUrlFilePath = GetImageFilePath(e.Value as string, e.Context);
            bool exists = imageUrlFilePath != null && imageUrlFilePath.Exists;
            // The image is scaled into e.Bounds and disposed right after drawing.
            if (exists)
            {
                using (System.Drawing.Image img = ImageHelper.LoadImage(imageUrlFilePath))
                {
                    e.Graphics.DrawImage(img, e.Bounds);
                }
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            }
        }

        /// <summary>
        /// Returns null for an empty URL, an asset the asset manager does not find, or a path that
        /// matches no stock image.
        /// </summary>
        private static System.IO.FileInfo GetImageFilePath(string imageUrl, ITypeDescriptorContext context)
        {
            if (string.IsNullOrEmpty(imageUrl))
            {
                return null;
            }

            string objectId;
            // Looks up the asset for the next major version, reaching the web environment through
            // a new user control's Host.
            if (WebHelper.DetectObjectType(imageUrl, out objectId) == ObjectType.ImageAsset)
            {
                //we now try to detect the local file path of the image asset
                WebImageAsset asset = ((IWebEnvironment)new DevExpressXtraUserControlBase().Host).WebProject.AssetManager.GetImageAssetByObjectID(objectId, new OutputInformation(VersioningVersion.NextMajorVersion));
                if (EmptyHelper.IsNullOrEmpty(asset))
                {
                    return null;
                }
                return asset.SourceFilePath;
            }
            else
            {
                // Every URL that is not an image asset is treated as a stock image path relative
                // to the layout.
                Layout layout = GetLayout(context);
                LayoutStockImage stockImage = layout.GetStockImageByRelativeFilePath(imageUrl);
                if (stockImage == null)
                {
                    return null;
                }
                return stockImage.FilePath;
            }
        }

    }
}
