namespace NorvoFen.Main.Assets.Images.GenericSelection
{
    /// <summary>
    /// The licence-limit message shown when more Unsplash images are picked than the licence allows.
    /// </summary>
    public class LicenseLimitExeededUnsplashImagesMessageBoxForm : LicenseLimitExeededMessageBoxForm
    {
        public LicenseLimitExeededUnsplashImagesMessageBoxForm()
        {
            Text = "Unsplash-Bilder";
        }
    }
}
