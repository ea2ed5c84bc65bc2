/*
 * Event data for one import step, holding the overall result, the resource URI information and the
 * imported item, all fixed at construction.
 */
using System;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Importer
{
    public class ImportArgs : EventArgs
    {
        private readonly HtmlImportResult _result;
        private readonly UriResourceInformation _uri;
        private readonly ImportedBase _item;

        public ImportArgs(HtmlImportResult result, UriResourceInformation uri, ImportedBase item)
        {
            _result = result;
            _uri = uri;
            _item = item;
        }

        /// <summary>
        /// Error and Retry are the only writable members, so a handler can record a failure or set
        /// the retry flag.
        /// </summary>
        public Exception Error { get; set; }
        public bool Retry { get; set; }

        public HtmlImportResult Result
        {
            get { return _result; }
        }

        public ImportedBase Item
        {
            get { return _item; }
        }

        public UriResourceInformation Uri
        {
            get { return _uri; }
        }
    }
}
