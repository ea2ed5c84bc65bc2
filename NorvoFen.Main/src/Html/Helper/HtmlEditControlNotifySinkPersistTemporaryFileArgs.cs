/*
 * Event data with a temporary file, a persistent file and a web image asset, all settable by
 * sender or handler.
 */
using System;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.Html.Helper
{
	public	class HtmlEditControlNotifySinkPersistTemporaryFileArgs : EventArgs
    {
		#region Properties

		public	ZlpFileInfo	TemporaryFilePath { get; set; }

		public	ZlpFileInfo	PersistentFilePath { get; set; }

		public	WebImageAsset	ImageAsset { get; set; }

		#endregion // Properties

	}
}
