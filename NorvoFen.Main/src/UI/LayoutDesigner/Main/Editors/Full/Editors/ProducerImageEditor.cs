/*
 * Serves as a property-grid editor for image URL strings. EditValue opens an ImageSelectionForm as
 * a modal dialog, seeded with the context's layout and the current value, and returns the chosen
 * URL only when the dialog ends with OK. PaintValue draws a thumbnail by resolving the URL to a
 * file through GetImageFilePath. That method first checks whether the URL names a web image asset
 * and otherwise looks it up as a stock image path relative to the layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerImageEditor : UITypeEditorBase
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var form = new ImageSelectionForm())
            {
                form.Initialize(GetLayout(context), ConvertHelper.ToString(value));

                if (form.ShowDialog() == DialogResult.OK)
                {
                    return form.ImageUrl;
                }
            }
            // On cancel the old value is kept, and a null value becomes an empty string.
            return value ?? string.Empty;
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
            var filePath = GetImageFilePath(e.Value as string, e.Context);
            // Only an existing file is loaded; a resolved path whose file is gone gets the same
            // blank fill as an unresolved one.
            if (filePath != null && filePath.Exists)
            {
                // The image is loaded again on every paint and disposed right after drawing.
                using (var image = ImageHelper.LoadImage(filePath.FullName))
                {
                    e.Graphics.DrawImage(image, e.Bounds);
                }
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            }
        }

        private static ZlpFileInfo GetImageFilePath(string imageUrl, ITypeDescriptorContext context)
        {
            if (String.IsNullOrEmpty(imageUrl))
            {
                return null;
            }

            string id;
            // DetectObjectType fills id; for an asset URL the layout is never consulted, and a
            // missing asset yields null rather than a stock image lookup.
            if (WebHelper.DetectObjectType(imageUrl, out id) == ObjectType.WebImageAsset)
            {
                WebImageAsset asset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(id);
                
                if (EmptyHelper.IsNullOrEmpty(asset))
                {
                    return null;
                }

                return asset.SourceFilePath;
            }

            // Any URL not recognised as an asset is treated as a stock image path relative to the
            // layout.
            Layout layout = GetLayout(context);
            LayoutStockImage image = layout.GetStockImageByRelativeFilePath(imageUrl);

            if (image != null)
            {
                return image.FilePath;
            }

            return null;
        }
    }
}
