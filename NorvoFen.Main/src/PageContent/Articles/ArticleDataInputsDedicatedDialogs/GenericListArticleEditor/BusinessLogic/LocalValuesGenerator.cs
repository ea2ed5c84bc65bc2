using System.Linq;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic {
    public static class LocalValuesGenerator {
        /// <summary>
        /// Slot numbers are 1-based: for index 0 and field "Bild", "Bild-1" goes to "Bild" and
        /// "Bild-1_size" to "Bild_size".
        /// </summary>
        public static StringObjectDictionary FillFromArticleToLocal(WebArticle article, int index) {
            var articleStyle = article.GetStyle();
            var controllerInfo = ConfigurationSettingsController.Read(articleStyle);

            // Inhalte in child-artikel overnehmen
            var localValues = new StringObjectDictionary();
            controllerInfo?.LocalFields?.ForEach(f => {
                // absoluten Feldnamen des Quell-Artikel berechnen
                string sourceFieldStartName = string.Format("{0}-{1}", f.Name, index + 1);

                // absoluten Feldnamen des Ziel-Artikels berechnen
                string destinationFieldName = f.Name;

                // Wert vom UI-Bestandteil an den Artikel übergeben
                localValues[destinationFieldName] = article.Values[sourceFieldStartName];

                // Eventuell vorhandene Subfelder übergeben => von "Bild-1" => "Bild-1_size" an "Bild" => "Bild_size"
                var sourceFieldName = sourceFieldStartName; // nur für Lambda-Ausdruck
                // Prefix match ignores case and needs the "_", so "Bild-10_size" is not caught for
                // "Bild-1".
                string[] subFields = article.Values.Keys.Where(k => k.StartsWithNoCase(sourceFieldName + "_")).ToArray();
                subFields.ForEach(sourceSubFieldName => {
                    // The suffix is taken by length, so the key's case in the prefix is dropped
                    // and the field name's case is used.
                    string subFieldName = destinationFieldName + sourceSubFieldName.Substring(sourceFieldStartName.Length);
                    localValues[subFieldName] = article.Values[sourceSubFieldName];
                });
            });

            return localValues;
        }

        /// <summary>
        /// Removes every numbered slot of each local field from the article, for all entries at
        /// once.
        /// </summary>
        public static void ClearInArticle(WebArticle article) {
            var articleStyle = article.GetStyle();
            var controllerInfo = ConfigurationSettingsController.Read(articleStyle);

            controllerInfo?.LocalFields?.ForEach(f => {
                // absoluten Feldnamen des Ziel-Artikels berechnen
                var destinationFieldNameStart = f.Name + "-";

                // Feld im Artikel löschen
                article.Values.Keys.ToList()
                               .Where(key => key.StartsWithNoCase(destinationFieldNameStart))
                               .ForEach(key => article.Values.Remove(key));
            });
        }

        /// <summary>
        /// Inverse of FillFromArticleToLocal: for index 2, "Bild" goes to "Bild-3" and "Bild_size"
        /// to "Bild-3_size".
        /// </summary>
        public static void FillFromLocalToArticle(WebArticle article, StringObjectDictionary localValues, int index) {
            var articleStyle = article.GetStyle();
            var controllerInfo = ConfigurationSettingsController.Read(articleStyle);

            // Inhalte in child-artikel overnehmen
            controllerInfo?.LocalFields?.ForEach(f => {
                // absoluten Feldnamen des Quell-Artikel berechnen
                string sourceFieldName = f.Name;

                // absoluten Feldnamen des Ziel-Artikels berechnen
                string destinationFieldName = string.Format("{0}-{1}", f.Name, index + 1);

                // Wert von UI --artikel an den Artikel übergeben
                article.Values[destinationFieldName] = localValues[sourceFieldName];

                // Eventuell vorhandene Subfelder übergeben => von "Bild-1" => "Bild-1_size" an "Bild" => "Bild_size"
                var sourceFieldNameStart = sourceFieldName; // nur für Lambda-Ausdruck
                string[] subFields = localValues.Keys.Where(k => k.StartsWithNoCase(sourceFieldNameStart + "_")).ToArray();
                subFields.ForEach(sourceSubFieldName => {
                    string subFieldName = destinationFieldName + sourceSubFieldName.Substring(sourceFieldName.Length);
                    article.Values[subFieldName] = localValues[sourceSubFieldName];
                });
            });
        }
    }
}
