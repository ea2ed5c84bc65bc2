/*
 * One imported HTML page in a tree of parent and child pages, holding its articles and resources.
 * The title falls back to the file name and then to the source folder name. The page text is read
 * from the local file on first use and cached. The XmlDocument is built lazily from that cached
 * text, using the parser that DiscreteFactory picks for the import configuration and content. Two
 * pages are equal when their absolute URIs match, which the page collections rely on for duplicate
 * checks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using MireTix.Discrete.Base;
using MireTix.Helper;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;

namespace MireTix.Results
{
    [ DebuggerDisplay("URI = {Uri.AbsoluteUri}; Dummy = {IsDummy}") ]
    public class ImportedPage : ImportedBase, IEquatable< ImportedPage >
    {
        /// <summary>
        /// Lazy caches: _cachedContent is filled by Content, _document by Document; _title holds
        /// whatever was assigned to Title.
        /// </summary>
        private string _title;
        private string _cachedContent;
        private XmlDocument _document;

        public ImportedPage( HtmlImportResult importResult, UriResourceInformation info, ImportedPage parent )
            : base( importResult, info )
        {
            ParentPage = parent;
            ChildPages = new ImportedPageCollection( importResult );
            Articles = new ImportedArticleCollection( importResult );
            Resources = new ImportedResourceCollection( importResult );
        }

        public ImportedPage ParentPage { get; }

        public ImportedPageCollection ChildPages { get; }

        public ImportedArticleCollection Articles { get; }

        public ImportedResourceCollection Resources { get; }

        public string Title
        {
            get
            {
                // Uses the stored title unless it is null or empty, otherwise the file name
                // without extension, and passes it to StringHelper.LimitLength with 250 before
                // trimming. Example: no title and path "C:\site\about\index.html" give "index".
                string result = StringHelper.LimitLength( String.IsNullOrEmpty( _title )
                                                              ? Path.GetFileNameWithoutExtension( Uri.AbsoluteUri.LocalPath )
                                                              : _title, 250 )
                                            .Trim();

                // Reached when the title is only spaces, or the path has no file name. The source
                // folder path is split on backslashes: "C:\export\mysite\" gives "mysite". A path
                // with no segments falls back to the Home resource string.
                if( String.IsNullOrEmpty( result ) )
                {
                    var folders = ImportResult.ImportConfiguration.SourceFolderPath.Split( new [] { '\\' }, StringSplitOptions.RemoveEmptyEntries );

                    return folders.Length > 0 ? folders[ folders.Length - 1 ] : Properties.Resources.Home;
                }
                else
                {
                    return result;
                }
            }
            internal set
            {
                _title = value;
            }
        }


        public string Description { get; internal set; }

        public string Keywords { get; internal set; }

        public string Generator { get; internal set; }

        public string FilePath => Uri.AbsoluteUri.LocalPath;

        public string FileName => Path.GetFileName( Uri.AbsoluteUri.LocalPath );

        public bool HasChildPages => ChildPages.Count > 0;

        public bool HasArticles => Articles.Count > 0;

        public bool HasResources => Resources.Count > 0;

        public string Content
        {
            get
            {
                // A missing file caches an empty string, which is not null. The file is therefore
                // never checked again, even if it appears later.
                if( _cachedContent == null )
                {
                    if( File.Exists( Uri.AbsoluteUri.LocalPath ) )
                    {
                        var result = StringFromFileReader.ReadAllText( Uri.AbsoluteUri.LocalPath );
                        // The raw file text goes through HtmlParserBase.ParseInput before caching,
                        // so both Content and Document see the processed text.
                        _cachedContent = HtmlParserBase.ParseInput( result );
                    }
                    else
                    {
                        _cachedContent = string.Empty;
                    }
                }

                return _cachedContent;
            }
        }

        internal XmlDocument Document
        {
            get
            {
                if( _document == null )
                {
                    // Content is used twice: first to pick the concrete parser, then as the text
                    // that parser turns into the document. The result is kept after the first
                    // call.
                    DiscreteBase disc = DiscreteFactory.CreateDiscrete( ImportResult.ImportConfiguration, Content );

                    HtmlParserBase parser = disc.CreateHtmlParser();

                    _document = parser.CreateDocument( Content );
                }

                return _document;
            }
        }

        /// <summary>
        /// Resources are not counted, so a page that holds only resources still reports empty.
        /// </summary>
        public bool IsEmpty => !HasArticles && !HasChildPages;

        public bool Equals( ImportedPage other )
        {
            if( other == null )
                return false;
            if( other.Uri == null )
                return false;

            // Compares the absolute URIs. ImportedResource, by contrast, compares the
            // UriResourceInformation objects themselves.
            return Uri.AbsoluteUri.Equals( other.Uri.AbsoluteUri );
        }
    }
}
