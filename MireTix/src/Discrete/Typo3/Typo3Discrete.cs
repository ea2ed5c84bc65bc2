/*
 * Connects this CMS type to the import. Pages are recognised through CmsTypeDetector, and it
 * creates the Typo3 page importer, menu parser, local-files menu parser and HTML parser. It serves
 * as its own URL provider and follow checker and accepts every URI for following.
 */
using System;
using ObriZo.ContentDetectionShared;
using MireTix.Discrete.Base;
using MireTix.Discrete.General;
using MireTix.Discrete.Typo3.HtmlParser;
using MireTix.Discrete.Typo3.Importer;
using MireTix.Discrete.Typo3.MenuParser;
using MireTix.Discrete.Typo3.MenuParserLocalFiles;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Results;

namespace MireTix.Discrete.Typo3 {
	internal sealed class Typo3Discrete : GeneralDiscrete {
		public Typo3Discrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration) { }

		public override bool IsSuitableForHtml(string htmlContent) {
			return CmsTypeDetector.Detect(htmlContent) == CmsType.Typo3;
		}

		public override CmsType CmsType {
			get { return CmsType.Typo3; }
		}

		public override PageImporterBase CreateImporter(ImportedPage page) {
			return new Typo3PageImporter(() => this, page);
		}

		public override MenuParserBase CreateMenuParser() {
			return new Typo3MenuParser(() => this, ImportConfiguration, this);
		}

		public override MenuParserLocalFilesBase CreateMenuParserLocalFiles(HtmlImportConfiguration configuration) {
			// The local-files parser gets this discrete, for CMS detection, parsing and follow
			// checks, together with the instance's ImportConfiguration.
			return new Typo3MenuParserLocalFiles(this, ImportConfiguration);
		}

		public override HtmlParserBase CreateHtmlParser() {
			return new Typo3HtmlParser();
		}

		public override bool WantFollowUri(Uri absoluteUri, UriType linkType) {
			// Every URI is accepted, including null, regardless of link type.
			return true;
		}
	}
}
