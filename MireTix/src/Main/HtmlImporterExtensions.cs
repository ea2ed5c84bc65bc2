/*
 * Offers two shortcuts for building UriResourceInformation objects of Content type: one from a
 * local file, with its directory as base, and one from a URL relative to an existing resource's
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using MireTix.Discrete;
using MireTix.Discrete.Base;
using MireTix.Helper;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Parser;
using MireTix.Parser.Menu;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Results;

namespace MireTix.Main
{
    /// <summary>
    /// Extensions for the HTML Importer
    /// </summary>
    internal static class HtmlImporterExtensions
    {
        /// <summary>
        /// Creates an URI from a local file
        /// </summary>
        /// <param name="configuration">Configuration</param>
        /// <param name="file">FileInfo</param>
        /// <returns>UriResourceInformation</returns>
        public static UriResourceInformation CreateUriFromLocalFile(this HtmlImportConfiguration configuration, FileInfo file)
        {
            // The full path serves as the original URL and as an absolute file URI, and the
            // containing directory becomes the base. The cached discrete from the configuration
            // fills the slot that ResourceParser fills with a follow checker.
            var uri = new UriResourceInformation(configuration, configuration.GetCachedDiscrete(), file.FullName, new Uri(file.FullName), new Uri(file.DirectoryName), UriType.Content);
            return uri;
        }

        /// <summary>
        /// Creates a relative URI
        /// </summary>
        /// <param name="importer">Importer</param>
        /// <param name="relativeUrl">Relative url from the uriInfo</param>
        /// <param name="uriInfo">UriInfo</param>
        /// <returns>UriResourceInformation</returns>
        public static UriResourceInformation CreateRelativeUri(this HtmlImporter importer, string relativeUrl, UriResourceInformation uriInfo)
        {
            var discrete = DiscreteFactory.CreateDiscrete(importer.Configuration, null);
            // A new discrete is created on every call. CreateUri returns null for a string it
            // cannot parse, and that null is passed straight into the constructor.
            var uri = new UriResourceInformation(importer.Configuration, discrete, relativeUrl, ResourceParser.CreateUri(relativeUrl, UriKind.RelativeOrAbsolute), uriInfo.BaseUriWithFolder, UriType.Content);
            return uri;
        }
    }
}
