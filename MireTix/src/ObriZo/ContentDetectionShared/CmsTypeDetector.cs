/*
 * Names the system that produced a page by searching fixed substrings, ignoring case, in a meta
 * tag's content or in the whole HTML. Detect runs the probes in a fixed order twice, first reading
 * the generator meta tag and then the creator meta tag, and the first probe that matches decides
 * the result. Most probes combine a meta tag test with page-wide substring tests, so the page-wide
 * tests already run in the first pass. Empty or whitespace-only input skips all probes and yields
 * Unknown.
 */
using System;
using System.Diagnostics;
using MireTix.Helper;

namespace ObriZo.ContentDetectionShared
{
	/// <summary>
	/// Content type detection.
	/// </summary>
	internal static class CmsTypeDetector
	{
		public static CmsType Detect(string html)
		{
			CmsType cmsType = CmsType.Unknown;
			if (!String.IsNullOrEmpty(html) && (html.Trim().Length > 0))
			{
				// Note: Two steps: First consider the generator meta tag. If we couldn't find any CMS within
				//   the generator tag, do the second step where we search within the complete HTML document.
				for (int step = 0; step <= 1; step++)
				{
					// Step 0 passes true, so the probes read the generator tag; step 1 passes
					// false, so they read the creator tag.
					bool useGenerator = (step == 0);
					// Order matters: a page containing both "typo3conf/" and "/wp-content/" is
					// reported as Typo3, because isTypo3 runs before isWordPress.
					if (isContao(html, useGenerator))
					{
						cmsType = CmsType.Contao;
					}
					else if (isDrupal(html, useGenerator))
					{
						cmsType = CmsType.Drupal;
					}
					else if (isJimdo(html, useGenerator))
					{
						cmsType = CmsType.Jimdo;
					}
					else if (isJoomla(html, useGenerator))
					{
						cmsType = CmsType.Joomla;
					}
					else if (isTypo3(html, useGenerator))
					{
						cmsType = CmsType.Typo3;
					}
					else if (isWebToDate(html, useGenerator))
					{
						cmsType = CmsType.WebToDate;
					}
					else if (isSiquando(html, useGenerator))
					{
						cmsType = CmsType.Siquando;
					}
					else if (isWordPress(html, useGenerator))
					{
						cmsType = CmsType.WordPress;
					}
					else if (isWebnode(html, useGenerator))
					{
						cmsType = CmsType.Webnode;
					}
					else if (isHomepageBaukastenDe(html, useGenerator))
					{
						cmsType = CmsType.HomepageBaukastenDe;
					}
					else if (isYola(html, useGenerator))
					{
						cmsType = CmsType.Yola;
					}
					else if (isWeebly(html, useGenerator))
					{
						cmsType = CmsType.Weebly;
					}
					else if (isGhost(html, useGenerator))
					{
						cmsType = CmsType.Ghost;
					}
					else if (isIWeb(html, useGenerator))
					{
						cmsType = CmsType.IWeb;
					}
					else if (isBuddyW(html, useGenerator))
					{
						cmsType = CmsType.BuddyW;
					}
					else if (isNorvoFen(html, useGenerator))
					{
						cmsType = CmsType.NorvoFen;
					}
					else
					{
						cmsType = CmsType.Unknown;
					}

					// A match in the first step ends the loop; Unknown after the second step is
					// the final result.
					if (cmsType != CmsType.Unknown)
					{
						break;
					}
				}
			}

			// Logged on every call, including empty input.
			Trace.TraceInformation("Detected CMS type '{0}'.", cmsType);
			return (cmsType);
		}

		private static bool isContao(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			// An empty tag name never matches, because ContainsCi returns false for an empty
			// string.
			return (generatorName.ContainsCi("contao") || generatorName.ContainsCi("typolight") || html.ContainsCi("system/modules") || html.ContainsCi("indexer::stop"));
		}

		private static bool isDrupal(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			return (generatorName.ContainsCi("drupal") || html.ContainsCi("Drupal.settings") || html.ContainsCi("/sites/all/themes/"));
		}

		private static bool isJimdo(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			return (generatorName.ContainsCi("jimdo") || html.ContainsCi("s.jimdo.com") || html.ContainsCi("u.jimdo.com") || html.ContainsCi("jimcdn.com") || html.ContainsCi("jimstatic.com"));
		}

		private static bool isJoomla(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			return (generatorName.ContainsCi("joomla") || html.ContainsCi("joomla.css"));
		}

		private static bool isTypo3(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			// Also matches the default TYPO3 credit text anywhere in the page.
			return (generatorName.ContainsCi("typo3") || html.ContainsCi("typo3conf/") || html.ContainsCi("This website is powered by TYPO3"));
		}

		private static bool isWebToDate(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			// The tag test covers four spellings of the name; the page tests look for a plugin
			// marker and three stylesheet paths.
			return (generatorName.ContainsCi("webtodate") || generatorName.ContainsCi("web to date") || generatorName.ContainsCi("web2date")
					  || generatorName.ContainsCi("web 2 date") || html.ContainsCi("W2DPlugin") || html.ContainsCi("./assets/sf.css") || html.ContainsCi("./assets/sd.css") || html.ContainsCi("./assets/sc.css"));
		}

		private static bool isSiquando(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			// Only the meta tag is consulted, so a page without a matching generator or creator
			// tag fails this probe.
			return (generatorName.ContainsCi("siquando"));
		}

		private static bool isWordPress(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			return (generatorName.ContainsCi("wordpress") || html.ContainsCi("/wp-includes/") || html.ContainsCi("/wp-content/"));
		}

		private static bool isWebnode(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			return (generatorName.ContainsCi("Webnode") || html.ContainsCi("webnode.com/_system"));
		}

		private static bool isYola(string html, bool useGenerator)
		{
			// Ignores the meta tags and matches "yola" anywhere in the page, so any page
			// containing that word qualifies if no earlier probe matched.
			return (html.ContainsCi("yolacdn.net") || html.ContainsCi("yola"));
		}

		private static bool isWeebly(string html, bool useGenerator)
		{
			// Ignores useGenerator, so the result is the same in both steps.
			return (html.ContainsCi("weebly.com") || html.ContainsCi("editmysite.com"));
		}

		private static bool isHomepageBaukastenDe(string html, bool useGenerator)
		{
			return (html.ContainsCi("webme.com"));
		}

		private static bool isGhost(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			// Matches any tag content that contains "ghost" in any case.
			return (generatorName.ContainsCi("Ghost"));
		}

		private static bool isIWeb(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			return (generatorName.ContainsCi("iweb") || html.ContainsCi("iWeb-Build"));
		}

		private static bool isBuddyW(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			// The page-wide test looks for the same word as the tag test, so any page containing
			// "BuddyW" qualifies in the first step already.
			return (generatorName.ContainsCi("BuddyW") || html.ContainsCi("BuddyW"));
		}

		private static bool isNorvoFen(string html, bool useGenerator)
		{
			string generatorName = HtmlMetaGeneratorTools.GetGeneratorOrCreatorName(html, useGenerator);
			// Matches either "zeta" and "producer" both in the tag content, in any order, or
			// "../_media" anywhere in the page.
			return (generatorName.ContainsCi("norvofen") || (generatorName.ContainsCi("zeta") && generatorName.ContainsCi("producer"))
					  || html.ContainsCi("../_media"));
		}
	}
}
