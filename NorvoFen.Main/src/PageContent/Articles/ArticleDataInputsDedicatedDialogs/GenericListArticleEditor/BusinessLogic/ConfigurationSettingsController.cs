/*
 * Reads an article style's extended JSON into a settings model. The "fields" node becomes the
 * list's local field definitions. The "settings" node fills a string dictionary, and the model's
 * calculated properties read that dictionary by fixed key names. Read returns null when the style
 * or its extended JSON is null, so every caller must null-check the result.
 */
using System.Linq;
using EltaTor.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic {
    internal static class ConfigurationSettingsController {
        public static ConfigurationSettingsModel Read(WebArticleStyle articleStyle) {
            if (articleStyle?.ExtendedJson == null) {
                return null;
            }

            var result = new ConfigurationSettingsModel();
            // When there is no "fields" node, LocalFields stays null, which is why callers use ?.
            // before iterating it.
            var fields = articleStyle.ExtendedJson["fields"];
            if (fields != null) {
                result.LocalFields = FieldDefinitionLoader.LoadFields(fields, articleStyle).ToList();
            }

            // The dictionary is created even without a "settings" node, so the calculated getters
            // of any non-null result can always index it.
            result.DynamicSettings = new StringStringDictionary();
            var settings = articleStyle.ExtendedJson["settings"];
            if (settings != null) {
                StyleSettingsLoader.Load(settings, result.DynamicSettings);
            }

            return result;
        }
    }

    internal sealed class ConfigurationSettingsModel {
        #region Calculated

        public string HeaderElementContentFieldName {
            get {
                return DynamicSettings["headerElementContentFieldName"];
            }
        }

        /// <summary>
        /// Unlike LocalFieldsAreaHeight, no fallback is passed here, so a missing key yields
        /// whatever ConvertHelper.ToInt32 returns by itself.
        /// </summary>
        public int GlobalFieldsAreaHeight {
            get {
                return ConvertHelper.ToInt32(DynamicSettings["globalFieldsAreaHeight"]);
            }
        }

        public int LocalFieldsAreaHeight {
            get {
                return ConvertHelper.ToInt32(DynamicSettings["localFieldsAreaHeight"], 200); // 200 als Default-Wert, wenn nichts anderes angegeben
            }
        }
        #endregion

        #region Dynamic/Extended Data

        public System.Collections.Generic.List<WebStyleFieldDefinitionBase> LocalFields { get; set; }

        public StringStringDictionary DynamicSettings { get; set; }
        #endregion
    }
}
