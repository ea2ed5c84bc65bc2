/*
 * Builds a site menu from saved files instead of live pages. It walks all files under the
 * configured source folder and reads each html or php file. Files detected as this discrete's CMS
 * type are parsed, and any element with the sitemap class is read as a ul/li menu. The first file
 * that yields a menu stores it in ImportConfiguration.MenuToUse, and the search stops there.
 */
using System.IO;
using ObriZo.ContentDetectionShared;
using MireTix.Discrete.Base;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper;
using MireTix.Helper.Xml;
using XmlHelper = MireTix.Helper.Xml.XmlHelper;
using MireTix.Main;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Results;

namespace MireTix.Discrete.Typo3.MenuParserLocalFiles {
	internal class Typo3MenuParserLocalFiles : MenuParserLocalFilesBase {
		public Typo3MenuParserLocalFiles(DiscreteBase discrete, HtmlImportConfiguration importConfiguration) : base(discrete, importConfiguration) { }
		public override Menu Parse() {
			var parentDirInfo = new DirectoryInfo(ImportConfiguration.SourceFolderPath);
			// The search covers all subfolders, and files are visited in the order GetFiles
			// returns them, so the first qualifying file found wins.
			FileInfo[] files = parentDirInfo.GetFiles("*.*", SearchOption.AllDirectories);
			foreach (var f in files) {
				if (isContentFile(f.Extension)) {
					var content = StringFromFileReader.ReadAllText(f.FullName);
					if (CmsTypeDetector.Detect(content) == Discrete.CmsType) {
						// Namespaces are removed from the text before the discrete's own HTML
						// parser builds the document, so the XPath queries that follow can use
						// plain element names.
						content = XmlHelper.RemoveNamespacesHack(content);
						var doc = Discrete.CreateHtmlParser().CreateDocument(content);
						var menuNode = doc.SelectSingleNode("//*[@class='sitemap']");
						if (menuNode != null) {
							// A sitemap element that is not itself a ul is replaced by its first
							// descendant ul.
							menuNode = menuNode.IsName("ul") ? menuNode : menuNode.SelectSingleNode(".//ul");
							// Page information for the controller is derived from the
							// configuration and the local file's location.
							var info = HtmlImporterExtensions.CreateUriFromLocalFile(ImportConfiguration, f);
							var menu = new UlLiMenuParserController(() => Discrete, ImportConfiguration, Discrete)
								.DoParseMenu(info, menuNode);
							if (menu != null) {
								ImportConfiguration.MenuToUse = menu;
								break;
							}
						}
					}
				}
			}
			// The configuration's menu is returned either way, so when no file yields a menu,
			// whatever MenuToUse already held is returned, possibly null.
			return ImportConfiguration.MenuToUse;
		}

		static bool isContentFile(string extension) {
			// The extension arrives with its dot; for example, ".HTML" becomes html and passes,
			// while ".htm" does not.
			extension = extension.Trim('.').ToLowerInvariant();
			if (extension == "html" || extension == "php") {
				return true;
			}
			return false;
		}
	}
}
