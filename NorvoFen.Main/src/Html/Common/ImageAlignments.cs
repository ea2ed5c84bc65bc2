namespace NorvoFen.Main.Html.Common
{
    /// <summary>
    /// How a picture in the HTML editor stands beside the text (see ImageAlignmentsHelper).
    /// </summary>
    public enum ImageAlignments
    {
        Empty,
        Left,
        Right,
        Middle,
        BaseLine
    }
}
