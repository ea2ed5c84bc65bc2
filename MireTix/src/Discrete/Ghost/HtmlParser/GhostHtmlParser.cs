/*
 * Adds nothing, so Ghost pages get GeneralHtmlParser's empty cleanup.
 */
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.Ghost.HtmlParser
{
    internal sealed class GhostHtmlParser : GeneralHtmlParser
    {
    }
}
