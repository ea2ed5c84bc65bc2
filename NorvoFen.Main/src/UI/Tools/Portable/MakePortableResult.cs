using NorvoFen.RuntimeBusinessLogic.Webbing;

namespace NorvoFen.Main.UI.Tools.Portable
{
    /// <summary>
    /// Result from the make portable process.
    /// </summary>
    public class MakePortableResult
    {
        /// <summary>
        /// Gets or sets the new destination folder path.
        /// </summary>
        /// <value>The new destination folder.</value>
        public string DestinationFolderPath { get; set; }
    }
}
