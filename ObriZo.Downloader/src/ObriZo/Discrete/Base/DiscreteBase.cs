using System;
using ObriZo.ContentDetectionShared;
using ObriZo.Downloader;

namespace ObriZo.Discrete.Base
{
	/// <summary>
	/// A crawler plug-in for the sites of one CMS: it claims a site by its start page and
	/// tells which links the downloader follows there.
	/// </summary>
	public abstract class DiscreteBase
	{
		protected DiscreteBase(WebSiteDownloaderOptions options)
		{
			Options = options;
		}

		protected WebSiteDownloaderOptions Options { get; }

		public abstract CmsType CmsType { get; }

		public abstract bool IsSuitableForHtml(string htmlContent);

		public abstract bool WantFollowUri(Uri absoluteUri);

		public abstract bool WantTreadOffSiteUrlAsOnSite(Uri absoluteUri);
	}
}
