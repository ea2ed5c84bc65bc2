/*
 * Pairs an ArticleEditorType value with a display text: ToString returns the description
 * StringHelper.GetEnumDescription gives for it, and Value returns the wrapped value unchanged.
 */
using EltaTor.Tools.Text;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
    internal class MetaInfoWrapper
    {
        private readonly ArticleEditorType _value;

        public MetaInfoWrapper(ArticleEditorType value)
        {
            _value = value;
        }

        public ArticleEditorType Value
        {
            get { return _value; }
        }

        public override string ToString()
        {
            return StringHelper.GetEnumDescription(_value, true);
        }
    }
}
