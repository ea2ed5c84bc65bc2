/*
 * Wraps a root category for display. ToString yields the category's UIName, or the no-category
 * resource text while Category is null.
 */
namespace NorvoFen.Main.Articles.Styles.EditStyle {
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;

    internal sealed class RootCategoryWrapper {
        public WebStyleRootCategory Category { get; set; }

        public override string ToString() {
            if ((Category != null)) {
                return Category.UIName;
            }
            else {
                return Resources.RootCategoryWrapper_None;
            }
        }
    }
}
