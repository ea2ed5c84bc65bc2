/*
 * Supplies this CMS's HTML parser with the general parser's behavior unchanged.
 */
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.WordPress.HtmlParser
{
	internal sealed class WordPressHtmlParser : GeneralHtmlParser
	{
	}
}
