/*
 * Lets the user edit a CSS gradient in a modal dialog: the model goes under the field name into a
 * new dictionary, the form edits that dictionary, and the model is read back only on OK.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssGradientSelect
{
    public static class CssGradientSelectHelper
    {
        public static CssGradientModel DoSelectCssGradientWithDialog(IWin32Window owner, string fieldName, CssGradientModel data, System.Drawing.Point? recommendedPosition = null)
        {
            var values = new CommonInterfaces.StringObjectDictionary();
            CssGradientController.PutModel(values, fieldName, data);

            using var form = new CssGradientSelectEditForm
            {
                RecommendedPosition = recommendedPosition,
            };

            form.SetInformation(values, fieldName);

            if (form.ShowDialog(owner) == DialogResult.OK)
            {
                return CssGradientController.GetModel(values, fieldName);
            }

            // Any result other than OK yields null, not the unchanged input.
            return null;
        }
    }
}
