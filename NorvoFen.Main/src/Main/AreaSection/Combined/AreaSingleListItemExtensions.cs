/*
 * Groups selected list items into four arrays by entity kind (containers, paragraphs, columns and
 * articles) and answers questions about such a grouping. TypedSelection builds the grouping and
 * can either add every descendant or drop items whose ancestor is already selected. The Is… checks
 * then read only the built arrays. The As… casts return null when the item is null or wraps
 * another kind of entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using static MoreLinq.Extensions.ForEachExtension;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Combined
{
	internal static class AreaSingleListItemExtensions
	{
		/// <summary>
		/// Returns null for a null item or for a non-article. For a non-null item, its Entity
		/// wrapper must itself be non-null.
		/// </summary>
		[CanBeNull]
		public static WebArticle AsArticle([CanBeNull]this AreaSingleListItem item)
			=> item?.Entity.Entity as WebArticle;
		[CanBeNull]
		public static WebParagraphColumn AsColumn([CanBeNull]this AreaSingleListItem item)
			=> item?.Entity.Entity as WebParagraphColumn;
		[CanBeNull]
		public static WebParagraph AsParagraph([CanBeNull]this AreaSingleListItem item)
			=> item?.Entity.Entity as WebParagraph;
		[CanBeNull]
		public static WebContainer AsContainer([CanBeNull]this AreaSingleListItem item)
			=> item?.Entity.Entity as WebContainer;

		public static bool IsEmpty([NotNull]this TypedSelection sel)
			=> !sel.Container.Any() && !sel.Paragraphs.Any() && !sel.Columns.Any() && !sel.Articles.Any();

		public static bool IsOfOneTypeOnly([NotNull]this TypedSelection sel)
		{
			int countOfTypes = 0;

			if (sel.Container.Any()) countOfTypes++;
			if (sel.Paragraphs.Any()) countOfTypes++;
			if (sel.Columns.Any()) countOfTypes++;
			if (sel.Articles.Any()) countOfTypes++;

			// An empty selection also counts as one type only, since zero kinds is at most one.
			return countOfTypes <= 1;
		}

		/// <summary>No selected element is a symlink, nor stands inside one.</summary>
		public static bool IsNoSymlinkAtAll([NotNull]this TypedSelection sel)
			=> !sel.Container.Any(e => e.IsSymlink) && !sel.Paragraphs.Any(e => e.IsSymlink || e.IsImplicitSymlink())
			   && !sel.Columns.Any(e => e.IsSymlink || e.IsImplicitSymlink()) && !sel.Articles.Any(e => e.IsSymlink || e.IsImplicitSymlink());

		/// <summary>No selected element stands inside a symlink (a symlink itself may be selected).</summary>
		public static bool IsNoSymlinkChildAtAll([NotNull]this TypedSelection sel)
			=> !sel.Paragraphs.Any(e => e.IsImplicitSymlink()) && !sel.Columns.Any(e => e.IsImplicitSymlink())
			   && !sel.Articles.Any(e => e.IsImplicitSymlink());

		[NotNull]
		public static TypedSelection TypedSelection([NotNull]this IEnumerable<AreaSingleListItem> items, TypedSelectionMode modus = TypedSelectionMode.Normal)
		{
			// The items are materialized once, so the four passes below don't enumerate the source
			// four times.
			var itemsList = items.ToList();

			// Hash sets drop duplicate entities and serve the Contains lookups in the removal
			// mode.
			var container = itemsList.Select(i => i.Entity.Entity).OfType<WebContainer>().ToHashSet();
			var paragraphs = itemsList.Select(i => i.Entity.Entity).OfType<WebParagraph>().ToHashSet();
			var columns = itemsList.Select(i => i.Entity.Entity).OfType<WebParagraphColumn>().ToHashSet();
			var articles = itemsList.Select(i => i.Entity.Entity).OfType<WebArticle>().ToHashSet();

			// UnwindAll adds descendants top-down. Container paragraphs join the paragraph set
			// first, so the next pass expands them into columns as well. Those columns then add
			// their articles for ArticleActiveMode.All.
			if (modus == TypedSelectionMode.UnwindAll)
			{
				container.ForEach(e => paragraphs.UnionWith(e.Paragraphs));
				paragraphs.ForEach(e => columns.UnionWith(e.Columns));
				columns.ForEach(e => articles.UnionWith(e.GetArticles(ArticleActiveMode.All)));
			}
			else if (modus == TypedSelectionMode.RemoveExplicitChildren)
			{
				// An article is dropped when its column, its paragraph or that paragraph's
				// container is selected. For example, selecting container C together with an
				// article inside C leaves only C.
				articles.RemoveWhere(e => columns.Contains(e.ParagraphColumn) || paragraphs.Contains(e.Paragraph) || container.Contains(e.Paragraph.Container));
				columns.RemoveWhere(e => paragraphs.Contains(e.Paragraph) || container.Contains(e.Paragraph.Container));
				// Paragraphs are removed last, and only for a selected container. Columns and
				// articles were already checked against the paragraph set.
				paragraphs.RemoveWhere(e => container.Contains(e.Container));
			}

			var ret = new TypedSelection
			{
				Container = container.ToArray(),
				Paragraphs = paragraphs.ToArray(),
				Columns = columns.ToArray(),
				Articles = articles.ToArray(),
			};

			return ret;
		}
	}
}
