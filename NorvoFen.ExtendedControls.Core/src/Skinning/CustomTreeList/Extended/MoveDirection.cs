/*
 * Direction, up or down, in which a tree item is moved.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public enum MoveDirection
    {
        Up,
        Down
    }
}
