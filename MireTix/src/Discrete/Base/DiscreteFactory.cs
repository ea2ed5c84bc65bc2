/*
 * Picks the handler for a page: a cached handler if one exists, otherwise the first handler, in a
 * fixed order, whose suitability test accepts the HTML. Handlers of a recognised type are cached
 * in the configuration at once, so later pages skip detection. Unknown-type picks are only
 * counted, and are cached once that count passes the limit.
 */
using System;
using System.Linq;
using MireTix.Discrete.BuddyW;
using MireTix.Discrete.Contao;
using MireTix.Discrete.Drupal;
using MireTix.Discrete.General;
using MireTix.Discrete.Ghost;
using MireTix.Discrete.HomepageBaukastenDe;
using MireTix.Discrete.IWeb;
using MireTix.Discrete.Jimdo;
using MireTix.Discrete.Joomla;
using MireTix.Discrete.Siquando;
using MireTix.Discrete.Typo3;
using MireTix.Discrete.Weebly;
using MireTix.Discrete.Webnode;
using MireTix.Discrete.WebToDate;
using MireTix.Discrete.WordPress;
using MireTix.Discrete.Yola;
using MireTix.Discrete.NorvoFen;
using MireTix.Main;

namespace MireTix.Discrete.Base
{
	internal static class DiscreteFactory
	{
		/// <summary>
		/// Compared with the unknown-type count as it stood before the current page was counted.
		/// </summary>
		private const Int32 MaxUnknownTryCount = 50;

		public static DiscreteBase CreateDiscrete(HtmlImportConfiguration configuration, String htmlContent)
		{
			DiscreteBase discrete = configuration.GetCachedDiscrete();
			if (discrete == null)
			{
				// Search for matching discrete implementation.
				foreach (DiscreteBase discreteCandidate in GetAllDiscretes(configuration).Where(d => d.IsSuitableForHtml(htmlContent)))
				{
					// Where is lazy and the loop returns on its first pass, so suitability tests
					// stop at the first match and later handlers are never tested.
					Int32 unknownCmsTypeTryCount = configuration.GetUnknownTryCount();
					// Example: the count starts at 0 and is read before the increment, so unknown
					// pages 1 to 51 see 0 to 50 and stay uncached, and the 52nd sees 51 and is
					// cached.
					if ((discreteCandidate.CmsType != ObriZo.ContentDetectionShared.CmsType.Unknown) || (unknownCmsTypeTryCount > MaxUnknownTryCount))
					{
						// Cache only for recognized CMS types.
						// Don't cache for too many unkown CMS types, since the match success rate would become too low then.
						configuration.SetCachedDiscrete(discreteCandidate);	// Note: No cache invalidation for now.
					}
					if (discreteCandidate.CmsType == ObriZo.ContentDetectionShared.CmsType.Unknown)
					{
						configuration.SetUnknownTryCount(unknownCmsTypeTryCount + 1);
					}

					return (discreteCandidate);
				}
				// Reached only when no handler accepts the HTML.
				throw new Exception("No discrete implementation found for given HTML content.");
			}
			return (discrete);
		}

		public static DiscreteBase[] GetAllDiscretes(HtmlImportConfiguration configuration)
		{
			// New instances on every call; the order decides which handler wins when several
			// accept the same page.
			return (new DiscreteBase[]
					{
						new ContaoDiscrete(configuration),
						new DrupalDiscrete(configuration),
						new JimdoDiscrete(configuration),
						new JoomlaDiscrete(configuration),
						new Typo3Discrete(configuration),
						new WebToDateDiscrete(configuration),
						new SiquandoDiscrete(configuration),
						new WordPressDiscrete(configuration),
						new WebnodeDiscrete(configuration),
						new WeeblyDiscrete(configuration),
						new YolaDiscrete(configuration),
						new HomepageBaukastenDeDiscrete(configuration),
						new GhostDiscrete(configuration),
						new NorvoFenDiscrete(configuration),
						new IWebDiscrete(configuration),
						new BuddyWDiscrete(configuration),
						new GeneralDiscrete(configuration),
					});
		}
	}
}
