/*
 * Direction for moving an item up or down.
 */
namespace NorvoFen.Main.UI.Main.PageSection
{
    public enum MoveDirection
    {
        Up,
        Down
    }
}
