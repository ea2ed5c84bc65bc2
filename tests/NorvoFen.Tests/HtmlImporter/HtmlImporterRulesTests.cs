/*
 * These tests call MireTix.Main.HtmlImporter directly, without the manager, on small sites written
 * to a temporary SiteFolder. They check the rules the importer applies to the markup. CMS
 * detection comes from generator tags or page markers. The menu comes from nested lists, a menu
 * zone or a sitemap page, while a plain link list only shapes the page tree. Content is split into
 * articles at headings. The root index page is chosen, a page with a wrong charset declaration is
 * decoded from its bytes, and the import fails when no index page exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTix.Main;
using Xunit;

namespace NorvoFen.Tests.HtmlImporter
{
    public class HtmlImporterRulesTests
    {
        /// <summary>
        /// Import runs before Dispose removes the folder; afterwards the result is only read in
        /// memory.
        /// </summary>
        private static HtmlImportResult import(Dictionary<string, string> files)
        {
            using (var site = new SiteFolder(files))
            {
                return new MireTix.Main.HtmlImporter(new HtmlImportConfiguration { SourceFolderPath = site.Path }).Import();
            }
        }

        /// <summary>
        /// The third case has no generator tag and must be recognized from a stylesheet path. The
        /// fourth has a generator the importer does not know and expects "Unknown".
        /// </summary>
        [Theory]
        [InlineData("<meta name=\"generator\" content=\"WordPress 6.4.2\">", "WordPress")]
        [InlineData("<meta name=\"generator\" content=\"Joomla! - Open Source Content Management\">", "Joomla")]
        [InlineData("<link rel=\"stylesheet\" href=\"typo3conf/ext/site/style.css\">", "Typo3")]
        [InlineData("<meta name=\"generator\" content=\"Notepad\">", "Unknown")]
        public void DetectsTheSourceCmsFromGeneratorOrPageMarkers(string head, string expectedCmsType)
        {
            // One index page with a content div is enough for detection.
            var result = import(new Dictionary<string, string>
            {
                ["index.html"] = SiteFolder.Page(head, "<div id=\"content\"><h2>Welcome</h2><p>Text.</p></div>"),
            });

            Assert.Equal(expectedCmsType, result.SourceCmsType);
        }

        [Fact]
        public void ParsesANestedListMenuWithLinkNames()
        {
            // HTML leaves the li end tags out.
            string nav = "<nav><ul><li><a href=\"index.html\">Home</a>" +
                         "<li><a href=\"about.html\">About</a><ul><li><a href=\"team.html\">Team</a></ul></ul></nav>";
            // All three pages carry the same navigation, yet the menu must hold three items, not
            // nine, so repeated menus merge into one.
            var result = import(new Dictionary<string, string>
            {
                ["index.html"] = SiteFolder.Page("", nav + "<div id=\"content\"><p>Home text.</p></div>"),
                ["about.html"] = SiteFolder.Page("", nav + "<div id=\"content\"><p>About text.</p></div>"),
                ["team.html"] = SiteFolder.Page("", nav + "<div id=\"content\"><p>Team text.</p></div>"),
            });

            // Root items keep their order in the source list.
            Assert.Equal(new[] { "Home", "About" }, result.Menu.RootItems.Select(item => item.Info.LinkName));
            var about = result.Menu.RootItems[1];
            Assert.Equal("team.html", about.ChildItems.Single().Info.OriginalUrl);
            // The child's ParentItem is the same object as the root item, not a copy.
            Assert.Same(about, about.ChildItems[0].ParentItem);
            Assert.Equal(3, result.Menu.AllItems.Count);
        }

        [Fact]
        public void AnIWebPageTakesItsMenuFromTheMenuZone()
        {
            // The list is wrapped in a div with id "menuzone", not in a nav element.
            string nav = "<div id=\"menuzone\"><ul><li><a href=\"index.html\">Start</a></li><li><a href=\"shop.html\">Laden</a></li></ul></div>";
            string head = "<meta name=\"generator\" content=\"iWeb 3.0.4\">";
            var result = import(new Dictionary<string, string>
            {
                ["index.html"] = SiteFolder.Page(head, nav + "<div id=\"content\"><p>Start text.</p></div>"),
                ["shop.html"] = SiteFolder.Page(head, nav + "<div id=\"content\"><p>Laden text.</p></div>"),
            });

            // The generator tag sets the CMS type, which selects where the menu is looked for.
            Assert.Equal("IWeb", result.SourceCmsType);
            Assert.Equal(new[] { "Start", "Laden" }, result.Menu.RootItems.Select(item => item.Info.LinkName));
        }

        [Fact]
        public void ABareListOfLinksIsNoMenuSoItsPagesStayBelowThePageThatLinksThem()
        {
            // The list has no id, class or nav wrapper, unlike the menus in the other tests.
            string list = "<ul><li><a href=\"a.html\">A</a></li><li><a href=\"b.html\">B</a></li></ul>";
            var result = import(new Dictionary<string, string>
            {
                ["index.html"] = SiteFolder.Page("", list + "<p>Home text.</p>"),
                ["a.html"] = SiteFolder.Page("", list + "<p>A text.</p>"),
                ["b.html"] = SiteFolder.Page("", list + "<p>B text.</p>"),
            });

            // No menu at all is expected here, as null rather than an empty menu.
            Assert.Null(result.Menu);
            var home = result.RootPages.Single();
            // The linked pages become children of the home page in link order.
            Assert.Equal(new[] { "a.html", "b.html" }, home.ChildPages.Select(page => page.FileName));
            // a.html and b.html carry the same list linking each other, yet neither gets child
            // pages.
            Assert.Empty(home.ChildPages.SelectMany(page => page.ChildPages));
        }

        [Fact]
        public void ATypo3SitemapPageGivesTheMenuInsteadOfThePageNavigation()
        {
            string head = "<meta name=\"generator\" content=\"TYPO3 CMS\">";
            // The navigation on the content pages is flat.
            string nav = "<div id=\"navigation\"><ul><li><a href=\"index.html\">Home</a></li><li><a href=\"news.html\">News</a></li></ul></div>";
            var result = import(new Dictionary<string, string>
            {
                ["index.html"] = SiteFolder.Page(head, nav + "<div id=\"content\"><p>Home text.</p></div>"),
                ["news.html"] = SiteFolder.Page(head, nav + "<div id=\"content\"><p>News text.</p></div>"),
                ["sitemap.html"] = SiteFolder.Page(head, "<ul class=\"sitemap\"><li><a href=\"index.html\">Home</a><ul><li><a href=\"news.html\">News</a></li></ul></li></ul>"),
            });

            // The result nests News under Home as the sitemap does, not flat as the page
            // navigation does, so the sitemap takes precedence.
            var home = result.Menu.RootItems.Single();
            Assert.Equal("Home", home.Info.LinkName);
            Assert.Equal("News", home.ChildItems.Single().Info.LinkName);
        }

        [Fact]
        public void SplitsThePageIntoArticlesAtTheirHeadlines()
        {
            var result = import(new Dictionary<string, string>
            {
                ["index.html"] = SiteFolder.Page("<title>Bakery</title>",
                    "<div id=\"content\"><h2>Bread</h2><p>Baked daily.</p>" +
                    "<h2>Cakes</h2><p>On <b>Sundays</b>.<br>Until noon.</p></div>"),
            });

            var page = result.AllPages.Single();
            Assert.Equal("Bakery", page.Title);
            Assert.Equal(new[] { "Bread", "Cakes" }, page.Articles.Select(article => article.Heading));
            // The br comes back self-closed as <br />, and inline markup inside the paragraph is
            // kept as it was.
            Assert.Equal("<p>On <b>Sundays</b>.<br />Until noon.</p>", page.Articles[1].HtmlContent);
            // With one page, the site-wide article list equals that page's articles in the same
            // order.
            Assert.Equal(page.Articles, result.AllArticles);
        }

        [Fact]
        public void TheImportStartsAtTheIndexPageOfTheFolderNotAtAnIndexStylesheetOrASubfolderPage()
        {
            // index.css and index.js share the base name, and aaa/index.html sits in a subfolder
            // whose name sorts ahead. Only the top-level index.html may become the start page.
            var result = import(new Dictionary<string, string>
            {
                ["index.css"] = "body { color: black; }",
                ["index.js"] = "var start = 1;",
                ["aaa/index.html"] = SiteFolder.Page("<title>Archive</title>", "<p>Old text.</p>"),
                ["index.html"] = SiteFolder.Page("<title>Home</title>", "<p>Home text.</p>"),
            });

            Assert.Equal("Home", result.RootPages.Single().Title);
        }

        [Fact]
        public void APageDeclaringAMisspelledCharsetIsReadByItsBytes()
        {
            var result = import(new Dictionary<string, string>
            {
                ["index.html"] = "<html><head><meta charset=\"uft-8\"><title>Bäckerei Müller</title></head><body><p>Home text.</p></body></html>",
            });

            Assert.Equal("Bäckerei Müller", result.RootPages.Single().Title);
        }

        [Fact]
        public void AFolderWithoutIndexPageFailsNamingTheFolder()
        {
            // The folder holds an HTML page, but none named index.
            using (var site = new SiteFolder(new Dictionary<string, string> { ["page.html"] = SiteFolder.Page("", "<p>x</p>") }))
            {
                var exception = Assert.Throws<Exception>(() => new MireTix.Main.HtmlImporter(new HtmlImportConfiguration { SourceFolderPath = site.Path }).Import());

                // The message must include the folder path that was searched.
                Assert.Contains("No index.htm was found in " + site.Path, exception.Message);
            }
        }
    }
}
