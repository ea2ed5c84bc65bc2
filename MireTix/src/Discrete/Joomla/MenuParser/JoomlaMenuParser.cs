/*
 * Joomla menu parser that hands its own ul/li and main-links details parsers to Merge together
 * with the inherited list, so the Joomla variants join the set of details parsers.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.Joomla.MenuParser
{
	internal sealed class JoomlaMenuParser : GeneralMenuParser
	{
		public JoomlaMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		/// <inheritdoc />
		protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
		{
			return Merge(new MenuParserDetailsBase[] { new JoomlaMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker), new JoomlaMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker) }, base.GetDetailsMenuParsers());
		}
	}
}
