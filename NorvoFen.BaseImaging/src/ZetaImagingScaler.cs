using System;
using System.Drawing;
using EltaTor.Tools.Imaging;
using ZetaLongPaths;
using NorvoFen.BaseImaging.Internal;
using NorvoFen.ImageEditing.Core.Special.ZoomPanBusinessLogic;

namespace NorvoFen.BaseImaging
{
    /// <summary>
    /// Die Klasse enthält Methoden zum Skalieren von Bildern
    /// </summary>
    public sealed class ZetaImagingScaler
    {
        /// <summary>
        /// Gibt an, ob das Bild skaliert werden muss, wenn nach der Proportion
        /// verkleinert werden soll.
        /// </summary>
        /// <param name="image">Das Bild</param>
        /// <param name="maxWidth">Maximale Breite</param>
        /// <param name="maxHeight">Maximale Höhe</param>
        /// <param name="information">Information für die Try/Catch Funktionsteile, z.B.
        /// interne oder externe Nutzung der Bibliothek zum Reduzieren des Bilds. Extern ist in ein paar Fällen schneller.
        /// </param>
        /// <returns>TRUE, wenn das Bild reduziert werden muss</returns>
        public bool NeedReduceSizeProportionally(Image image, int maxWidth, int maxHeight, ZetaImagingFuncUsageInformation information)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                return ImageScaler.NeedReduceSizeProportionally(image, maxWidth, maxHeight);
            }, ImplHelper.ProtectorInfo);
        }

        /// <summary>
        /// Gibt an, ob das Bild skaliert werden muss, wenn nach der Proportion in
        /// die Breite verkleinert werden soll.
        /// </summary>
        /// <param name="image">Das Bild</param>
        /// <param name="maxWidth">Maximale Breite</param>
        /// <param name="information">Information für die Try/Catch Funktionsteile, z.B.
        /// interne oder externe Nutzung der Bibliothek zum Reduzieren des Bilds. Extern ist in ein paar Fällen schneller.
        /// </param>
        /// <returns>TRUE, wenn das Bild reduziert werden muss</returns>
        public bool NeedReduceSizeProportionallyX(Image image, int maxWidth, ZetaImagingFuncUsageInformation information)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                return ImageScaler.NeedReduceSizeProportionallyX(image, maxWidth);
            }, ImplHelper.ProtectorInfo);
        }

        /// <summary>
        /// Gibt an, ob das Bild skaliert werden muss, wenn nach der Proportion in
        /// die Höhe verkleinert werden soll.
        /// </summary>
        /// <param name="image">Das Bild</param>
        /// <param name="maxHeight">Maximale Höhe</param>
        /// <param name="information">Information für die Try/Catch Funktionsteile, z.B.
        /// interne oder externe Nutzung der Bibliothek zum Reduzieren des Bilds. Extern ist in ein paar Fällen schneller.
        /// </param>
        /// <returns>TRUE, wenn das Bild reduziert werden muss</returns>
        public bool NeedReduceSizeProportionallyY(Image image, int maxHeight, ZetaImagingFuncUsageInformation information)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                return ImageScaler.NeedReduceSizeProportionallyY(image, maxHeight);
            }, ImplHelper.ProtectorInfo);
        }

        /// <summary>
        /// Die Funktion skaliert ein Bild anhand seiner Breite und Höhe.
        /// Dabei wird versucht die Bildproportionen beizubehalten.
        /// </summary>
        /// <param name="image">Das Bild</param>
        /// <param name="maxWidth">Maximale Breite</param>
        /// <param name="maxHeight">Maximale Höhe</param>
        /// <param name="information">Information für die Try/Catch Funktionsteile, z.B.
        /// interne oder externe Nutzung der Bibliothek zum Reduzieren des Bilds. Extern ist in ein paar Fällen schneller.
        /// </param>
        /// <param name="useEmbeddedColorManagement">
        /// Gibt an, ob Farbkorrektur auf das Bild angewendet werden soll.
        /// </param>
        /// <returns>Das skalierte Bild</returns>
        public Image ReduceSizeProportionally(Image image, int maxWidth, int maxHeight, ZetaImagingFuncUsageInformation information,
            bool useEmbeddedColorManagement)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                if (information.WantExternal(image.Size))
                {
                    using (SourceDestinationImageFileHelper temp = new SourceDestinationImageFileHelper(image))
                    {
                        string useEcmSwitch = useEmbeddedColorManagement ? "true" : "false";

                        string parameters = "reduce-image-size"
                            + " --source-file-path=\"" + temp.SourceFilePath.FullName + "\""
                            + " --destination-file-path=\"" + temp.DestinationFilePath.FullName + "\""
                            + " --ecm=\"" + useEcmSwitch + "\" "
                            + string.Format("--width={0} ", maxWidth)
                            + string.Format("--height={0} ", maxHeight)
                            + "--mode=\"prop\"";

                        AppCaller.HighLevelCall(parameters);

                        return temp.GetDestinationImage(useEmbeddedColorManagement);
                    }
                }
                else
                {
                    return ImageScaler.ReduceSizeProportionally(image, maxWidth, maxHeight);
                }
            }, ImplHelper.ProtectorInfo);
        }

        /// <summary>
        /// Die Funktion skaliert ein Bild anhand seiner Breite.
        /// Dabei wird versucht die Bildproportionen beizubehalten.
        /// </summary>
        /// <param name="image">Das Bild</param>
        /// <param name="maxWidth">Maximale Breite</param>
        /// <param name="information">Information für die Try/Catch Funktionsteile, z.B.
        /// interne oder externe Nutzung der Bibliothek zum Reduzieren des Bilds. Extern ist in ein paar Fällen schneller.
        /// </param>
        /// <param name="useEmbeddedColorManagement">
        /// Gibt an, ob Farbkorrektur auf das Bild angewendet werden soll.
        /// </param>
        /// <returns>Das skalierte Bild</returns>
        public Image ReduceSizeProportionallyX(Image image, int maxWidth, ZetaImagingFuncUsageInformation information,
            bool useEmbeddedColorManagement)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                if (information.WantExternal(image.Size))
                {
                    using (SourceDestinationImageFileHelper temp = new SourceDestinationImageFileHelper(image))
                    {
                        string useEcmSwitch = useEmbeddedColorManagement ? "true" : "false";

                        string parameters = "reduce-image-size"
                            + " --source-file-path=\"" + temp.SourceFilePath.FullName + "\""
                            + " --destination-file-path=\"" + temp.DestinationFilePath.FullName + "\""
                            + " --ecm=\"" + useEcmSwitch + "\" "
                            + string.Format("--width={0} ", maxWidth)
                            + "--height=0 "
                            + "--mode=\"prop-x\"";

                        AppCaller.HighLevelCall(parameters);

                        return temp.GetDestinationImage(useEmbeddedColorManagement);
                    }
                }
                else
                {
                    return ImageScaler.ReduceSizeProportionallyX(image, maxWidth);
                }
            }, ImplHelper.ProtectorInfo);
        }

        /// <summary>
        /// Die Funktion skaliert ein Bild anhand seiner Höhe.
        /// Dabei wird versucht die Bildproportionen beizubehalten.
        /// </summary>
        /// <param name="image">Das Bild</param>
        /// <param name="maxHeight">Maximale Höhe</param>
        /// <param name="information">Information für die Try/Catch Funktionsteile, z.B.
        /// interne oder externe Nutzung der Bibliothek zum Reduzieren des Bilds. Extern ist in ein paar Fällen schneller.
        /// </param>
        /// <param name="useEmbeddedColorManagement">
        /// Gibt an, ob Farbkorrektur auf das Bild angewendet werden soll.
        /// </param>
        /// <returns>Das skalierte Bild</returns>
        public Image ReduceSizeProportionallyY(Image image, int maxHeight, ZetaImagingFuncUsageInformation information,
            bool useEmbeddedColorManagement)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                if (information.WantExternal(image.Size))
                {
                    using (SourceDestinationImageFileHelper temp = new SourceDestinationImageFileHelper(image))
                    {
                        string useEcmSwitch = useEmbeddedColorManagement ? "true" : "false";

                        string parameters = "reduce-image-size"
                            + " --source-file-path=\"" + temp.SourceFilePath.FullName + "\""
                            + " --destination-file-path=\"" + temp.DestinationFilePath.FullName + "\""
                            + " --ecm=\"" + useEcmSwitch + "\" "
                            + "--width=0 "
                            + string.Format("--height={0} ", maxHeight)
                            + "--mode=\"prop-y\"";

                        AppCaller.HighLevelCall(parameters);

                        return temp.GetDestinationImage(useEmbeddedColorManagement);
                    }
                }
                else
                {
                    return ImageScaler.ReduceSizeProportionallyY(image, maxHeight);
                }
            }, ImplHelper.ProtectorInfo);
        }

        /// <summary>
        /// Die Funktion skaliert ein Bild anhand seiner Breite und Höhe.
        /// Dabei wird versucht die Bildproportionen nicht beizubehalten!
        /// </summary>
        /// <param name="image">Das Bild</param>
        /// <param name="width">Breite</param>
        /// <param name="height">Höhe</param>
        /// <param name="information">Information für die Try/Catch Funktionsteile, z.B.
        /// interne oder externe Nutzung der Bibliothek zum Reduzieren des Bilds. Extern ist in ein paar Fällen schneller.
        /// </param>
        /// <param name="useEmbeddedColorManagement">
        /// Gibt an, ob Farbkorrektur auf das Bild angewendet werden soll.
        /// </param>
        /// <returns>Das skalierte Bild</returns>
        public Image ScaleImage(Image image, int width, int height,
            ZetaImagingFuncUsageInformation information, bool useEmbeddedColorManagement)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                if (information.WantExternal(image.Size))
                {
                    using (SourceDestinationImageFileHelper temp = new SourceDestinationImageFileHelper(image))
                    {
                        string useEcmSwitch = useEmbeddedColorManagement ? "true" : "false";

                        string parameters = "reduce-image-size"
                            + " --source-file-path=\"" + temp.SourceFilePath.FullName + "\""
                            + " --destination-file-path=\"" + temp.DestinationFilePath.FullName + "\""
                            + " --ecm=\"" + useEcmSwitch + "\" "
                            + string.Format("--width={0} ", width)
                            + string.Format("--height={0} ", height)
                            + "--mode=\"scale\"";

                        AppCaller.HighLevelCall(parameters);

                        return temp.GetDestinationImage(useEmbeddedColorManagement);
                    }
                }
                else
                {
                    return ImageScaler.ScaleImage(image, width, height);
                }
            }, ImplHelper.ProtectorInfo);
        }


        /// <summary>
        /// Zoomt ein Bild, beschneidet es auf den angegebenen Bereich und bringt es auf dessen Größe.
        /// </summary>
        /// <param name="image">Das Bild</param>
        /// <param name="zoomFactor">Der Zoomfaktor</param>
        /// <param name="borderProtection">Die Art des Randschutzes beim Zoomen</param>
        /// <param name="cropRectangle">Der Bereich, auf den beschnitten wird</param>
        /// <param name="information">Information für die Try/Catch Funktionsteile, z.B.
        /// interne oder externe Nutzung der Bibliothek zum Bearbeiten des Bilds.
        /// </param>
        /// <param name="useEmbeddedColorManagement">
        /// Gibt an, ob Farbkorrektur auf das Bild angewendet werden soll.
        /// </param>
        /// <returns>Das bearbeitete Bild</returns>
        public Image ZoomAndCropAndSizeImage(Image image, float zoomFactor, ZetaImagingZoomBorderProtection borderProtection,
            Rectangle cropRectangle, ZetaImagingFuncUsageInformation information,
            bool useEmbeddedColorManagement)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                if (information.WantExternal(image.Size))
                {
                    using (SourceDestinationImageFileHelper temp = new SourceDestinationImageFileHelper(image))
                    {
                        string useEcmSwitch = useEmbeddedColorManagement ? "true" : "false";

                        string parameters = "crop-image"
                            + " --source-file-path=\"" + temp.SourceFilePath.FullName + "\""
                            + " --destination-file-path=\"" + temp.DestinationFilePath.FullName + "\""
                            + " --zoom-factor=\"" + zoomFactor.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\" "
                            + string.Format("--border-protection=\"{0}\" ", (int)borderProtection)
                            + "--ecm=\"" + useEcmSwitch + "\" "
                            + string.Format("--crop-width=\"{0}\" ", cropRectangle.Width)
                            + string.Format("--crop-height=\"{0}\" ", cropRectangle.Height)
                            + string.Format("--crop-left=\"{0}\" ", cropRectangle.Left)
                            + string.Format("--crop-top=\"{0}\" ", cropRectangle.Top);

                        AppCaller.HighLevelCall(parameters);

                        return temp.GetDestinationImage(useEmbeddedColorManagement);
                    }
                }
                else
                {
                    using (Image zoomed = ImageZoomHelper.ZoomImage(image, zoomFactor, borderProtection, cropRectangle.Size))
                    {
                        return ImageCropHelper.CropImageAndSize(zoomed, cropRectangle, cropRectangle.Size);
                    }
                }
            }, null);
        }

        public void CopyAndScaleImageFile(string sourceFilePath, string destinationFilePath, int maxWidthInPixel,
            ZetaImagingFuncUsageInformation information, bool useEmbeddedColorManagement)
        {
            ZlpFileInfo zlpSourceFilePath = new ZlpFileInfo(sourceFilePath);
            ZlpFileInfo zlpDestinationFilePath = new ZlpFileInfo(destinationFilePath);

            ZlpSimpleFileAccessProtector.Protect(() =>
            {
                zlpDestinationFilePath.Directory.Create();

                if (information.WantExternal())
                {
                    string useEcmSwitch = useEmbeddedColorManagement ? "true" : "false";

                    string parameters = "reduce-image-size"
                        + " --source-file-path=\"" + sourceFilePath + "\""
                        + " --destination-file-path=\"" + destinationFilePath + "\""
                        + " --ecm=\"" + useEcmSwitch + "\" "
                        + string.Format("--width={0} ", maxWidthInPixel)
                        + "--height=0 "
                        + "--mode=\"prop-x\"";

                    int callResult = AppCaller.HighLevelCall(parameters);

                    if (callResult == 0 || callResult == 1)
                    {
                        /* RETURN! */
                        return;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException(string.Format("Rückgabewert {0} unerwartet.", callResult));
                    }
                }
                else
                {
                    ZetaImagingLoaderSaver loaderSaver = new ZetaImagingLoaderSaver();

                    using (Image image = loaderSaver.LoadImage(zlpSourceFilePath, useEmbeddedColorManagement))
                    {
                        if (NeedReduceSizeProportionallyX(image, maxWidthInPixel, information))
                        {
                            using (Image scaledImage = ReduceSizeProportionallyX(image, maxWidthInPixel, information, useEmbeddedColorManagement))
                            {
                                loaderSaver.SaveImage(zlpDestinationFilePath, scaledImage);
                                /* RETURN! */
                                return;
                            }
                        }
                    }

                    zlpSourceFilePath.CopyTo(zlpDestinationFilePath, true);
                }
            }, ImplHelper.ProtectorInfo);
        }
    }
}
