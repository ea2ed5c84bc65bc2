/*
 * Supplies this CMS's HTML parser, which keeps the general parser's behavior unchanged.
 */
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.NorvoFen.HtmlParser
{
	internal sealed class NorvoFenHtmlParser : GeneralHtmlParser
	{
	}
}
