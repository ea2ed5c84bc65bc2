/*
 * Gives Drupal its own HTML parser type and adds nothing to the general parser.
 */
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.Drupal.HtmlParser
{
    internal sealed class DrupalHtmlParser : GeneralHtmlParser
    {
    }
}
