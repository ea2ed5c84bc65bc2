/*
 * Gives Contao its own HTML parser type and adds nothing to the general parser.
 */
using MireTix.Discrete.General.HtmlParser;
using MireTix.Importer.Base;

namespace MireTix.Discrete.Contao.HtmlParser
{
    internal sealed class ContaoHtmlParser : GeneralHtmlParser
    {
    }
}
