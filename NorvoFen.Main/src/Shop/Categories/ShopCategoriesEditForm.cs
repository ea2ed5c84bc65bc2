using System.Drawing;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.Categories
{
    /// <summary>
    /// The shop's categories; each change is stored at once. In select mode the dialog picks a
    /// category, read by <see cref="GetSelectedCategory"/> after it closed with OK.
    /// </summary>
    public class ShopCategoriesEditForm : ShopContentEditFormBase
    {
        private readonly MainShopCategoriesControl _categoriesControl = new MainShopCategoriesControl();
        private bool _selectMode;

        public ShopCategoriesEditForm()
        {
            Name = "ShopCategoriesEditForm";
        }

        public void Initialize(ShopCategoryModel initialCategoryToSelect, bool selectMode)
        {
            _selectMode = selectMode;
            _categoriesControl.Initialize(initialCategoryToSelect, selectMode);
            SetContent(_categoriesControl, selectMode ? "Kategorie auswählen" : "Kategorien", new Size(560, 520),
                selectMode ? () => _categoriesControl.GetSelectedCategory() != null : null, contentFillsItself: true);
        }

        /// <summary>The category chosen in select mode; null otherwise or when the dialog was cancelled.</summary>
        public ShopCategoryModel GetSelectedCategory()
        {
            return _selectMode && DialogResult == System.Windows.Forms.DialogResult.OK ? _categoriesControl.GetSelectedCategory() : null;
        }
    }
}
