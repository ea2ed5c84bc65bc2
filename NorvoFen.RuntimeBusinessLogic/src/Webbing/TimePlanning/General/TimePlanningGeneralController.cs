/*
 * Collects the project's time-planned elements into one list sorted by the end of their time. The
 * list covers articles and pages that have an ActiveBegin or an ActiveEnd, found by querying their
 * IDs and loading them through their managers, plus all reminders. scheduled derives a state from
 * a time window and one captured now, so every item is judged at the same instant. An open start
 * or end is held as DateTime.MinValue or DateTime.MaxValue, which the view model shows as empty.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.General
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.Reminders;

	/// <summary>Everything of a project that is planned in time: the scheduled pages and articles and the reminders.</summary>
	public sealed class TimePlanningGeneralController
	{
		private readonly WebProject _project;

		public TimePlanningGeneralController(WebProject project)
		{
			_project = project ?? throw new ArgumentNullException(nameof(project));
		}

		public IEnumerable<TimePlanningGeneralItemViewModel> GetAll()
		{
			var now = DateTime.Now;
			var result = new List<TimePlanningGeneralItemViewModel>();

			var table = _project.Querier.ExecuteTable(
				@"SELECT [ID] FROM [PageItem] WHERE [ActiveBegin] IS NOT NULL OR [ActiveEnd] IS NOT NULL",
				new Dictionary<string, object>());
			var ids = table.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0]));
			foreach (var article in _project.ArticleManager.GetArticlesByIDs(ids))
			{
				result.Add(fromArticle(article, now));
			}

			var pages = _project.Querier.ExecuteTable(
				@"SELECT [ID] FROM [Page] WHERE [ActiveBegin] IS NOT NULL OR [ActiveEnd] IS NOT NULL",
				new Dictionary<string, object>());
			foreach (var page in _project.PageManager.GetPagesWithIDs(pages.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray()))
			{
				// A page's empty ActiveEnd (MinValue) becomes MaxValue, so the page counts as
				// open-ended rather than expired.
				result.Add(scheduled(page.ID, TimePlanningGeneralItemType.Page, page.Name, page.ActiveBegin, page.ActiveEnd == DateTime.MinValue ? DateTime.MaxValue : page.ActiveEnd, now));
			}

			foreach (var reminder in new TimePlanningReminderController(_project).GetAllReminders())
			{
				result.Add(new TimePlanningGeneralItemViewModel
				{
					ID = reminder.Id,
					Type = TimePlanningGeneralItemType.Reminder,
					Title = reminder.Title,
					ValidFrom = reminder.CreatedAt == default(DateTime) ? DateTime.MinValue : reminder.CreatedAt,
					ValidTo = reminder.Due,
					State = reminder.Due <= now ? TimePlanningGeneralStateType.Due : TimePlanningGeneralStateType.Pending
				});
			}

			// Sorted by ValidTo, so open-ended items (MaxValue) come last.
			return result.OrderBy(i => i.ValidTo);
		}

		private static TimePlanningGeneralItemViewModel fromArticle(WebArticle article, DateTime now)
		{
			return scheduled(article.ID, TimePlanningGeneralItemType.Article, article.Name, article.ActiveBegin ?? DateTime.MinValue, article.ActiveEnd ?? DateTime.MaxValue, now);
		}

		/// <summary>
		/// Pending before from, Expired after to, and Active in between, both ends included.
		/// Example: from 1 May and to 10 May, with now on 12 May, gives Expired.
		/// </summary>
		private static TimePlanningGeneralItemViewModel scheduled(int id, TimePlanningGeneralItemType type, string title, DateTime from, DateTime to, DateTime now)
		{
			return new TimePlanningGeneralItemViewModel
			{
				ID = id,
				Type = type,
				Title = title,
				ValidFrom = from,
				ValidTo = to,
				State = now < from ? TimePlanningGeneralStateType.Pending : now > to ? TimePlanningGeneralStateType.Expired : TimePlanningGeneralStateType.Active
			};
		}
	}
}
