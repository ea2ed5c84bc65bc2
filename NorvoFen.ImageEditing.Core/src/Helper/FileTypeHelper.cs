namespace NorvoFen.ImageEditing.Core.Helper
{
    public static class FileTypeHelper
    {
        /// <summary>
        /// The web image type to save a picture of the given type as: JPEG stays JPEG, all else becomes PNG.
        /// </summary>
        public static string GetBestWebTypeForFileType(string extension)
        {
            switch ((extension ?? string.Empty).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return ".jpg";
                default:
                    return ".png";
            }
        }
    }
}
