/*
 * A list of pages tied to one import result, with lookup by URI and add-if-absent helpers.
 * List.Contains uses ImportedPage's IEquatable equality, so "already present" means a page with
 * the same absolute URI.
 */
using System.Collections.Generic;
using System.Linq;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Results
{
    public class ImportedPageCollection : List< ImportedPage >
    {
        public ImportedPageCollection( HtmlImportResult importResult )
        {
            ImportResult = importResult;
        }

        public HtmlImportResult ImportResult { get; }

        /// <summary>
        /// This instance method is chosen over the LINQ extension with the same name. It returns
        /// null for an empty list.
        /// </summary>
        public ImportedPage FirstOrDefault()
        {
            if( Count <= 0 )
                return null;

            return this[ 0 ];
        }

        /// <summary>
        /// Dummy pages are skipped unless allowDummies is true. The match uses
        /// UriResourceInformation.Equals on each page's Uri, and the first hit wins.
        /// </summary>
        public ImportedPage GetPageByUri( UriResourceInformation uri, bool allowDummies )
        {
            return this.Where( page => allowDummies || !page.IsDummy ).FirstOrDefault( page => page.Uri.Equals( uri ) );
        }

        public void AddDistinct( ImportedPage item )
        {
            if( !Contains( item ) )
                Add( item );
        }

        public void AddRangeDistinct( IEnumerable< ImportedPage > items )
        {
            // Where is evaluated lazily, so Contains runs as each item is reached. A duplicate
            // inside items is skipped once its first copy has been added.
            foreach( var item in items.Where( item => !Contains( item ) ) )
                Add( item );
        }
    }
}
