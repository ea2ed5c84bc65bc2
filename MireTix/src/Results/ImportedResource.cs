/*
 * A linked file found during import. It is classified as image, other file or unknown from the
 * extension of its local path, and compared by its UriResourceInformation.
 */
using System;
using System.Diagnostics;
using System.IO;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Results
{
    [ DebuggerDisplay("URI = {Uri.AbsoluteUri}, IsDummy = {IsDummy}") ]
    public class ImportedResource : ImportedBase, IEquatable< ImportedResource >
    {
        public ImportedResource( HtmlImportResult importResult, UriResourceInformation uri )
            : base( importResult, uri )
        {
        }

        public string Name { get; set; }

        public string FileName => Path.GetFileName( Uri.AbsoluteUri.LocalPath );

        public ResourceType Type
        {
            get
            {
                // Example: "photo.JPG" gives ".JPG", then "jpg", which returns Image. "report.pdf"
                // returns File, and "README" has no extension, so it returns Unknown.
                var ext = Path.GetExtension( FileName );
                if( String.IsNullOrEmpty( ext ) )
                    return ResourceType.Unknown;

                // Lowercasing makes the match case-insensitive, and Trim removes the leading dot
                // that Path.GetExtension returns.
                var valid = ext.ToLowerInvariant().Trim( '.' );

                switch( valid )
                {
                    case "jpg":
                    case "jpeg":
                    case "bmp":
                    case "png":
                    case "tiff":
                    case "gif":
                        return ResourceType.Image;
                }

                return ResourceType.File;
            }
        }

        public string FilePath => Uri.AbsoluteUri.LocalPath;

        public bool Equals( ImportedResource other )
        {
            if( other == null || other.Uri == null )
                return false;

            // Uses UriResourceInformation.Equals, not the AbsoluteUri comparison that ImportedPage
            // uses.
            return Uri.Equals( other.Uri );
        }

        public enum ResourceType
        {
            Image,
            File,
            Unknown
        }
    }
}
