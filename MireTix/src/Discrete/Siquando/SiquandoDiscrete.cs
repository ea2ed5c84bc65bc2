/*
 * Connects the pieces for this CMS type. It recognises matching HTML through CmsTypeDetector and
 * creates the page importer, menu parser and HTML parser, passing itself as the additional-URL
 * provider and as the follow checker. When deciding whether to follow a link, it rejects plaintext
 * and printable page variants; no local-files menu parser is created.
 */
using System;
using ObriZo.ContentDetectionShared;
using MireTix.Discrete.Base;
using MireTix.Discrete.Siquando.HtmlParser;
using MireTix.Discrete.Siquando.Importer;
using MireTix.Discrete.Siquando.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Results;

namespace MireTix.Discrete.Siquando {
	internal class SiquandoDiscrete : DiscreteBase {
		public SiquandoDiscrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration) { }

		public override bool IsSuitableForHtml(string htmlContent) {
			return CmsTypeDetector.Detect(htmlContent) == CmsType.Siquando;
		}

		public override CmsType CmsType
		{
			get { return CmsType.Siquando; }
		}

		public override PageImporterBase CreateImporter(ImportedPage page) {
			// The lambda returns this instance, so the importer gets its IAdditionalUrlsProvider
			// by calling the factory.
			return new SiquandoPageImporter(() => this, page);
		}

		public override MenuParserBase CreateMenuParser() {
			return new SiquandoMenuParser(() => this, ImportConfiguration, this);
		}

		public override MenuParserLocalFilesBase CreateMenuParserLocalFiles(HtmlImportConfiguration configuration) {
			return null;
		}

		public override HtmlParserBase CreateHtmlParser() {
			return new SiquandoHtmlParser();
		}

		public override bool WantFollowUri(Uri absoluteUri, UriType linkType) {
			// A null URI counts as followable rather than rejected.
			if (absoluteUri == null) {
				return true;
			}
			// The check runs on the lower-cased original string, so a path containing /Printable/
			// in any letter case returns false, whatever the link type.
			var s = absoluteUri.OriginalString.ToLowerInvariant();
			if (s.Contains("/plaintext/") || s.Contains("/printable/")) {
				return false;
			}
			return true;
		}
	}
}
