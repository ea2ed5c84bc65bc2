/*
 * Joomla uses the general HTML parser's cleanup without changes.
 */
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.Joomla.HtmlParser
{
	internal sealed class JoomlaHtmlParser : GeneralHtmlParser
	{
	}
}
