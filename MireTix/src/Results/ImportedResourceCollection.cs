/*
 * A list of resources tied to one import result. It can look them up by URI with optional dummy
 * filtering and adds items without duplicates, using ImportedResource equality.
 */
using System.Collections.Generic;
using System.Linq;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Results
{
    public class ImportedResourceCollection : List< ImportedResource >
    {
        public ImportedResourceCollection( HtmlImportResult importResult )
        {
            ImportResult = importResult;
        }

        public HtmlImportResult ImportResult { get; }

        public ImportedResource GetResourceByUri( UriResourceInformation uri, bool allowDummies )
        {
            // The first resource whose Uri equals the argument is returned; dummies are filtered
            // out first unless allowDummies is set.
            return this.Where( resource => allowDummies || !resource.IsDummy ).FirstOrDefault( resource => resource.Uri.Equals( uri ) );
        }

        private bool doesContain( ImportedResource item )
        {
            return Contains( item );
        }

        /// <summary>
        /// When an equal resource is already present, that existing instance is returned and the
        /// argument is dropped. Callers should keep the returned object, so that one instance
        /// stands for each URI.
        /// </summary>
        public ImportedResource AddDistinct( ImportedResource item )
        {
            if( doesContain( item ) )
                return Find( x => x.Equals( item ) );

            Add( item );
            return item;
        }
    }
}
