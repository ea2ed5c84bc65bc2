/*
 * Holds a raw HTML attribute string and lets callers read, set or remove single attributes in it.
 * Every operation parses the current string into a case-insensitive name-to-value dictionary.
 * Writes change that dictionary and rebuild Attributes from it. The string is the only state, and
 * it is re-normalised on each write.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
#pragma warning disable 1591

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing {
    public sealed class HtmlAttributeParser {

        /// <summary>
        /// A null input is stored as an empty string, so parse and combine never see null.
        /// </summary>
        public HtmlAttributeParser(string rawAttributes) {
            Attributes = rawAttributes ?? string.Empty;
        }
        public string Attributes { get; private set; }
        public void SetValue(string name, string value) {
            var dic = parse(Attributes);
            setDictionary(dic, name, value);
            Attributes = combine(dic);
        }
        public void Remove(string name) {
            var dic = parse(Attributes);
            removeFromDictionary(dic, name);
            Attributes = combine(dic);
        }
        public string GetValue(string name) {
            var list = parse(Attributes);
            var result = getDictionary(list, name);
            return result;
        }

        private static string combine(ICollection<KeyValuePair<string, string>> dic) {
            if (dic == null || dic.Count <= 0) {
                return string.Empty;
            }
            var sb = new StringBuilder();
            foreach (var kvp in dic) {
                if (sb.Length > 0) {
                    sb.Append(" ");
                }
                // Values are always written in double quotes, so a value that was single-quoted or
                // unquoted comes back as name="value".
                sb.AppendFormat("{0}=\"{1}\"", kvp.Key, kvp.Value);
            }
            return sb.ToString();
        }
        private static Dictionary<string, string> parse(string raw) {
            var result = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            if (!string.IsNullOrWhiteSpace(raw)) {
                // Group 1 is the run of non-space characters before an equals sign. Group 2 runs
                // until another name=, a quote or a > follows, without the surrounding quotes. For
                // class="a b" style="color:red" this yields class → a b and style → color:red.
                var parameterMatchers = Regex.Matches(raw, "(\\S+)=[\"']?((?:.(?![\"']?\\s+(?:\\S+)=|[>\"']))+.)[\"']?",
                                                      RegexOptions.IgnoreCase | RegexOptions.Singleline);
                foreach (Match m in parameterMatchers) {
                    string name = m.Groups[1].Value;
                    string value = m.Groups[2].Value;
                    // A repeated name keeps its last value, with names compared ignoring case.
                    result[name] = value;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null when the name is absent. The name must not be null, since it is lowercased
        /// first.
        /// </summary>
        private static string getDictionary(IDictionary<string, string> dic, string a) {
            if (!dic.ContainsKey(a.ToLowerInvariant())) {
                return null;
            }
            return dic[a.ToLowerInvariant()];
        }
        private static void removeFromDictionary(IDictionary<string, string> dic, string a) {
            if (dic.ContainsKey(a.ToLowerInvariant())) {
                dic.Remove(a.ToLowerInvariant());
            }
        }
        private static void setDictionary(IDictionary<string, string> dic, string a, string b) {
            // An existing key keeps its stored spelling and only its value changes. A new key is
            // added in lowercase.
            if (dic.ContainsKey(a.ToLowerInvariant())) {
                dic[a.ToLowerInvariant()] = b;
            }
            else {
                dic.Add(a.ToLowerInvariant(), b);
            }
        }
    }
}
