/*
 * Horizontal alignment of text tabs: left, center or right; Left is the default.
 */
#region Using Directives


#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.TextTabs
{
    public enum TextTabAlignment
    {
        Left,
        Center,
        Right
    }
}
