/*
 * Pairs an ArticleEditorType value with display text. ToString returns the enum description from
 * StringHelper, and Value gives back the wrapped value unchanged.
 */
namespace NorvoFen.Main.Articles.Styles.EditStyle {
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
    using EltaTor.Tools;

    internal class MetaInfoWrapper {
        private readonly ArticleEditorType _value;

        public MetaInfoWrapper(ArticleEditorType value) {
            _value = value;
        }

        public ArticleEditorType Value => _value;

        public override string ToString() {
            return StringHelper.GetEnumDescription(_value, true);
        }
    }
}
