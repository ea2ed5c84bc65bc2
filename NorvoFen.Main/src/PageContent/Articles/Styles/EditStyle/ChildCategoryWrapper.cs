/*
 * Gives a child style category a ToString display text: its UIName, or the resource text for none
 * when Category is null.
 */
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
    internal sealed class ChildCategoryWrapper
    {
        public WebStyleChildCategory Category { get; set; }

        public override string ToString()
        {
            return Category == null ? Resources.RootCategoryWrapper_None : Category.UIName;
        }
    }
}
