namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Text.RegularExpressions;
	using EltaTor.Data.Caching;

	/// <summary>
	/// The keywords of a page, worked out from its content: the words that its active articles' text
	/// (<see cref="PageContent.Articles.Core.WebArticle.GetReadableText"/>, without HTML) uses most, kept in
	/// [Page].[Keywords].
	/// </summary>
	public static class WebPageKeywordsHelper
	{
		/// <summary>How many words a page keeps as its keywords.</summary>
		private const int MaxKeywords = 10;

		private const int MinWordLength = 4;

		private static readonly Regex Tags = new Regex(@"<[^>]*>", RegexOptions.Compiled);
		private static readonly Regex Words = new Regex(@"[\p{L}\p{N}]+", RegexOptions.Compiled);

		/// <summary>Words that say nothing about a page's topic (German and English).</summary>
		private static readonly HashSet<string> StopWords = new HashSet<string>(
			(@"aber alle allem allen aller alles also andere anderen auch beim bereits bitte dann damit dass dein deine denn " +
			 @"diese diesem diesen dieser dieses doch dort durch eine einem einen einer eines etwas euch habe haben hatte " +
			 @"hier ihre ihrem ihren ihrer immer jede jeder jedes jetzt kann kein keine können mehr mein meine mich muss " +
			 @"nach nicht noch oder ohne schon sehr sein seine sich sind soll sowie über unter unser unsere viel wann " +
			 @"warum weil wenn werden wird wieder wurde zwischen " +
			 @"about also been from have into more only other some such than that their them then there these they " +
			 @"this very were what when which will with would your").Split(' '),
			StringComparer.OrdinalIgnoreCase);

		/// <summary>Works the page's keywords out from its content and stores them with the page.</summary>
		public static void UpdateKeywords(WebPage page)
		{
			var text = string.Join(@" ", page.PageManager.GetArticles(page, PageActiveMode.ActiveOnly).Select(a => a.GetReadableText()));

			page.WebProject.Querier.ExecuteNonQuery(
				@"UPDATE [Page] SET [Keywords]=@Keywords WHERE [ID]=@ID",
				new DataCacheInformation(@"Page"),
				new Dictionary<string, object> { { @"@Keywords", string.Join(@", ", getKeywords(text)) }, { @"@ID", page.ID } });
		}

		/// <summary>The words of a text (HTML allowed) that it uses most, most used first (first used first among equals), in lower case.</summary>
		private static IEnumerable<string> getKeywords(string text)
		{
			var plain = WebUtility.HtmlDecode(Tags.Replace(text ?? string.Empty, @" "));

			return Words.Matches(plain).Cast<Match>()
				.Select(m => m.Value.ToLowerInvariant())
				.Where(w => w.Length >= MinWordLength && w.All(char.IsLetter) && !StopWords.Contains(w))
				.Select((w, i) => new { Word = w, Position = i })
				.GroupBy(x => x.Word)
				.OrderByDescending(g => g.Count())
				.ThenBy(g => g.First().Position)
				.Take(MaxKeywords)
				.Select(g => g.Key);
		}
	}
}
