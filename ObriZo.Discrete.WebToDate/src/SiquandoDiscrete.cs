/*
 * Crawler handler for Siquando sites that claims a page when the shared detector classifies its
 * HTML as Siquando and filters which links get followed.
 */
using System;
using ObriZo.ContentDetectionShared;
using ObriZo.Discrete.Base;
using ObriZo.Downloader;

namespace ObriZo.Discrete.WebToDate
{
    internal sealed class SiquandoDiscrete : DiscreteBase
    {
        public SiquandoDiscrete(WebSiteDownloaderOptions options) : base(options)
        {
        }

        public override CmsType CmsType => CmsType.Siquando;

        public override bool IsSuitableForHtml(string htmlContent)
        {
            return CmsTypeDetector.Detect(htmlContent) == CmsType.Siquando;
        }

        public override bool WantFollowUri(Uri absoluteUri)
        {
            // A null URI is let through; only real URIs are filtered.
            if(absoluteUri == null)
            {
                return true;
            }

            // Lower-casing makes the substring checks case-insensitive, so "/PlainText/" also
            // matches "/plaintext/".
            string url = absoluteUri.OriginalString.ToLowerInvariant();

            // Siquando hat PlainText- und Printable-URLs, die Teil des normalen Navigationsbaums sind.
            // Diesen Alternativ-Ausgaben wird nicht gefolgt.
            if(url.Contains("/plaintext/") || url.Contains("/printable/") || url.Contains("datavision.databacker.de"))
            {
                return false;
            }

            return true;
        }

        public override bool WantTreadOffSiteUrlAsOnSite(Uri absoluteUri)
        {
            // Off-site URLs are never treated as on-site, whatever the URI.
            return false;
        }
    }
}
