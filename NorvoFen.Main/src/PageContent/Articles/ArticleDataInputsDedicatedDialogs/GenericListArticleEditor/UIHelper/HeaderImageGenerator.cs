using System.Drawing;
using EltaTor.Tools.Text;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using ZetaLongPaths;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper {
    internal static class HeaderImageGenerator {
        /// <summary>
        /// Text content is trimmed, then shortened to this many characters with an ellipsis. The
        /// StringFormat's EllipsisCharacter trimming shortens it further if it still does not fit
        /// the area.
        /// </summary>
        private const int MaxCharsInTitle = 30;

        /// <summary>
        /// The bitmap is returned from inside the using block, so the Graphics is disposed but the
        /// bitmap is not; the caller owns it and must dispose it.
        /// </summary>
        public static Image CreateImage(WebArticle article, int index, StringObjectDictionary localValues, bool force) {
            // Read returns null when the style has no extended JSON; the number is shown then.
            var configurationInfo = ConfigurationSettingsController.Read(article.GetStyle());
            string headerElementContentFieldName = configurationInfo?.HeaderElementContentFieldName;

            var size = CombinedTopSelectionSelectionControl.GetContentImageDimensions();
            var combinedImage = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(combinedImage)) {
                bool showDefault = false;
                if (string.IsNullOrEmpty(headerElementContentFieldName)) {
                    showDefault = true;
                }
                else {
                    string key = headerElementContentFieldName;
                    // The stored object is turned into text with ToString, so a non-string value
                    // is handled through its string form.
                    string content = localValues[key]?.ToString();
                    if (string.IsNullOrEmpty(content)) {
                        showDefault = true;
                    }
                    else if (content.StartsWith("oid://image/")) {
                        var imageAsset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(content);
                        if (imageAsset == null) {
                            showDefault = true;
                        }
                        else {
                            bool useEmbeddedColorManagement = imageAsset.WebProject.SettingsImages.LoadImagesWithColorProfile;
                            // The asset's Version1 file is loaded, honoring the project's color
                            // profile setting. The loaded image is disposed right after drawing,
                            // because the helper draws a scaled copy of it.
                            using(Image im = new ZetaImagingLoaderSaver().LoadImage(new ZlpFileInfo(imageAsset.GetFilePath(ImageFileVersion.Version1)), useEmbeddedColorManagement, null)) {
                                ImageDrawHelper.DrawImageProportionallyCoverAll(g, size, im, useEmbeddedColorManagement);
                            }
                        }
                    }
                    else if (content.StartsWith("oid://")) {
                        showDefault = true;
                    }
                    else {
                        // The text is drawn on the same text box background color that the number
                        // fallback uses.
                        g.Clear(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor);
                        var imageRectangle = new RectangleF(0, 0, size.Width, size.Height);
                        using (var format = new StringFormat { LineAlignment = System.Drawing.StringAlignment.Center, Alignment = System.Drawing.StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter }) {
                            g.DrawString(content.Trim().First(MaxCharsInTitle, addEllipsis: true),
                                                                            ProducerSkinManager.Instance.Common.DialogNormalControlFont,
                                                                            ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor),
                                                                            imageRectangle, format);
                        }

                    }
                }

                // The index is zero-based, so index 0 draws "1.". This path uses the large font,
                // while text content uses the normal one. Nothing has been drawn before
                // showDefault is set, so the Clear discards nothing.
                if (showDefault) {
                    g.Clear(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor);
                    var imageRectangle = new RectangleF(0, 0, size.Width, size.Height);
                    using (var format = new StringFormat { LineAlignment = System.Drawing.StringAlignment.Center, Alignment = System.Drawing.StringAlignment.Center }) {
                        g.DrawString(string.Format("{0}.", index + 1), ProducerSkinManager.Instance.Common.DialogLargeControlFont,
                                     ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor),
                                     imageRectangle, format);
                    }
                }

                return combinedImage;
            }
        }
    }
}
