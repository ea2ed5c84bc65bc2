/*
 * Provides a reusable, case-insensitive regex that finds self-closing scriptInclude tags and
 * captures their type and source attribute values.
 */
using System.Text.RegularExpressions;

namespace NorvoFen.RuntimeBusinessLogic.CompiledRXs
{
    /// <summary>
    /// Summary description for RegexScriptInclude.
    /// </summary>
    public class RegexScriptInclude : System.Text.RegularExpressions.Regex
    {
        /// <summary>
        /// Group 1 captures type and group 2 captures source. Type must come before source, either
        /// quote mark may open or close a value, and values cannot contain quotes.
        /// </summary>
        public RegexScriptInclude()
            : base(
                "<scriptInclude\\s*type\\s*=\\s*['\"]([^'\"]*)['\"]\\s*source\\s*=\\s*['\"]([^'\"]*)['\"]\\s*/>",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase
                | System.Text.RegularExpressions.RegexOptions.Singleline)
        {
        }
    }
}
