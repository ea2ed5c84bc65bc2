using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NorvoFen.Main.Html.Helper
{
    /// <summary>
    /// Reads and changes the declarations of an inline CSS text (the value of a style attribute,
    /// "color: red; background-color: #fff"). Property names are matched without regard to case;
    /// the declarations keep their order.
    /// </summary>
    public sealed class InlineCssParser
    {
        private readonly List<KeyValuePair<string, string>> _items;

        public InlineCssParser(string inlineCss)
        {
            _items = parse(inlineCss);
        }

        /// <summary>The declarations as inline CSS, each ended by a semicolon.</summary>
        public string InlineCss
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var item in _items)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(" ");
                    }
                    sb.AppendFormat("{0}: {1};", item.Key, item.Value);
                }
                return sb.ToString();
            }
        }

        /// <summary>The value of the property; null when it is not there.</summary>
        public string GetValue(string name)
        {
            var index = indexOf(name);
            return index < 0 ? null : _items[index].Value;
        }

        /// <summary>Sets the property, in its place when it is there, else at the end.</summary>
        public void SetValue(string name, string value)
        {
            var item = new KeyValuePair<string, string>(name.Trim(), (value ?? string.Empty).Trim());
            var index = indexOf(name);
            if (index < 0)
            {
                _items.Add(item);
            }
            else
            {
                _items[index] = item;
            }
        }

        public void RemoveItem(string name)
        {
            _items.RemoveAll(i => string.Equals(i.Key, name?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private int indexOf(string name)
        {
            return _items.FindIndex(i => string.Equals(i.Key, name?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Splits at the semicolons outside of quotes and brackets (so "url(data:...;base64,...)"
        /// stays one value), then each declaration at its first colon.
        /// </summary>
        private static List<KeyValuePair<string, string>> parse(string inlineCss)
        {
            var result = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrWhiteSpace(inlineCss))
            {
                return result;
            }

            var declarations = new List<string>();
            var current = new StringBuilder();
            var depth = 0;
            char quote = '\0';
            foreach (var c in inlineCss)
            {
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '"' || c == '\'') quote = c;
                else if (c == '(') depth++;
                else if (c == ')' && depth > 0) depth--;
                else if (c == ';' && depth == 0)
                {
                    declarations.Add(current.ToString());
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            declarations.Add(current.ToString());

            foreach (var declaration in declarations.Where(d => !string.IsNullOrWhiteSpace(d)))
            {
                var colon = declaration.IndexOf(':');
                if (colon <= 0)
                {
                    continue;
                }

                var name = declaration.Substring(0, colon).Trim();
                var value = declaration.Substring(colon + 1).Trim();
                var index = result.FindIndex(i => string.Equals(i.Key, name, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                {
                    result.Add(new KeyValuePair<string, string>(name, value));
                }
                else
                {
                    // A later declaration of the same property wins, as in the browser.
                    result[index] = new KeyValuePair<string, string>(name, value);
                }
            }

            return result;
        }
    }
}
