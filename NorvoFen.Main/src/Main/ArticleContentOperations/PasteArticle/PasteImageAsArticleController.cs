/*
 * Turns an image on the clipboard into a new single-image article. makeValues writes the image to
 * a new temporary folder and persists it as an image asset. The article is then inserted through
 * AddArticleController, with the asset referenced in its values. Afterwards the temporary folder
 * is removed, and the asset is removed too if no article resulted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Html.Common;
using NorvoFen.Main.Main.ArticleContentOperations.AddArticle;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.AppHost;
using SolsaRel.General.UIUpdating;
using ZetaLongPaths;
using System.IO;
using EltaTor.Tools;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBase.GeneralSink;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;




namespace NorvoFen.Main.Main.ArticleContentOperations.PasteArticle
{
	internal sealed class PasteImageAsArticleController : AddArticle.AddDiscreteControllerBase
	{
		readonly IUpdateUI owner;

		public PasteImageAsArticleController(IUpdateUI owner)
		{
			this.owner = owner;
		}




		static NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject webProject
		{
			get
			{
				return MainHost.Instance.WebProject;
			}
		}

		public static bool CanPasteImageFromClipboard
		{
			get
			{
				return Clipboard.ContainsImage();
			}
		}

		public bool PasteImageFromClipboard(AddArticleInformation addInformation)
		{
			using (webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, addInformation.Page))
			{
				// The style is fixed to SingleImage, and makeValues stores the asset reference
				// under the image key.
				var style = webProject.StyleManager.GetArticleStyleByName("SingleImage");

				HtmlEditControlNotifySinkPersistTemporaryFileArgs info;
				var values = makeValues(out info);

				var controller = new AddArticleController(owner);
				var result = controller.InsertNewArticle(addInformation, style, values);

				// The temporary folder is deleted whether or not the insert succeeded.
				ZlpSafeFileOperations.SafeDeleteDirectory(info.TemporaryFilePath.Directory);

				// Sollte der Result noch null sein, das angelegte Artikel-Asset wieder löschen!
				if (result == null)
				{
					// A null result means no article was created, so the persisted asset is
					// deleted rather than left unreferenced.
					if (info.ImageAsset != null)
					{
						info.ImageAsset.Delete();
					}
				}

				return result != null;
			}
		}

		static StringObjectDictionary makeValues(out HtmlEditControlNotifySinkPersistTemporaryFileArgs info)
		{
			var values = new StringObjectDictionary();

			Image image = Clipboard.GetImage();
			// Throws before any file or folder is created.
			if (image == null)
			{
				throw new Exception(Properties.Resources.ExtendedWebBrowserEditorControl_ExecutePaste_NoImageOnClipboard);
			}

			// Name erstellen:
			string name = string.Format("Eingefügt am {0}.{1}", DateTime.Now.ToString("d").Replace('/', '-').Replace('\\', '-'), ImageHelper.SuggestFileExtension(image).Trim('.'));

			// Datei speichern:
			info = new HtmlEditControlNotifySinkPersistTemporaryFileArgs { TemporaryFilePath = new ZlpFileInfo(ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), Guid.NewGuid().ToString(), name)) };
			// The file sits in a new GUID-named subfolder of the temp directory, so two pastes
			// that get the same generated name on the same day do not collide.
			info.TemporaryFilePath.Directory.Create();
			try
			{
				ImageHelper.SaveImage(image, info.TemporaryFilePath);
			}
			finally
			{
				// The image is disposed even if saving throws.
				image.Dispose();
			}

			// Persist fills info.ImageAsset, and the next step reads it to build the object ID
			// string.
			ImageAssetPersister.Persist(info);

			values["image"] = WebHelper.IntelligentBuildObjectIDString(info.ImageAsset.ObjectID, ObjectType.Asset);

			return values;
		}
	}
}
