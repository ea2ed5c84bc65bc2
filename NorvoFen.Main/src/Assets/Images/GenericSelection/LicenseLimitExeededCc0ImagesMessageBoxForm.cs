namespace NorvoFen.Main.Assets.Images.GenericSelection
{
    /// <summary>
    /// The licence-limit message shown when more CC0 images of the online image library are picked than the licence allows.
    /// </summary>
    public class LicenseLimitExeededCc0ImagesMessageBoxForm : LicenseLimitExeededMessageBoxForm
    {
        public LicenseLimitExeededCc0ImagesMessageBoxForm()
        {
            Text = "Lizenzfreie Bilder";
        }
    }
}
