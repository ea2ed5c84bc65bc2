/*
 * Bundles a ZetaUploaderInformation instance with a boolean flag that callers set and read; it
 * holds no logic itself.
 */
using ZetaUploader.ClientLib;


namespace NorvoFen.Main.ErrorHandling
{
    public class ExtendedZetaUploaderInformation
    {
        #region Properties

        public ZetaUploaderInformation Information { get; set; }

        public bool MustStartProfilingAfterUpload { get; set; }

        #endregion
    }
}
