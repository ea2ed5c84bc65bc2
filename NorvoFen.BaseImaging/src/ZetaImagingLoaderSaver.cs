using System.Drawing;
using EltaTor.Tools.Imaging;
using ZetaLongPaths;
using NorvoFen.BaseImaging.Internal;

namespace NorvoFen.BaseImaging
{
    /// <summary>
    /// Die Klasse speichert und lädt bilder von und auf die Festplatte
    /// </summary>
    public sealed class ZetaImagingLoaderSaver
    {
        public Image LoadImage(ZlpFileInfo filePath)
        {
            return LoadImage(filePath, false);
        }

        /// <summary>
        /// Lädt ein Bild von der Festplatte
        /// </summary>
        /// <param name="filePath">Der vollständige Pfad inklusive Dateiname des zu ladenden Bildes</param>
        /// <param name="useEmbeddedColorManagement">
        /// Gibt an, ob Farbkorrektur auf das Bild angewendet werden soll.
        /// </param>
        /// <returns>Das Bild</returns>
        public Image LoadImage(ZlpFileInfo filePath, bool useEmbeddedColorManagement,
            SvgHelperRenderInformation information = null)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                return ImageHelper.LoadImage(filePath, useEmbeddedColorManagement, information);
            }, ImplHelper.ProtectorInfo);
        }

        /// <summary>
        /// Speichert ein Bild auf die Festplatte.
        /// Speichert ein Bild als Jpeg, wenn die Dateierweiterung .jpg oder .jpeg ist,
        /// ansonsten als PNG.
        /// </summary>
        /// <param name="filePath">Der vollständige Pfad inklusive Dateiname des zu speichernden Bildes</param>
        /// <param name="image">Das zu speichernde Bild</param>
        public ZlpFileInfo SaveImage(ZlpFileInfo filePath, Image image)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                return new ZlpFileInfo(ImageHelper.SaveImage(image, filePath));
            }, ImplHelper.ProtectorInfo);
        }

        /// <summary>
        /// Speichert ein Bild auf die Festplatte als jpeg.
        /// </summary>
        /// <param name="filePath">Der vollständige Pfad inklusive Dateiname des zu speichernden Bildes</param>
        /// <param name="image">Das zu speichernde Bild</param>
        /// <param name="jpegQuality">Ist null, oder hat einen Wert zwischen 0 und 100, typsicherweise 0-95</param>
        public ZlpFileInfo SaveImage(ZlpFileInfo filePath, Image image, long jpegQuality)
        {
            return ZlpSimpleFileAccessProtector.Protect(() =>
            {
                return new ZlpFileInfo(ImageHelper.SaveImage(image, filePath.FullName, jpegQuality));
            }, ImplHelper.ProtectorInfo);
        }
    }
}
