/*
 * Base for strategies that build a menu from local files rather than from a parsed page.
 * MenuParserLocalFilesController calls Parse on the one created by each discrete and keeps the
 * first non-null menu.
 */
using System.Linq;
using MireTix.Helper;
using MireTix.Main;

namespace MireTix.Parser.MenuLocalFiles
{
    /// <summary>
    /// Base-Class for the Local Files Menu Parser
    /// </summary>
    abstract class MenuParserLocalFilesBase
    {
        /// <summary>
        /// Discrete
        /// </summary>
        protected Discrete.Base.DiscreteBase Discrete { get; }

        /// <summary>
        /// Import Configuration
        /// </summary>
        protected HtmlImportConfiguration ImportConfiguration {  get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="discrete">Discrete</param>
        /// <param name="importConfiguration">Import configuration</param>
        protected MenuParserLocalFilesBase(Discrete.Base.DiscreteBase discrete, HtmlImportConfiguration importConfiguration)
        {
            // Both values are stored unchecked for use by Parse in subclasses.
            this.Discrete = discrete;
            this.ImportConfiguration = importConfiguration;
        }

        /// <summary>
        /// Parses a menu from the local files.
        /// </summary>
        /// <returns>Menu or null if no menu could be parsed</returns>
        public abstract Results.Menu Parse();
    }
}
