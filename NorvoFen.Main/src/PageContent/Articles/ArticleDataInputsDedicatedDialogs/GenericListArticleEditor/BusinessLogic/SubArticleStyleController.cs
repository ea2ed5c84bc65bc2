using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic {
    internal static class SubArticleStyleController {
        /// <summary>
        /// Clone of the parent style with the list's local fields as its only field definitions;
        /// with no extended JSON, info is null and the clone has no field definitions.
        /// </summary>
        public static WebArticleStyle CreateSubStyle(WebArticleStyle articleStyle) {
            // Inhalt des Template-Artikels vorlesen
            var info = ConfigurationSettingsController.Read(articleStyle);

            // Standardkonformen Artikel instanzieren
            var result = articleStyle.Clone();
            result.ChangeFieldDefinitions(info?.LocalFields);

            return result;
        }
    }
}
