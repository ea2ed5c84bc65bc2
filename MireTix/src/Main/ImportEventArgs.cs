/*
 * Describes one import step to event handlers: the overall result, the URI and the imported item,
 * plus an Error and a Retry flag that handlers and the importer can set.
 */
using MireTix.Parser;
using MireTix.Results;
using System;

namespace MireTix.Main
{
    /// <summary>
    /// EventArgs for import events.
    /// </summary>
    public class ImportEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ImportEventArgs(HtmlImportResult result, UriResourceInformation uri, ImportedBase item)
        {
            // Error and Retry are left at null and false here and are only filled in later through
            // their setters.
            Result = result;
            Uri = uri;
            Item = item;
        }

        /// <summary>
        /// Gets / sets the Error
        /// </summary>
        public Exception Error { get; set; }

        /// <summary>
        /// Gets / sets the Retry
        /// </summary>
        public bool Retry { get; set; }

        /// <summary>
        /// Gets the Result
        /// </summary>
        public HtmlImportResult Result { get; }

        /// <summary>
        /// Gets the Item
        /// </summary>
        public ImportedBase Item { get; }

        /// <summary>
        /// The URI.
        /// </summary>
        public UriResourceInformation Uri { get; }
    }
}
