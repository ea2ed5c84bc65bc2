/*
 * Enumerates two initial tab page choices: Home and CropZoom.
 */
namespace NorvoFen.ImageEditing.UI
{
    public enum InitialTabPage
    {
        Home,
        CropZoom
    }
}
