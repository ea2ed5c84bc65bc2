/*
 * Builds a menu for one resource. It reads the file at the resource's original URI string, strips
 * xmlns attributes, and selects a discrete for the configuration and that text. The discrete's
 * HTML parser turns the text into a cleaned document, which the discrete's menu parser then
 * searches; the result is null when no details parser finds items.
 */
using MireTix.Discrete.Base;
using MireTix.Helper;
using MireTix.Parser.Html;
using MireTix.Results;
using MireTix.Main;

namespace MireTix.Parser.Menu
{
    internal static class MenuParserController
    {
        /// <summary>
        /// Parses a menu from a given URI resource information.
        /// </summary>
        /// <param name="importResult">Import result</param>
        /// <param name="resourceInformation">Resource information</param>
        /// <returns>Menu or null</returns>
        public static MireTix.Results.Menu ParseMenu(HtmlImportResult importResult, UriResourceInformation resourceInformation)
        {
            var textContent = HtmlParserBase.ParseInput(StringFromFileReader.ReadAllText(resourceInformation.AbsoluteUri.OriginalString));
            // The discrete is chosen from the cleaned text, and the same text is parsed into the
            // document, so the choice and the parse see identical input.
            var discrete = DiscreteFactory.CreateDiscrete(importResult.ImportConfiguration, textContent);
            var xml = discrete.CreateHtmlParser().CreateDocument(textContent);
            return discrete.CreateMenuParser().ParseFromPage(resourceInformation, xml);
        }
    }
}
