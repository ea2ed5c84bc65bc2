/*
 * Lets a tree item be given a new parent and have that parent stored.
 */
namespace SolsaRel.General.ExtendedTree
{
  public interface IExtendedTreeHierarchy
  {
    /// <summary>
    /// Diese Methode führt ggf. einen Laufzeitfehler durch.
    /// </summary>
    void SetAndStoreNewParent(IExtendedTreeHierarchy parent);
  }
}
