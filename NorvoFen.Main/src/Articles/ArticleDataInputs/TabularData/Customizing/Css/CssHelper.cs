/*
 * Reads, removes and sets one CSS property inside the style attribute of a raw HTML attribute
 * string. Each public method pulls the style value out through HtmlAttributeParser, edits it with
 * InlineCssParser, and writes the trimmed result back through a new HtmlAttributeParser. The input
 * string is parsed again on every call, and nothing is kept between calls.
 */
using System;
using System.Collections.Generic;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing {
    internal static class CssHelper {

        public static string GetCssProp(string attributes, string cssPropertyName) {
            var style = GetAttributeValue(attributes, "style");
            var helper = new Html.Helper.InlineCssParser(style);
            var value = helper.GetValue(cssPropertyName);
            return value;
        }

        /// <summary>
        /// When removing the last property leaves the style empty, the whole style attribute is
        /// dropped rather than written back as style="". Otherwise the trimmed style replaces the
        /// old value.
        /// </summary>
        public static string RemoveCssProp(string attributes, string cssPropertyName) {
            var style = GetAttributeValue(attributes, "style");
            var helper = new Html.Helper.InlineCssParser(style);
            helper.RemoveItem(cssPropertyName);
            style = helper.InlineCss.Trim();
            if (string.IsNullOrEmpty(style)) {
                var resultNoStyle = RemoveAttribute(attributes, "style");
                return resultNoStyle;
            }
            var result = SetAttributeValue(attributes, "style", style);
            return result;
        }
        /// <summary>
        /// The style attribute is added if it was absent. The returned string is rebuilt by
        /// HtmlAttributeParser, so every attribute comes back in name="value" form.
        /// </summary>
        public static string SetCssProp(string attributes, string cssPropertyName, string cssPropertyValue) {
            var style = GetAttributeValue(attributes, "style");
            var helper = new Html.Helper.InlineCssParser(style);
            helper.SetValue(cssPropertyName, cssPropertyValue);
            var result = SetAttributeValue(attributes, "style", helper.InlineCss.Trim());
            return result;
        }

        /// <summary>
        /// Returns null when the attributes string has no style attribute.
        /// </summary>
        private static string GetAttributeValue(string attributes, string attributeName) {
            var helper = new HtmlAttributeParser(attributes);
            var result =  helper.GetValue(attributeName);
            return result;
        }
        private static string SetAttributeValue(string attributes, string attributeName, string attributeValue) {
            var helper = new HtmlAttributeParser(attributes);
            helper.SetValue(attributeName, attributeValue);
            var result = helper.Attributes.Trim();
            return result;
        }
        private static string RemoveAttribute(string attributes, string attributeName) {
            var helper = new HtmlAttributeParser(attributes);
            helper.Remove(attributeName);
            var result = helper.Attributes.Trim();
            return result;
        }
    }
}
