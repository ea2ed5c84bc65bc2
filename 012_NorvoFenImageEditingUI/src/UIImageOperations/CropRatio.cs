namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public enum CropRatio
    {
        Custom,
        Square,
        Ratio4To3,
        Ratio3To2,
        Ratio16To9,
        Circle,
        Ellipse
    }
}
