using System;

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
	internal class LayoutPreviewHelper
	{
		/// <summary>
		/// Custom method to add a click event to all links if not already there.
		/// </summary>
		/// <param name="text">Input html</param>
		/// <returns>The new html with new javascript method and calls to it in all links.</returns>
		public static string InsertAdditionalHtml(string text)
		{
			if (string.IsNullOrEmpty(text) == true)
				return text;

			//  Append script before end body.
			//
			var clickScript =
				@"<script language=""javascript"" type=""text/javascript"">
						// Disable selection.
						document.body.onselectstart=function() { return false; }; 
						document.body.ondragstart=function() { return false; };

						// Disable links being clicked.
						// Assumes jQuery is present.
						$(function() {
							$('a').click(function() {
								$(this).attr('href', 'javascript:void(0);');
							});
						});

						// Disable forms.
						// Assumes jQuery is present.
						$(function() {
							$('form').attr('onsubmit', 'return false');
						});
					</script>
					</body>";

			text = text.Replace("</body>", clickScript);

			//  Append style element as last element 
			//	of the head.
			//
			var additionalCss = string.Format(@"<style type=""text/css"">
							a {{ cursor: default !important; }}
							body {{ cursor: default !important; }}
						</style>
						</head>");
			text = text.Replace("</head>", additionalCss);

			return text;
		}
	}
}
