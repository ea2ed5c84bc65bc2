/*
 * Whether a size is a percentage or an absolute value.
 */
namespace NorvoFen.Main.UI.PageItems.Common.Layouting
{
    public enum SizeType
    {
        Percentage,
        Absolute,
    }
}
