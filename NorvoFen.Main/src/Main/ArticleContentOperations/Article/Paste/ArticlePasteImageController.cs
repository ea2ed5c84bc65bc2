using System;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Tools;
using ZetaIpc.Runtime.Helper;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Html.Common;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Paste {
	internal sealed class ArticlePasteImageController : ArticleAddDiscreteBaseController {
		private readonly IUpdateUI _owner;

		public ArticlePasteImageController(IUpdateUI owner) {
			_owner = owner;
		}

		private static WebProject webProject {
			get {
				return MainHost.Instance.WebProject;
			}
		}

		public static bool CanPasteImageFromClipboard {
			get {
				return System.Windows.Forms.Clipboard.ContainsImage();
			}
		}

		public bool PasteImageFromClipboard(ArticleAddInformation addInformation) {
			using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page)) {
				WebArticleStyle style = webProject.StyleManager
														.GetArticleStyleByName("SingleImage");
				StringObjectDictionary values;
				HtmlEditControlNotifySinkPersistTemporaryFileArgs imageInfo;
				values = makeValues(out imageInfo);
				var controller = new ArticleAddController(_owner);
				var insertResult = controller.InsertNewArticle(addInformation, style, values);
				ZlpSafeFileOperations.SafeDeleteDirectory(
					imageInfo.TemporaryFilePath.Directory);
				if (insertResult == null) {
					//die Articles sind nicht eingefügt worden, auf nach einer moeglichen
					//Exception wurde aber kein OK zurück gegeben (zB User hat MsgBox abgebr)
					//Dann muss das eben hinzugefügte Bild wieder weggelöscht werden
					imageInfo.ImageAsset?.Delete();
				}
				return insertResult != null;
			}
		}

		private static StringObjectDictionary makeValues(out HtmlEditControlNotifySinkPersistTemporaryFileArgs info) {
			StringObjectDictionary values = new StringObjectDictionary();
			Image image = System.Windows.Forms.Clipboard.GetImage();
			if (image == null) {
				throw new ZpMainException(Properties.Resources.ExtendedWebBrowserEditorControl_ExecutePaste_NoImageOnClipboard);
			}
			try {
			string fileName
				//wirkt jetzt beim Anzeigen vermutlich duemmlich, aber man weiss
				//es eben in diesem Moment nicht, ob das Bild dann nicht als Browser-
				//PNG exportiert werden muss...daher Endung anhand des Bildes raten,
				//damit es nicht mit einem BMP speichern wo anders noch falsch laeuft, wie bisher
				= String.Format("Eingefügt am {0}.{1}", DateTime.Now.ToString("d").Replace('/', '.'), ImageHelper.SuggestFileExtension(image).Trim(new[] { '.' }));
			info = new HtmlEditControlNotifySinkPersistTemporaryFileArgs();
			info.TemporaryFilePath = new ZlpFileInfo(ZlpPathHelper.Combine(
				ZlpPathHelper.GetTempDirectoryPath(), "ZP-Temp-" + Guid.NewGuid(),
				fileName));
			info.TemporaryFilePath.Directory.Create();
			ImageHelper.SaveImage(image, info.TemporaryFilePath);
			} finally {
				image.Dispose();
			}
			ImageAssetPersister.Persist(info);
			values["image"] = WebHelper.IntelligentBuildObjectIDString(info.ImageAsset.ObjectID, ObjectType.WebImageAsset);
			return values;
		}
	}
}
