/*
 * Adds no behaviour of its own. It only forwards the URL provider, import configuration and follow
 * checker to the general main-links-only details parser, so IWeb has its own type in that role.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Discrete.IWeb.MenuParser
{
	/// <summary>
	/// Empty wrapper class.
	/// </summary>
	internal sealed class IWebMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
	{
		public IWebMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}
	}
}
