/*
 * Exposes a read-only string identifier that is meant to be unique per item.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public interface IUniqueStringID
    {
        string UniqueStringID { get; }
    }
}
