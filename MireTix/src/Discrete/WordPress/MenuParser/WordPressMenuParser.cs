/*
 * Menu parser for this CMS. It merges its own UL/LI and main-links detail parsers with the general
 * list, sharing the provider factory, configuration and follow checker among them.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.WordPress.MenuParser
{
	internal sealed class WordPressMenuParser : GeneralMenuParser
	{
		public WordPressMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		#region Overrides of MenuParserBase

		protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
		{
			// The site-specific parsers go into Merge ahead of the general ones, with UL/LI listed
			// first.
			return Merge(
				new MenuParserDetailsBase[]
					{
						new WordPressMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
						new WordPressMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
					}, base.GetDetailsMenuParsers());
		}

		#endregion Overrides of MenuParserBase
	}
}
