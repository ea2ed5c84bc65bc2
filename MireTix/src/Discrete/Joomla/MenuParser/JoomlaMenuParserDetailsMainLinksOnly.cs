/*
 * Adds nothing to the general main-links-only details parser. It forwards all three constructor
 * arguments so Joomla has its own type in that slot.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Discrete.Joomla.MenuParser
{
	internal sealed class JoomlaMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
	{
		public JoomlaMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}
	}
}
