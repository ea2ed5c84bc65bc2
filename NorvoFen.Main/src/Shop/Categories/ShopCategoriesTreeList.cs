using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;

namespace NorvoFen.Main.Shop.Categories
{
    /// <summary>The tree of the shop's categories (as the main window's trees look), bound to the category view models.</summary>
    public class ShopCategoriesTreeList : MyMainFormTreeList
    {
    }
}
