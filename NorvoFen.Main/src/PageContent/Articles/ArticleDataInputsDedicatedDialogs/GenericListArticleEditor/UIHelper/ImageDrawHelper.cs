/*
 * Draws an image so it fills a target area completely. ProducerImageScaler scales and crops it to
 * the area's bounding box. The scaled copy is drawn at the origin with its full width and height,
 * then disposed.
 */
using System.Drawing;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper {
    internal static class ImageDrawHelper {
        public static void DrawImageProportionallyCoverAll(Graphics g, Size size, Image image, bool useEmbeddedColorManagement) {
            using (Image scaled = ProducerImageScaler.ScaleAndCropImageBoundingBox(image, size.Width, size.Height, true, useEmbeddedColorManagement, null)) {
                g.DrawImage(scaled, new Rectangle(0, 0, size.Width, size.Height), 0, 0, size.Width, size.Height, GraphicsUnit.Pixel);
            }
        }
    }
}
