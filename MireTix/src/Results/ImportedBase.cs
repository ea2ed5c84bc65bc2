/*
 * Shared base for imported pages, resources and articles: the owning import result, a primary URI,
 * extra virtual URIs, a persistence id and a free Tag slot.
 */
using System;
using System.Collections.Generic;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Results
{
    public abstract class ImportedBase
    {
        protected ImportedBase( HtmlImportResult result, UriResourceInformation uri )
        {
            ImportResult = result;
            Uri = uri;
            VirtualUris = new UriResourceInformationCollection();
        }

        /// <summary>
        /// Only code inside this assembly can set this flag; the collections' lookups can skip
        /// entries that have it set.
        /// </summary>
        public bool IsDummy { get; internal set; }

        public HtmlImportResult ImportResult { get; }

        public UriResourceInformation Uri { get; }

        public UriResourceInformationCollection VirtualUris { get; }

        /// <summary>
        /// Joins the primary Uri (when not null) with VirtualUris and sorts longest OriginalUrl
        /// first. Equal lengths sort in descending ordinal order, and null entries come first.
        /// Example: "b/index.html" (12 chars) precedes "index.html" (10), and "b.htm" precedes
        /// "a.htm".
        /// </summary>
        public UriResourceInformation[] GetAllVirtualUrisSorted()
        {
            var res = new List< UriResourceInformation >();
            if( Uri != null )
                res.Add( Uri );
            if( VirtualUris != null )
                res.AddRange( VirtualUris );

            // Each comparison is negated to reverse the ascending order of length and ordinal
            // compare.
            res.Sort( ( x, y ) =>
                      {
                          if( x == null && y == null )
                              return 0;

                          if( x == null )
                              return -1;

                          if( y == null )
                              return 1;

                          if( x.OriginalUrl.Length == y.OriginalUrl.Length )
                              return -String.CompareOrdinal( x.OriginalUrl, y.OriginalUrl );
                          else
                              return -x.OriginalUrl.Length.CompareTo( y.OriginalUrl.Length );
                      } );

            return res.ToArray();
        }

        public int PersitedObjectID
        {
            get;
            set;
        }

        public object Tag
        {
            get;
            set;
        }
    }
}
