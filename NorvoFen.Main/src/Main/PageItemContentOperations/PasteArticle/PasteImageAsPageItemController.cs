namespace NorvoFen.Main.Main.PageItemContentOperations.PasteArticle
{
	#region using...

	using System;
	using System.Windows.Forms;

	using ZetaLongPaths;

	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBase.ThreadPooling;
	using NorvoFen.Main.AppHost;
	using NorvoFen.Main.Html.Common;
	using NorvoFen.Main.Main.PageItemContentOperations.AddArticle;
	using NorvoFen.Main.Properties;
	using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;

	using SolsaRel.General.UIUpdating;

	using EltaTor.Common.IO;
	using EltaTor.Tools;

	#endregion

	/// <summary>
	/// Implements a controller for the paste image operation when the target
	/// is a page item target position.
	/// </summary>
	internal sealed class PasteImageAsPageItemController : AddDiscreteControllerBase
	{
		#region constructor...

		/// <summary>
		/// Construct a new <see cref="PasteImageAsPageItemController"/> class.
		/// </summary>
		public PasteImageAsPageItemController(
			ThreadPoolManager threadPoolManager,
			IUpdateUI owner)
			: base(threadPoolManager)
		{
			_threadPoolManager = threadPoolManager;
			_owner = owner;
		}

		#endregion

		#region properties...

		private static WebProject webProject
		{
			get { return MainHost.Current.WebProject; }
		}

		#endregion

		#region public properties...

		/// <summary>
		/// Return true, when clipboard content can be pasted as image into the document.
		/// </summary>
		public static bool CanPasteImageFromClipboard
		{
			get
			{
				return
					Clipboard.ContainsImage();
			}
		}

		#endregion

		#region public constants...

		public const string SingleImageArticleStyleName = "SingleImage";

		#endregion

		#region fields...

		private readonly IUpdateUI _owner;

		private readonly ThreadPoolManager _threadPoolManager;

		#endregion

		#region public methods...

		/// <summary>
		/// Paste image from clipboard into the web project.
		/// </summary>
		public bool PasteImageFromClipboard(AddPageItemInformation addInformation)
		{
			var ticket = webProject.AccessControlCentral.Check(
				PageAccessOperation.EditPageItem,
				addInformation.Page);

			try
			{
				var style = webProject.StyleManager.GetArticleStyleByName(
					SingleImageArticleStyleName,
					WebStyleLookupKind.InheritedIfNotFound);

				HtmlEditControlNotifySinkPersistTemporaryFileArgs tempfileInfo;
				var values = makeValues(out tempfileInfo);

				var controller = new AddArticleController(
					_threadPoolManager,
					(IWin32Window)_owner);
				bool inserted = false;
				try
				{
					inserted = controller.InsertNewArticle(addInformation, style, values) != null;
				}
				finally
				{
					// Also when the insert throws: the temporary file goes, and the image asset
					// that no page item uses.
					ZlpSafeFileOperations.SafeDeleteFile(tempfileInfo.TemporaryFilePath);

					if (!inserted && tempfileInfo.ImageAsset != null)
					{
						tempfileInfo.ImageAsset.Delete();
					}
				}

				// true, when a page item was inserted
				return inserted;
			}
			finally
			{
				if (ticket != null)
				{
					ticket.Dispose();
				}
			}
		}

		#endregion

		#region private methods...

		private static StringObjectDictionary makeValues(
			out HtmlEditControlNotifySinkPersistTemporaryFileArgs info)
		{
			var result = new StringObjectDictionary();

			var image = Clipboard.GetImage();
			if (image == null)
			{
				throw new Exception(Resources.ExtendedWebBrowserEditorControl_ExecutePaste_NoImageOnClipboard);
			}

			info = new HtmlEditControlNotifySinkPersistTemporaryFileArgs
			{
				TemporaryFilePath = PathHelper.GetTempFileName(
					ImageHelper.SuggestFileExtension(image)),
			};

			ImageHelper.SaveImage(image, info.TemporaryFilePath.FullName);

			NorvoFen.Main.Assets.Images.Other.ImageAssetPersister.Persist(
				info);

			result["image"] =
				info.ImageAsset.ObjectID;

			return result;
		}

		#endregion
	}
}
