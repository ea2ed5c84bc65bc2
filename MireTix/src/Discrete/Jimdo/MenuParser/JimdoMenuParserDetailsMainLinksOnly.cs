/*
 * Adds nothing to the general main-links-only details parser. It forwards all three constructor
 * arguments so Jimdo has its own type in that slot.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Discrete.Jimdo.MenuParser
{
	internal sealed class JimdoMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
	{
		public JimdoMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}
	}
}
