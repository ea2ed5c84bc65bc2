/*
 * Rewrites page HTML for the built-in preview browser. InsertAdditionalHtml puts extra tags before
 * the closing head tag: meta tags, a jQuery reference if the page lacks one, a position script and
 * a focus style. It then adds an IE=edge meta tag after the opening head tag and passes the result
 * through ScriptRemover.RemoveScripts. RemoveUnwantedHtml rewrites iframe tags and cuts off
 * anything before the DOCTYPE.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBase.ContentDomain;
using NorvoFen.RuntimeBase;

namespace NorvoFen.Main.Code.WebServer
{
	static class PreviewHelper
	{
		public static string DefaultLocalPreviewUrlUnexpanded
		{
			get
			{
				return "$(PreviewWebServerUrl)/$(PageRelativePreviewPathVirtual)";
			}
		}

		public static string DefaultLocalOutputUrlUnexpanded
		{
			get
			{
				return "$(OutputWebServerUrl)/$(PageRelativeOutputPathVirtual)";
			}
		}

        public static string InsertAdditionalHtml(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;

            var insertHtml =
					string.Format(@"<meta http-equiv=""Page-Enter"" content=""blendTrans(Duration=0.02)"" />
						<meta http-equiv=""Page-Exit"" content=""blendTrans(Duration=0.02)"" />
						{0}

						{1}

						<style type=""text/css"">
							:focus{{ outline:0 }}
						</style>
						</head>", 
						checkGetJQueryRef(text), 
						getLocusEffectCode());

			// Matching ignores case and hits every occurrence, so a page with only "</HEAD>"
			// also gets the injected block.
			text = Regex.Replace(text, "</head>", m => insertHtml, RegexOptions.IgnoreCase);

			// <meta http-equiv="X-UA-Compatible" content="IE=edge">
			text = Regex.Replace(text, "(<head\\b[^>]*>)", "$1 <meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\">", RegexOptions.Singleline | RegexOptions.IgnoreCase);

			text = ScriptRemover.RemoveScripts(text);

			return text;
        }

		private static object getLocusEffectCode()
		{
			// Returns "left|top|width|height" for the first after-area menu, or undefined if the
			// lookup throws.
			return @"<script language=""javascript"" type=""text/javascript"">
					function getFirstLocusEffectTargetCoordinates() {
						try {
							var v1 = $("".zpie-afterarea""); 
							var v2 = v1.first(); 
							var v3 = v2.find("".inline-editing-afterarea-menu""); 
							var offset2 = v3.offset(); 
							var width = v3.width();
							var height = v3.height();
							return offset2.left + ""|"" + offset2.top + ""|"" + width + ""|"" + height;
						} catch ( e ) {
							//alert(e);
						}
					}
				</script>";
		}

		private static string checkGetJQueryRef(string text)
		{
			// Any "/jquery" substring counts, so a page loading "/js/jquery-1.9.js" gets no second
			// reference.
			if (text.Contains("/jquery"))
			{
				return string.Empty;
			}

			return @"<script type=""text/javascript"" src=""/_inline-editing/jquery.js""></script>";
		}

		public static string RemoveUnwantedHtml(string text)
		{
            if (string.IsNullOrEmpty(text)) return text;

			text = text.Replace("url(none)", "none");

			// Only the exact forms "<iframe" and "<IFRAME" match, so a tag written "<IFrame" is
			// left unnamed.
			text = text.Replace("<iframe", "<iframe name=__fra");
			text = text.Replace("<IFRAME", "<IFRAME name=__fra");

			text = doRemoveBeforeDocType(text);

			return text;
		}

		private static string doRemoveBeforeDocType(string text)
		{
			var idx = text.IndexOf("<!DOCTYPE", StringComparison.InvariantCultureIgnoreCase);
			// Using "> 0" leaves text untouched when the DOCTYPE is at index 0 or absent. For
			// example, "abc<!DOCTYPE html>" becomes "<!DOCTYPE html>".
			if (idx > 0)
			{
				return text.Substring(idx);
			}

			return text;
		}

		/// <summary>
		/// Returns the input unchanged.
		/// </summary>
		public static string RemoveInlineEditingElements(string html)
		{
			return html;
		}


	}
}
