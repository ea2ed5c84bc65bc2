/*
 * Prepares the HTML of a layout preview so that the page only displays. It returns null or empty
 * text unchanged. Otherwise it adds a script before the closing body tag and a style block before
 * the closing head tag.
 */
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Template.Pages;
using NorvoFen.RuntimeGui.ExtendedWebServer;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using EltaTor.Tools;
using System;

namespace NorvoFen.Main.LayoutDesigner.Main
{
	internal class LayoutPreviewHelper
	{
		public static string InsertAdditionalHtml(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;

			string scriptCode = @"<script language=""javascript"" type=""text/javascript"">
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
			// The inserted text ends with the closing body tag, so the tag is kept. Replace is
			// case-sensitive and acts on every occurrence, so an upper-case tag gets nothing. The
			// script relies on jQuery for links and forms.
			text = text.Replace("</body>", scriptCode);

			string styleCode = @"<style type=""text/css"">
							a { cursor: default !important; }
							body { cursor: default !important; }
						</style>
						</head>";
			// Forces the default cursor on links and on the body, so links no longer look
			// clickable.
			text = text.Replace("</head>", styleCode);

			return text;
		}
	}
}
