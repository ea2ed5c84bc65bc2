/*
 * Build tests on a SchedulerProject fixture, which provides a project, its Home page, a scratch
 * folder and AddPage. Each test changes the project, runs build, then reads the written HTML and
 * files from the render engine's output folder. build returns the relative paths handed to
 * publishing, so the tests can check what a build rewrote. An empty list means the build found
 * nothing to do. The cases cover pictures, links, widgets and their item templates, forms, shop
 * data, file assets, article order, head tags, the sitemap, menus, redirects, and the BOM and
 * compression settings.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.OpenGraph;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.Tests.Scheduler;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The build as 003's build jobs run it: pages and the project's files go into the output folder.</summary>
	public class RenderingBuildTests
	{
		internal static List<string> build(SchedulerProject site)
		{
			// Builds all flavors, and AutoConfigureForBuild sets up the parameters from the site.
			// The handler is attached before Process so that no job is missed.
			var info = new BuildParameterInfo(site.Project, StoreInformation.All, false, null);
			info.AutoConfigureForBuild(site, ProgressGuiMode.Complete);
			var engine = new RenderEngine(new RenderEngineContext { WebProject = site.Project });
			var written = new List<string>();
			// Each publish job contributes its RelativePath, with '/' separators as the tests
			// compare them. A build with nothing to do adds none, so the list stays empty.
			engine.PublishJobsAdded += (s, e) => written.AddRange(e.Infos.Select(j => j.RelativePath));
			engine.Process(info);
			return written;
		}

		/// <summary>An article of the shipped layout's widget on the page's content area, with the values its dialog stores.</summary>
		internal static WebArticle addWidget(SchedulerProject site, WebPage page, string styleName, params (string Name, object Value)[] values)
		{
			// The page's first article supplies the area, container, paragraph and column, and the
			// widget goes right after it. The page must already hold an article, or First throws.
			var article = site.Project.ArticleManager.GetArticles(page, true).First();
			var widget = new WebArticle(page)
			{
				Name = styleName, StyleName = styleName, AreaName = article.AreaName, Container = article.Container,
				Paragraph = article.Paragraph, ParagraphColumn = article.ParagraphColumn, OrderPosition = article.OrderPosition + 1
			};
			// Values are stored as given, nulls included, as the page header test relies on.
			foreach (var (name, value) in values) widget.Values[name] = value;
			widget.Store();
			return widget;
		}

		/// <summary>A picture of the project's image management, as its import stores it.</summary>
		private static WebImageAsset importPicture(SchedulerProject site, string name, Color color, int categoryID = 0, int position = 0)
		{
			// A 40 × 30 PNG filled with one color, written to the site's scratch folder and copied
			// into image management. Importing the same name twice gives two separate assets.
			var file = Path.Combine(site.Folder, name + ".png");
			using (var bitmap = new Bitmap(40, 30))
			{
				using (var g = Graphics.FromImage(bitmap)) g.Clear(color);
				bitmap.Save(file, ImageFormat.Png);
			}
			var image = new WebImageAsset(site.Project) { Name = name, CategoryID = categoryID, OrderPosition = position };
			WebImageAssetImportController.Copy(image, new ZlpFileInfo(file));
			image.Store();
			return image;
		}

		internal static string builtPage(SchedulerProject site, WebPage page)
		{
			// The page's relative file path, taken under the output folder.
			return File.ReadAllText(Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, RenderEngine.GetPageFileRelativePath(page)));
		}

		[Fact]
		public void PicturesOfTextSingleImageAndAlbumAreWrittenAsTheirFilesInTheOutputRelativeToThePage()
		{
			using (var site = new SchedulerProject())
			{
				var page = site.Project.PageManager.FactorNewPage();
				// The folder name puts the page in a subfolder, which is why its links and
				// pictures start with "../".
				page.FolderName = "galerie";
				page = site.AddPage(page, "Galerie", "Text");
				var red = importPicture(site, "Rot", Color.Red);
				// As the HTML editor puts a picture of the image management into the text.
				var text = site.Project.ArticleManager.GetArticles(page, true).Single();
				text.StyleName = "Text";
				text.Values["text"] = @"<p>Vorher</p><img src=""" + red.BuildObjectIDString() + @""" alt="""">";
				text.Store();
				// As the image field stores its picture.
				addWidget(site, page, "Image", ("image", red.BuildObjectIDString()), ("caption", "Rot & schön"));
				var album = new WebAssetCategory(site.Project) { Type = AssetType.Image, Name = "Farben" };
				album.Store();
				// Positions 2 and 1: the album is written by position, so Blau comes before Gruen
				// in the asserted order.
				importPicture(site, "Gruen", Color.Green, album.ID, 2);
				importPicture(site, "Blau", Color.Blue, album.ID, 1);
				// As the album dialog stores its album and the thumbnails' size.
				addWidget(site, page, "ImageAlbum", ("album", album.ObjectID), ("width", 120m));

				build(site);

				var html = builtPage(site, page);
				var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;
				Assert.Contains(@"<p>Vorher</p><img src=""../media/images/Rot.png"" alt="""">", html);
				Assert.Contains(@"<img src=""../media/images/Rot.png"" alt=""Rot & schön"" />", html);
				Assert.Matches(@"src=""../media/images/Blau.png""[^>]*max-width: 120px[\s\S]*src=""../media/images/Gruen.png""", html);
				Assert.DoesNotContain("oid://", html);
				foreach (var name in new[] { "Rot", "Gruen", "Blau" })
				{
					Assert.True(File.Exists(Path.Combine(output, "media", "images", name + ".png")), name);
				}
			}
		}

		[Fact]
		public void LinkToAnArticleIsWrittenAsItsPagesFileWithTheArticlesAnchorRelativeToThePage()
		{
			using (var site = new SchedulerProject())
			{
				var target = site.Project.ArticleManager.GetArticles(site.Home, true).Single();
				var page = site.Project.PageManager.FactorNewPage();
				page.FolderName = "produkte";
				page = site.AddPage(page, "Produkte", "Text");
				// As the link dialog's page tab puts a link to an article chosen in its list into the text.
				var text = site.Project.ArticleManager.GetArticles(page, true).Single();
				text.StyleName = "Text";
				text.Values["text"] = @"<a href=""" + target.BuildObjectIDString() + @""">Oben</a>";
				text.Store();

				build(site);

				// An article link becomes its page's file plus "#article-" and the article's ID,
				// prefixed with "../" because the linking page is in the produkte folder.
				Assert.Contains(@"<a href=""../" + fileOf(site.Home) + @"#article-" + target.ID + @""">Oben</a>", builtPage(site, page));
			}
		}

		[Fact]
		public void AlbumWithItsSlideshowOnIsWrittenWithTheIntervalItsScriptShowsThePicturesBy()
		{
			using (var site = new SchedulerProject())
			{
				var album = new WebAssetCategory(site.Project) { Type = AssetType.Image, Name = "Dias" };
				album.Store();
				importPicture(site, "Gelb", Color.Yellow, album.ID, 1);
				importPicture(site, "Grau", Color.Gray, album.ID, 2);
				// As the album dialog stores its Diashow box and the DIASHOW pop-up its Dauer.
				addWidget(site, site.Home, "ImageAlbum", ("album", album.ObjectID), ("slideshow", "true"), ("slideshowinterval", 5m));

				build(site);

				Assert.Matches(@"data-slideshow=""true"" data-slideshowinterval=""5""[\s\S]*Gelb.png[\s\S]*Grau.png[\s\S]*<script>[\s\S]*setInterval\(", builtPage(site, site.Home));
			}
		}

		[Fact]
		public void EntriesOfPageHeaderTabsAndListAreWrittenThroughTheirItemTemplates()
		{
			using (var site = new SchedulerProject())
			{
				var picture = importPicture(site, "Kopf", Color.Orange);
				// As the page header and tabs dialogs store their entries: a count and numbered values.
				addWidget(site, site.Home, "PageHeader", ("header-count", 2),
					("header-title-1", "Willkommen"), ("header-description-1", "Erstes Bild"), ("header-image-1", picture.BuildObjectIDString()),
					("header-title-2", "Zweites"), ("header-description-2", null), ("header-image-2", null));
				addWidget(site, site.Home, "Tabs", ("tab-count", 2), ("tab-title-1", "Eins"), ("tab-content-1", "<p>Inhalt eins</p>"),
					("tab-title-2", "Zwei"), ("tab-content-2", "<p>Inhalt zwei</p>"), ("color_border", "#ff0000"));
				addWidget(site, site.Home, "GenericHtml", ("html", @"<p class=""eigen"">Eigenes HTML</p>"));
				// The list dialog's entries, put into the article by its own code.
				var list = addWidget(site, site.Home, "GenericList", ("header-count", 2));
				// Here the entries are numbered from 0 by FillFromLocalToArticle. "header-count"
				// gives the list its entry count.
				LocalValuesGenerator.FillFromLocalToArticle(list, new StringObjectDictionary { { "title", "Apfel" }, { "text", "rund" }, { "image", picture.BuildObjectIDString() } }, 0);
				LocalValuesGenerator.FillFromLocalToArticle(list, new StringObjectDictionary { { "title", "Birne" }, { "text", "länglich" } }, 1);
				list.Store();

				build(site);

				var html = builtPage(site, site.Home);
				// Home lies in the output root, so its picture paths have no "../".
				Assert.Matches(@"<img src=""media/images/Kopf.png"" alt=""Willkommen"" />\s*<h2>Willkommen</h2>\s*<p>Erstes Bild</p>[\s\S]*<h2>Zweites</h2>", html);
				Assert.Matches(@"border: 1px solid #ff0000; background: #ffffff;[^>]*>\s*<h3>Eins</h3>\s*<div><p>Inhalt eins</p></div>[\s\S]*<h3>Zwei</h3>", html);
				Assert.Contains(@"<p class=""eigen"">Eigenes HTML</p>", html);
				// The second list entry has no picture and is written without one.
				Assert.Matches(@"<img src=""media/images/Kopf.png"" alt="""" />\s*<strong>Apfel</strong>\s*<p>rund</p>[\s\S]*<strong>Birne</strong>\s*<p>länglich</p>", html);
				// The tabs and list dialogs have no headline field: their templates write no headline.
				Assert.DoesNotMatch(@"<div class=""(tabs|list)"">\s*<h2>", html);
			}
		}

		[Fact]
		public void TwoPicturesOfTheSameNameAreWrittenAsTwoFilesEachPageLinkingItsOwn()
		{
			using (var site = new SchedulerProject())
			{
				// As the image management imports "torte.png" from two folders.
				var red = importPicture(site, "Torte", Color.Red);
				// Two pictures with the same name. Each page's src is matched with an optional
				// "../" and any ending after "Torte", and the color at pixel (0, 0) shows which
				// file each page links.
				var blue = importPicture(site, "Torte", Color.Blue);
				var page = site.AddPage(site.Project.PageManager.FactorNewPage(), "Zweite", "Text");
				addWidget(site, site.Home, "Image", ("image", red.BuildObjectIDString()));
				addWidget(site, page, "Image", ("image", blue.BuildObjectIDString()));

				build(site);

				var colors = new[] { site.Home, page }.Select(p => Regex.Match(builtPage(site, p), @"<img src=""(?:\.\./)?(media/images/Torte[^""]*)""").Groups[1].Value)
					.Select(src => { using (var b = new Bitmap(Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, src))) return b.GetPixel(0, 0).ToArgb(); });
				Assert.Equal(new[] { Color.Red.ToArgb(), Color.Blue.ToArgb() }, colors);
			}
		}

		[Fact]
		public void FormArticleIsWrittenAsAFormOfItsFieldsSentAsTheDialogSetIt()
		{
			using (var site = new SchedulerProject())
			{
				var form = addWidget(site, site.Home, "HtmlForm");
				// As the form dialog keeps its settings and fields.
				HtmlFormController.PutModelToArticle(form.Values, new HtmlFormModel
				{
					EmailAddress = "info@example.org", EmailSubject = "Anfrage", ActionUrl = "mailto:",
					SuccessPageUrl = "https://www.example.org/danke.html", ErrorPageUrl = "https://www.example.org/fehler.html"
				});
				HtmlFormController.PutModelsToArticle(form.Values, new[]
				{
					new HtmlFormElementModel { Type = HtmlFormElementType.TextSingleLine, Name = "Name", IsRequired = true },
					new HtmlFormElementModel { Type = HtmlFormElementType.List, Name = "Anliegen", Value = "Frage;Lob", DefaultValue = "Lob" },
					new HtmlFormElementModel { Type = HtmlFormElementType.Separator, Name = "—" },
					new HtmlFormElementModel { Type = HtmlFormElementType.TextMultiLine, Name = "Nachricht", DefaultValue = "<Text>" }
				});
				form.Store();

				build(site);

				var html = builtPage(site, site.Home);
				// The action is "mailto:" followed by the address, with the subject as a query.
				Assert.Contains(@"<form method=""post"" enctype=""text/plain"" action=""mailto:info@example.org?subject=Anfrage"">", html);
				Assert.Contains(@"<label>Name <input type=""text"" name=""Name"" value="""" required /></label>", html);
				// The list's Value holds the options separated by ";", and DefaultValue marks the
				// option that is selected.
				Assert.Contains(@"<select name=""Anliegen""><option>Frage</option><option selected>Lob</option></select>", html);
				Assert.Contains(@"<label> <hr /></label>", html);
				// The default text is HTML-escaped inside the textarea.
				Assert.Contains(@"<textarea name=""Nachricht"">&lt;Text&gt;</textarea>", html);
			}
		}

		[Fact]
		public void BuildWritesTheDataFilesOfASwitchedOnShopAndAgainAfterAShopChange()
		{
			using (var site = new SchedulerProject())
			{
				var ctx = site.Project.CreateShopContext();
				var articles = Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, "_zpshop", "data", "articles.json");
				// With the shop off, the build writes no articles.json.
				build(site);
				Assert.False(File.Exists(articles));

				new ShopSettingsController(ctx).WantOnlineShop = true;
				new ShopLegalEntityController(ctx).Store(new ShopLegalEntityModel { LanguageCode = "de", CurrencyCode = "EUR" });
				var article = new ShopArticleModel().Initialize(ctx);
				article.GetLanguage("de", ctx).Name = "Tasse";
				article.GetLanguage("de", ctx).Price = 19.90m;
				new ShopArticleController(ctx).Store(article);

				// After the shop is switched on and has one article, the build hands on the shop's
				// article data file.
				Assert.Contains("_zpshop/data/articles.json", build(site));
				Assert.Contains("\"Price\": 19.90", File.ReadAllText(articles));

				// A change of the shop is built by the next build (as after each shop dialog), no change by none.
				article.GetLanguage("de", ctx).Price = 24.50m;
				new ShopArticleController(ctx).Store(article);
				build(site);
				Assert.Contains("\"Price\": 24.50", File.ReadAllText(articles));
				// A fourth build with nothing changed hands on nothing.
				Assert.Empty(build(site));
			}
		}

		[Fact]
		public void BuildCopiesTheProjectsFilesOnceAndHandsThemToThePublishing()
		{
			using (var site = new SchedulerProject())
			{
				var category = new WebAssetCategory(site.Project) { Type = AssetType.File, Name = "Downloads" };
				category.Store();
				var source = Path.Combine(site.Folder, "price list.txt");
				File.WriteAllText(source, "prices");
				var asset = new WebFileAsset(site.Project);
				// The import places the file in the Downloads category. Its output path begins
				// with '/', which is trimmed so that Path.Combine keeps the output folder.
				WebFileAssetImportController.PerformFileOperation_Import(asset, new ZlpFileInfo(source), category);
				asset.Store();

				var first = build(site);

				var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;
				var copied = asset.CalculateRelativeVirtualOutputFilePath().TrimStart('/');
				Assert.Equal("prices", File.ReadAllText(Path.Combine(output, copied)));
				Assert.Contains(copied, first);
				// Page file paths may contain '\', so they are turned into '/' to match the job
				// paths.
				Assert.Contains(RenderEngine.GetPageFileRelativePath(site.Home).Replace('\\', '/'), first);

				// Nothing changed: the next build neither renders the page nor copies the file again.
				Assert.Empty(build(site));
			}
		}

		[Fact]
		public void PagesAreRenderedFromTheLayoutsTemplatesWithTheirArticlesInTheirAreas()
		{
			using (var site = new SchedulerProject())
			{
				var article = site.Project.ArticleManager.GetArticles(site.Home, true).Single();
				article.StyleName = "Text";
				// The CSS class and inline CSS given under the article dialog's "Mehr".
				article.CssClass = "hervor";
				article.InlineCss = "color:red";
				article.Store();
				var about = site.AddPage(site.Project.PageManager.FactorNewPage(), "About", "About us");

				build(site);

				var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;
				var home = File.ReadAllText(Path.Combine(output, RenderEngine.GetPageFileRelativePath(site.Home)));
				// The page template's area holds the article in its box with its CSS, shown by its style's item template.
				Assert.Matches(@"<main>\s*<div id=""article-\d+"" class=""hervor"" style=""color:red"">\s*<div class=""article"">[\s\S]*Hello <b>world</b>[\s\S]*</main>", home);
				Assert.Contains("<title>Home</title>", home);
				// The menu links every top page.
				Assert.Contains(@"<a href=""" + RenderEngine.GetPageFileRelativePath(about).Replace('\\', '/') + @""">About</a>", home);
			}
		}

		[Fact]
		public void AreasArticlesAreWrittenInTheColumnViewsOrderByContainerThenByTheirPlaceInIt()
		{
			using (var site = new SchedulerProject())
			{
				var home = site.Project.ArticleManager.GetArticles(site.Home, true).Single();
				addWidget(site, site.Home, "Text", ("text", "Zwei"));
				// A pasted container after the first: its articles' positions (0, 1) are the same as the first's.
				var copy = ContainerCloneController.CopyContainerToPage(home.Container, site.Home);
				copy.OrderPosition = 1;
				copy.Store();
				// The column view (Spaltenansicht) lists container by container, row by row, column by column.
				var shown = site.Home.GetContainers("content").SelectMany(c => c.Paragraphs).SelectMany(p => p.Columns)
					.SelectMany(c => c.GetArticles()).Select(a => @"id=""article-" + a.ID + @"""").ToList();

				build(site);

				Assert.Equal(4, shown.Count);
				// The id attributes in the HTML must appear in exactly this order.
				Assert.Equal(shown, Regex.Matches(builtPage(site, site.Home), @"id=""article-\d+""").Cast<Match>().Select(m => m.Value));
			}
		}

		[Fact]
		public void PagesHeadHoldsThePagesDescriptionAndKeywordsAndTheWebsitesIconCopiedIntoTheOutput()
		{
			using (var site = new SchedulerProject())
			{
				// As the page dialog's SEO page stores them.
				var page = site.Project.PageManager.FactorNewPage();
				page.FolderName = "shop";
				// The quotes in the description are written as &quot; inside the meta content.
				page.Description = "Alles über \"Räder\"";
				page.SeoKeywords = "Räder, Reifen";
				page = site.AddPage(page, "Shop", "Text");
				// As Einstellungen → Icons stores the picked 32 × 32 PNG: its path.
				var icon = Path.Combine(site.Folder, "symbol.png");
				using (var bitmap = new Bitmap(32, 32)) bitmap.Save(icon, ImageFormat.Png);
				// The favicon attribute holds the picked file's path. The build copies the file's
				// bytes to favicon.png in the output root, and the page in the shop folder links
				// it as "../favicon.png".
				site.Project.AttributeManager.SetGlobalAttributeIfModified("favicon", icon);

				build(site);

				var html = builtPage(site, page);
				Assert.Contains(@"<meta name=""description"" content=""Alles über &quot;Räder&quot;"" />", html);
				Assert.Contains(@"<meta name=""keywords"" content=""Räder, Reifen"" />", html);
				Assert.Contains(@"<link rel=""icon"" href=""../favicon.png"" />", html);
				Assert.Equal(File.ReadAllBytes(icon), File.ReadAllBytes(Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, "favicon.png")));
				// A page without a description has no such tag.
				Assert.DoesNotContain(@"<meta name=""description""", builtPage(site, site.Home));
			}
		}

		[Fact]
		public void PagesHeadHoldsThePagesOpenGraphValuesElseTheWebsites()
		{
			using (var site = new SchedulerProject())
			{
				var red = importPicture(site, "Rot", Color.Red);
				var page = site.Project.PageManager.FactorNewPage();
				page.FolderName = "shop";
				page = site.AddPage(page, "Shop", "Text");
				// As the page dialog's Open Graph tab stores a title and picture, and Einstellungen → Open Graph the website's description.
				new OpenGraphHelper(site.Project).SetValues(new OpenGraphValuesModel { Title = "Räder & Reifen", ImageOid = red.BuildObjectIDString() }, page);
				// The website-wide description counts because this page has none of its own. Home,
				// which has no Open Graph values, gets no og:title.
				site.Project.AttributeManager.SetGlobalAttributeIfModified(OpenGraphHelper.DescriptionAttributeName, "Alles fürs Rad");

				build(site);

				var html = builtPage(site, page);
				// The "&" in the title is written as &amp;.
				Assert.Contains(@"<meta property=""og:title"" content=""Räder &amp; Reifen"" />", html);
				Assert.Contains(@"<meta property=""og:description"" content=""Alles fürs Rad"" />", html);
				Assert.Contains(@"<meta property=""og:image"" content=""../media/images/Rot.png"" />", html);
				Assert.DoesNotContain(@"og:title", builtPage(site, site.Home));
			}
		}

		[Fact]
		public void BuildWritesTheSitemapOfEveryPageButTheOnesThePageDialogTookOut()
		{
			using (var site = new SchedulerProject())
			{
				site.Project.SettingsGeneral.WwwAddress = "www.example.org";
				var shop = site.Project.PageManager.FactorNewPage();
				shop.FolderName = "shop";
				shop = site.AddPage(shop, "Shop", "Text");
				// The page dialog's "In Sitemap aufnehmen" unticked, under the default "all pages" option.
				var intern = site.Project.PageManager.FactorNewPage();
				// With the default option, setting the flag to true leaves Intern out, so only
				// Home and Shop are listed.
				intern.SitemapFlag = true;
				intern = site.AddPage(intern, "Intern", "Text");

				var written = build(site);

				var sitemap = File.ReadAllText(Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, "sitemap.xml"));
				var locs = Regex.Matches(sitemap, "<loc>(.*?)</loc>").Cast<Match>().Select(m => m.Groups[1].Value);
				// Sorted by length, so the comparison does not depend on the sitemap's order.
				// Home's root file path is shorter than Shop's path inside its folder.
				Assert.Equal(new[] { "http://www.example.org/" + fileOf(site.Home), "http://www.example.org/" + fileOf(shop) }, locs.OrderBy(l => l.Length));
				Assert.Contains(@"<urlset xmlns=""http://www.sitemaps.org/schemas/sitemap/0.9"">", sitemap);
				Assert.Contains("sitemap.xml", written);
			}
		}

		[Fact]
		public void BuildWritesNoSitemapWhenTheProjectsOptionTurnsItOff()
		{
			using (var site = new SchedulerProject())
			{
				// NoneByDefault turns off the sitemap, so no sitemap.xml is written or handed on.
				site.Project.SettingsGeneral.SitemapGenerationOption = ProjectSitemapGenerationOption.NoneByDefault;

				Assert.DoesNotContain("sitemap.xml", build(site));
				Assert.False(File.Exists(Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, "sitemap.xml")));
			}
		}

		/// <summary>
		/// Page paths with '/' separators, as used in links, sitemap entries and job paths.
		/// </summary>
		private static string fileOf(WebPage page) => RenderEngine.GetPageFileRelativePath(page).Replace('\\', '/');

		[Fact]
		public void APageBelowAPageIsBuiltAloneAndATopPageMovedBelowAPageWithEveryPageForItsMenu()
		{
			using (var site = new SchedulerProject())
			{
				var about = site.AddPage(site.Project.PageManager.FactorNewPage(), "About", "About us");
				build(site);

				// A page below a page is in no menu.
				var team = site.AddPage(WebPageManager.FactorNewPage(site.Home), "Team", "We");
				// As the preview shows the new page: built for the preview, it stays to be built for the website.
				var preview = new BuildParameterInfo(site.Project, new StoreInformation(OutputFlavor.Preview), false, null) { PageID = team.ID };
				new RenderEngine(new RenderEngineContext { WebProject = site.Project }).Process(preview);
				// The sitemap is written again as it gets the new page.
				Assert.Equal(new[] { fileOf(team), "sitemap.xml" }, build(site));

				// As the page tree moves a top page below another page: it leaves every menu.
				about.ParentPage = site.Home;
				about.Store();
				Assert.Equal(new[] { site.Home, about, team }.Select(fileOf).OrderBy(f => f), build(site).OrderBy(f => f));
				Assert.DoesNotContain(">About</a>", builtPage(site, site.Home));
			}
		}

		[Fact]
		public void MenuEntryOfAPageWithAnUmleitungLeadsToItsTargetWhereThePagesOwnFileSendsTheVisitor()
		{
			using (var site = new SchedulerProject())
			{
				var about = site.AddPage(site.Project.PageManager.FactorNewPage(), "About", "About us");
				// As the page dialog's Umleitung stores another page, and an outside address with "Neues Fenster" and "nofollow".
				var forward = site.Project.PageManager.FactorNewPage();
				forward.FolderName = "weiter";
				// The redirect target is given as About's object ID. The menu entry for Weiter
				// links straight to About's file, and Weiter's own file in the weiter folder sends
				// the visitor on with a meta refresh using "../".
				forward.TargetUrl = about.BuildObjectIDString();
				forward = site.AddPage(forward, "Weiter", "Text");
				var outside = site.Project.PageManager.FactorNewPage();
				// The "&" in the outside address is escaped in href. Neues Fenster and nofollow
				// become target="_blank" and rel="nofollow".
				outside.TargetUrl = "http://www.example.org/?a=1&b=2";
				outside.TargetTarget = "_blank";
				outside.TargetNoFollow = true;
				site.AddPage(outside, "Extern", "Text");

				build(site);

				var home = builtPage(site, site.Home);
				Assert.Contains(@"<a href=""" + fileOf(about) + @""">About</a>", home);
				Assert.Contains(@"<a href=""" + fileOf(about) + @""">Weiter</a>", home);
				Assert.Contains(@"<a href=""http://www.example.org/?a=1&amp;b=2"" target=""_blank"" rel=""nofollow"">Extern</a>", home);
				Assert.Contains(@"<meta http-equiv=""refresh"" content=""0; url=../" + fileOf(about) + @""" />", builtPage(site, forward));
			}
		}

		[Fact]
		public void BuildWritesTheBomAndCompressesTheHtmlOnlyAsTheProjectsSettingsSay()
		{
			using (var site = new SchedulerProject())
			{
				var file = Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, fileOf(site.Home));
				build(site);
				// Off by default: no BOM, the HTML as the template has it.
				Assert.Equal((byte) '<', File.ReadAllBytes(file)[0]);
				Assert.Contains("<html>\n<head>", File.ReadAllText(file).Replace("\r", ""));

				site.Project.SettingsGeneral.WriteTextFilesWithBomIfApplicable = true;
				site.Project.SettingsGeneral.CompressHtmlFiles = true;
				// Marks every page dirty so the next build renders Home again with the new
				// settings.
				site.Project.DependencyManager.SetAllPagesDirty("Kodierungs-Einstellungen wurden geändert.");
				build(site);
				var bytes = File.ReadAllBytes(file);
				// EF BB BF is the UTF-8 byte order mark. The text after those three bytes starts
				// with the compressed HTML, which has no whitespace between tags.
				Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, bytes.Take(3));
				Assert.StartsWith(@"<!DOCTYPE html><html><head><meta charset=""utf-8"" /><title>Home</title><style>", Encoding.UTF8.GetString(bytes, 3, bytes.Length - 3));
			}
		}
	}
}
