/*
 * Loads the content image from a file and saves the cropped result into a folder, reusing the
 * loaded file's name with an extension chosen from the export's PNG preference. Loading copies the
 * whole file into memory so no file handle stays open.
 */
namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using Core.Helper;
    using Core.MemoryLeaks;
    using Core.Special.ZoomPanBusinessLogic;

    public class ZoomPanCanvasBase09FileSystem
        : ZoomPanCanvasBase08External
    {
        #region Fields

        private string _imageLoadedFromFilePath;

        #endregion

        #region Methods

        public override Image InMemoryContentImage
        {
            get => base.InMemoryContentImage;
            set
            {
                base.InMemoryContentImage = value;
                // An image given directly comes from no file; LoadInMemoryContentImage names its file after this.
                _imageLoadedFromFilePath = null;
            }
        }

        public void LoadInMemoryContentImage(string filePath)
        {
            // A decode failure arrives from doLoadImage as a plain Exception carrying the path in
            // Data, and leaves the current image unchanged.
            if (!File.Exists(filePath))
                throw new FileNotFoundException(string.Format("Datei '{0}' wurde nicht gefunden.", filePath));

            InMemoryContentImage = doLoadImage(filePath);
            _imageLoadedFromFilePath = filePath;
        }

        public string SaveCroppedImage(string folderPath, NormalizeImageFileNameDelegate normalizeImageFileName, bool useEmbeddedColorManagement)
        {
            return SaveCroppedImage(folderPath, normalizeImageFileName, out _, useEmbeddedColorManagement);
        }

        public string SaveCroppedImage(string folderPath, NormalizeImageFileNameDelegate normalizeImageFileName, out string transformationXml, bool useEmbeddedColorManagement)
        {
            if (string.IsNullOrEmpty(folderPath)) throw new ArgumentNullException("folderPath");
            if (!Directory.Exists(folderPath))
                throw new Exception(string.Format("Ordner '{0}' wurde nicht gefunden.", folderPath));

            // Both stay null unless the protected block runs to the end.
            string result = null;
            string localTransformationXml = null;

            ImageExceptionProtector.Protect(() =>
            {
                // The XML goes through a local because out parameters cannot be assigned inside a
                // lambda; the cropped image is disposed once saved.
                using (var img = GetCroppedImage(out var wantPng, out localTransformationXml, useEmbeddedColorManagement))
                {
                    // An image that was not loaded from a file is saved under a new name.
                    var newFileName = Path.GetFileName(_imageLoadedFromFilePath) ?? Guid.NewGuid().ToString("N");

                    // PNG output always ends in .png; otherwise the existing extension is mapped
                    // by FileTypeHelper to the web type used for the new name.
                    if (wantPng)
                    {
                        newFileName = Path.ChangeExtension(newFileName, ".png");
                    }
                    else
                    {
                        var oldExtension = Path.GetExtension(newFileName);
                        var newExtension = normalizeExtension(oldExtension);
                        newFileName = Path.ChangeExtension(newFileName, newExtension);
                    }

                    var di = new DirectoryInfo(folderPath);
                    // The normalizer sees the name with its final extension and may rename it; an
                    // existing file of that name is deleted, so saving overwrites it.
                    var fi = new FileInfo(Path.Combine(di.FullName, (normalizeImageFileName == null) ? newFileName : normalizeImageFileName(newFileName)));
                    if (fi.Exists) fi.Delete();

                    CoreImageHelper.SaveImage(img, fi.FullName);

                    result = fi.FullName;
                }
            });

            transformationXml = localTransformationXml;
            return result;
        }

        public delegate string NormalizeImageFileNameDelegate(string fileName);

        #endregion

        #region Helpers

        private static string normalizeExtension(string ext)
        {
            return FileTypeHelper.GetBestWebTypeForFileType(ext);
        }

        private static Image doLoadImage(string filePath)
        {
            try
            {
                using (var fl = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                using (var rd = new BinaryReader(fl))
                {
                    var bts = new byte[fl.Length];
                    rd.Read(bts, 0, (int) fl.Length);
                    // The file is read fully and closed; the MemoryStream is left open since an
                    // image from Image.FromStream needs its stream for as long as it lives.
                    var ms = new MemoryStream(bts);
                    return Image.FromStream(ms);
                }
            }
            catch (Exception ex)
            {
                // Rewrapped with the same message and the original as InnerException so the file
                // path can travel in Data.
                var newException = new Exception(ex.Message, ex);
                newException.Data.Add("File path", filePath);
                throw newException;
            }
        }

        #endregion
    }
}
