using System.Drawing;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.ArticleAttributes
{
    /// <summary>One attribute of an attribute set, edited in place; the caller stores it after OK.</summary>
    public class ShopArticleAttributeEditForm : ShopContentEditFormBase
    {
        private readonly ShopArticleAttributeCoreEditControl _editControl = new ShopArticleAttributeCoreEditControl();

        public ShopArticleAttributeEditForm()
        {
            Name = "ShopArticleAttributeEditForm";
        }

        public void Initialize(ShopArticleAttributeModel model)
        {
            _editControl.Initialize(model);
            SetContent(_editControl, "Attribut", new Size(520, 420), () => _editControl.CanStore);
        }
    }
}
