/*
 * Hides script sections written as [$ … $] or <$ … $> inside HTML while it is being edited.
 * Protect swaps each section for a non-editable placeholder span with a fresh GUID id and
 * remembers the original text under that id. Unprotect finds those spans by id and puts the
 * remembered text back. Both run only when the project attribute "htmleditor_allowprotect" is
 * true. Spans can be restored only by the same instance that created them, because the map lives
 * on the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;

namespace NorvoFen.Main.Html.Common {
    internal sealed class NorvoFenSpecialsProtector : ISpecialsProtector {
        private const string Magic="64101bf06717476fbba4d8c719aa6f29";
        private const string InlineCss="background-color:#ffcc66; border:1px solid #B57025; font-size:x-small; border-radius:2px; color:#9C5525; text-align:center;";
        private const string DivText="ZP-Skripting-Platzhalter";

        /// <summary>
        /// Maps each GUID id (format "N") to the exact source text it replaced.
        /// </summary>
        private readonly Dictionary<string,string> _protectedSections=new Dictionary<string,string>();
        /// <summary>
        /// Stays null until the attribute is first read, then holds the cached answer for the life
        /// of the instance.
        /// </summary>
        private bool? _allowProtect;

        string ISpecialsProtector.Protect(string html) {
            if (string.IsNullOrEmpty(html)) {
                return html;
            }

            // A quick check that compares only the first start and first end delimiter of each
            // kind, so the regex work is skipped for most HTML.
            if (hasBrackets1(html)==false && hasBrackets2(html)==false) {
                return html;
            }

            if (allowProtect==false) {
                return html;
            }

            return coreProtect(html);
        }

        string ISpecialsProtector.Unprotect(string html) {
            // Without the Magic marker, no placeholder can be present.
            if (string.IsNullOrEmpty(html) || html.Contains(Magic)==false) {
                return html;
            }

            if (allowProtect==false) {
                return html;
            }

            return coreUnprotect(html);
        }

        private bool allowProtect {
            get {
                if (_allowProtect.HasValue) {
                    return _allowProtect.Value;
                }

                _allowProtect=MainHost.Instance.WebProject.AttributeManager.GetAttributeValueByName("htmleditor_allowprotect").ToBoolean(false);
                return _allowProtect.Value;
            }
        }

        private static bool hasBrackets1(string html) {
            int spIndex=html.IndexOf("<$", StringComparison.Ordinal);
            if (spIndex < 0) {
                return false;
            }

            int epIndex=html.IndexOf("$>", StringComparison.Ordinal);
            if (epIndex <= spIndex) {
                return false;
            }

            return true;
        }

        private static bool hasBrackets2(string html) {
            int spIndex=html.IndexOf("[$", StringComparison.Ordinal);
            if (spIndex < 0) {
                return false;
            }

            int epIndex=html.IndexOf("$]", StringComparison.Ordinal);
            if (epIndex <= spIndex) {
                return false;
            }

            return true;
        }

        private string coreProtect(string html) {
            // The square-bracket form is replaced first, and the angle form then runs on the
            // output of that pass.
            string[] patterns=new[] { @"(\[\$.*?\$\])", @"(<\$.*?\$>)" };

            foreach (string pattern in patterns) {
                int start=0;

                StringBuilder sb=new StringBuilder();

                // The negative lookbehind rejects a match preceded by a '<' with no '>' after it,
                // so sections inside an open tag stay as text. Singleline lets a section span line
                // breaks, and the lazy .*? ends it at the first closing delimiter.
                var matches=Regex.Matches(html, @"(?<!<[^>]*)" + pattern, RegexOptions.Singleline).Cast<Match>();
                foreach (Match match in matches) {
                    string value=match.Value;

                    // Each match gets a new GUID, so the dictionary Add does not collide across
                    // passes or calls.
                    string idAndGuid=Guid.NewGuid().ToString("N");

                    _protectedSections.Add(idAndGuid, value);

                    // Copies the text between the previous match and this one.
                    if (match.Index > start) {
                        sb.Append(html.Substring(start, match.Index - start));
                    }

                    string[] parts={
                                       "<span id=\"" + idAndGuid + "\"",
                                       " style=\"" + InlineCss + "\"",
                                       " contenteditable=\"false\"",
                                       " data-zp=\"" + Magic + "\"",
                                       ">",
                                       DivText, "</span>"
                                   };

                    sb.Append(string.Join("", parts));

                    // For "a[$x$]b" the match is at index 1 with length 5: "a" and the span are
                    // written, start becomes 6, and "b" is appended below.
                    start=match.Index + match.Length;
                }

                // When nothing matched, start is still 0 and the whole input is copied unchanged.
                if (start < html.Length) {
                    sb.Append(html.Substring(start));
                }

                html=sb.ToString();
            }

            return html;
        }

        private string coreUnprotect(string html) {
            string retVal=html;

            foreach (string id in _protectedSections.Keys) {
                // Allows optional quotes and spaces around the id, and ignores case, so the span
                // is still found after the editor rewrites its markup. The lazy body stops at the
                // first closing span.
                string pattern=@"<span[^>]*?id\s*=\s*""?" + id + @"""?[^>]*>.*?</span>";
                Match match=Regex.Match(retVal, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success) {
                    // Replace swaps every occurrence of the matched span text, and ids with no
                    // span left in the HTML are skipped.
                    retVal=retVal.Replace(match.Value, _protectedSections[id]);
                }
            }
            return retVal;
        }
    }
}
