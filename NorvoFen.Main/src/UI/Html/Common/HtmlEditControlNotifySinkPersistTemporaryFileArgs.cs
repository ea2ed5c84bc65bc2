/*
 * Event data that bundles a temporary file, a persistent file and an image asset as settable
 * properties for a handler to read.
 */
namespace NorvoFen.Main.UI.Html.Common {
	using System;
	using ZetaLongPaths;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	
	public class HtmlEditControlNotifySinkPersistTemporaryFileArgs : EventArgs {
		public ZlpFileInfo TemporaryFilePath { get; set; }
		public ZlpFileInfo PersistentFilePath { get; set; }
		public WebImageAsset ImageAsset { get; set; }
	} // HtmlEditControlNotifySinkPersistTemporaryFileArgs
} // NorvoFen.Main.UI.Html.Common
