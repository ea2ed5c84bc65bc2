/*
 * Static table of HTML tags that carry links, giving for each tag the attribute holding the target
 * and whether that target is content or a resource.
 */
namespace MireTix.Parser
{
    internal sealed class LinkElement
    {
        /// <summary>
        /// Both "a" and "iframe" targets are content; "embed", "img" and "object" targets are
        /// resources. Every entry names exactly one attribute.
        /// </summary>
        public static readonly LinkElement[] LinkElements =
        {
            new LinkElement( UriType.Content, "a", "href" ),
            new LinkElement( UriType.Resource, "embed", "src" ),
            new LinkElement( UriType.Content, "iframe", "src" ),
            new LinkElement( UriType.Resource, "img", "src" ),
            new LinkElement( UriType.Resource, "object", "data" )
        };

        public readonly UriType LinkType;

        public readonly string Name;

        public readonly string[] Attributes;

        /// <summary>
        /// Private, so the fixed table above is the only source of instances.
        /// </summary>
        private LinkElement( UriType linkType, string name, params string[] attributes )
        {
            LinkType = linkType;
            Name = name;
            Attributes = attributes;
        }
    }
}
