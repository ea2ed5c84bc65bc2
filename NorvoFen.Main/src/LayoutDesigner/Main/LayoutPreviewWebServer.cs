/*
 * Serves the files of the layout editor preview from a local web server. Before requests under
 * /layout-editor are served, SetLayoutPreviewBaseFolderPath must store the layout and two folders.
 * CreateModule hands out MyDerivedModule, which maps the URL prefix of each request to one of
 * those folders and sends the file. It rewrites HTML and CSS on the way, and passes every other
 * URL on to the base module.
 */
using System;
using System.Windows.Forms;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Pages;
using NorvoFen.RuntimeBusinessLogic.Template.ContentItems.Image;
using NorvoFen.RuntimeBusinessLogic.Template.ContentItems.UploadedImage;
using NorvoFen.RuntimeBusinessLogic.Template.ContentItems.UploadedVideo;
using NorvoFen.RuntimeBusinessLogic.Template.ContentItems.Video;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.ExtendedWebServer;
using NorvoFen.Main.Main.Previewchecker;
using NorvoFen.Main.Main.Previewing.PreviewWebServer;
using NorvoFen.RuntimeBusinessLogic.Muid;
using NorvoFen.RuntimeBusinessLogic.Template.ContentItems.LinkImage;
using NorvoFen.RuntimeBusinessLogic.Ftp;
using NorvoFen.RuntimeBusinessLogic.Rendering.Pages.TemporaryRenderer;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Webbing.ExistingObjectFiles;
using NorvoFen.RuntimeBusinessLogic.Webbing.ExistingObjectUrls;
using NorvoFen.RuntimeBusinessLogic.Webbing.ObjectUrls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Objs;
using NorvoFen.RuntimeBusinessLogic.Template.ContentItems.TextLink;
using NorvoFen.RuntimeBusinessLogic.Template.ContentItems.Touch;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBusinessLogic.Licensing;
using EltaTor.Logging;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Template.ContentItems.RichText;
using NorvoFen.RuntimeBusinessLogic.Template.Pages;
using EltaTor.Tools;
using NorvoFen.RuntimeBusinessLogic.Template.Pages.Search.IndexLib;
using NorvoFen.RuntimeBusinessLogic.Webbing.Meta;
using NorvoFen.RuntimeGui.ExtendedProgressWindow;
using NorvoFen.RuntimeBase.Xmls;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Template.ContentItems;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Webbing.Feeds;

namespace NorvoFen.Main.LayoutDesigner.Main
{
	public sealed class LayoutPreviewWebServer : WebServer
	{
		#region Fields

		private Layout _layout;
		private string _layoutPreviewBaseFolderPath;
		private string _webOutputMediaFolder;

		#endregion

		#region Properties

		/// <summary>
		/// Appends "layout-editor/" to CoreBaseUrl with no separator added, giving the prefix that
		/// Process routes on.
		/// </summary>
		public string LayoutPreviewBaseUrl
		{
			get { return string.Format("{0}layout-editor/", CoreBaseUrl); }
		}

		#endregion

		#region Offertial Overridings

		/// <summary>
		/// Returns the nested module, so that each request passes through its prefix routing before
		/// the base handling.
		/// </summary>
		protected override HttpModule CreateModule()
		{
			return new MyDerivedModule(this);
		}

		#endregion

		#region Methodes

		/// <summary>
		/// Overwrites all three routing targets together; until this is called they are null and
		/// requests under /layout-editor cannot be resolved.
		/// </summary>
		public void SetLayoutPreviewBaseFolderPath(Layout layout, string layoutPreviewBaseFolderPath, string webOutputMediaFolder)
		{
			_layout = layout;
			_layoutPreviewBaseFolderPath = layoutPreviewBaseFolderPath;
			_webOutputMediaFolder = webOutputMediaFolder;
		}

		#endregion

		#region ● Nested Class: MyDerivedModule

		private class MyDerivedModule : MyHttpModule
		{
			#region Fields

			private readonly LayoutPreviewWebServer _owner;

			#endregion

			#region Konstruktor

			public MyDerivedModule(LayoutPreviewWebServer owner)
				: base(owner)
			{
				_owner = owner;
			}

			#endregion

			#region Misc.

			/// <summary>
			/// The prefix tests run from the most specific to the most general. Both media prefixes
			/// also start with /layout-editor, so moving the general branch up would send media
			/// requests to the preview base folder.
			/// </summary>
			public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
			{
				string url = request.Uri.AbsolutePath;
				// HTML runs through the general removal, then the general insertion, and last the
				// layout-specific insertion, which works on the closing tags left by the earlier
				// two. CSS only gets the removal, and other content types pass unchanged.
				PreviewWebServer.NeedModifyHtmlBeforeSending modifyTextAction = (text, contentType) =>
				{
					if (contentType == "text/html")
					{
						text = PreviewHelper.RemoveUnwantedHtml(text);
						text = PreviewHelper.InsertAdditionalHtml(text);
						text = LayoutPreviewHelper.InsertAdditionalHtml(text);
					}
					else if (contentType == "text/css")
					{
						text = PreviewHelper.RemoveUnwantedCss(text);
					}
					return text;
				};
				// For /layout-editor/media/logo.png the whole media prefix is stripped, and the
				// part holding logo.png is resolved under the web output media folder.
				if (url.StartsWith("/layout-editor/media"))
				{
					// Image
					string filePath1 = PreviewWebServer.ResolveUri(_owner._webOutputMediaFolder, CleanUriEnd(RemoveUriStart(
					  new[] { "/layout-editor/media" }, url)));
					PreviewWebServer.CheckSendFilePath(request, response, filePath1, true, modifyTextAction);
					return true;
				}
				else if (url.StartsWith("/layout-editor/_media"))
				{
					// Image
					string filePath1 = PreviewWebServer.ResolveUri(_owner._layout.PreviewOutputRootFolderPath.FullName, CleanUriEnd(RemoveUriStart(
					  new[] { "/layout-editor" }, url)));
					PreviewWebServer.CheckSendFilePath(request, response, filePath1, true, modifyTextAction);
					return true;
				}
				else if (url.StartsWith("/layout-editor"))
				{
					// JS-Datei
					string filePath1 = PreviewWebServer.ResolveUri(_owner._layoutPreviewBaseFolderPath, CleanUriEnd(RemoveUriStart(
					  new[] { "/layout-editor" }, url)));
					PreviewWebServer.CheckSendFilePath(request, response, filePath1, true, modifyTextAction);
					return true;
				}
				else
					return base.Process(request, response, session);
			}

			#endregion
		}

		#endregion
	}
}
