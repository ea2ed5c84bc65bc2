/*
 * Lets the user pick one area of a page template and check the page's active articles in that area
 * for export. Initialize must store the page before InitiallyFillLists runs, because both list
 * fills read it. Choosing an area rebuilds the grid. Each selection or area change calls
 * PerformUpdateUI, so the host can ask CanNext again. FillInfos then copies the checked article
 * IDs and the page ID into the export information.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using MoreLinq;

using ZetaLongPaths;

using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

using NorvoFen.LicensingV16;

using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;

using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport;

using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;


namespace NorvoFen.Main.PageContent.Articles.Grouping
{
	public partial class ExportArticleGroupWelcomeWizardContentControl
		: DevExpressXtraUserControlBase
	{
		#region Constructor

		public ExportArticleGroupWelcomeWizardContentControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Initialize

		private WebPage _page;

		/// <summary>
		/// Only stores the page. Call it before InitiallyFillLists, since fillAreasList and
		/// fillArticlesList both dereference _page.
		/// </summary>
		public void Initialize(WebPage page)
		{
			this._page = page;
		}
		#endregion


		#region CanNext

		/// <summary>
		/// The grid uses CheckBoxRowSelect, so the selected rows are the checked rows. At least one
		/// checked row allows the wizard to move on.
		/// </summary>
		public bool CanNext()
		{
			bool canNext = this.articlesGridView.SelectedRowsCount > 0;
			return canNext;
		}
		#endregion


		#region InitiallyFillLists

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			this.fillAreasList();
		}
		#endregion


		#region fillAreasList

		private void fillAreasList()
		{
			// The area list comes from the template of the stored page, not from the articles
			// themselves.
			PageTemplateInfo pageTemplateInfo = PageTemplateFileManager.GetPageTemplateInfo(this._page);

			// Manufacturer installations get check boxes on group rows, so a whole container, row
			// or column can be checked at once.
			if (LicenseManager.Instance.IsManufacturerInstallation)
			{
				this.articlesGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
			}

			// Clearing first keeps repeated calls from adding duplicate areas.
			this.areaComboBox.Properties.Items.Clear();

			PageTemplateAreaInfo[] areaInfos = pageTemplateInfo.AreaInfos;
			areaInfos.ForEach(ai => this.areaComboBox.Properties.Items.Add(new AreaInfoWrapper(ai)));

			// Selecting the first area is what fills the grid, through
			// areaComboBox_SelectedIndexChanged. If the template has no areas, the article list is
			// never filled here.
			if (this.areaComboBox.Properties.Items.Count > 0)
			{
				this.areaComboBox.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// Keeps the area info reachable from SelectedItem. ToString supplies the text the combo
		/// box shows.
		/// </summary>
		private sealed class AreaInfoWrapper
		{
			public PageTemplateAreaInfo AreaInfo { get; }

			public AreaInfoWrapper(PageTemplateAreaInfo areaInfo)
			{
				this.AreaInfo = areaInfo;
			}

			public override string ToString()
			{
				return this.AreaInfo.UserReadableName;
			}
		}
		#endregion


		#region FillInfos

		/// <summary>
		/// Selected row handles are mapped back to their rows. Handles that do not yield an
		/// ArticleWrapper, such as group rows, give null and are skipped, so only article IDs are
		/// exported.
		/// </summary>
		public void FillInfos(ArticleGroupExportInformation infos)
		{
			infos.ArticleIDs = (from i in this.articlesGridView.GetSelectedRows()
								let w = this.articlesGridView.GetRow(i) as ArticleWrapper
								where w != null
								select w.Article.ID).ToArray();

			infos.PageID = this._page.ID;
		}
		#endregion


		#region articlesGridView_SelectionChanged, areaComboBox_SelectedIndexChanged

		private void articlesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void areaComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.fillArticlesList();
			this.PerformUpdateUI(null);
		}
		#endregion


		#region fillArticlesList

		/// <summary>
		/// Reads the current project from the host on every access, so it is never cached by this
		/// control.
		/// </summary>
		private static WebProject	webProject
		{
			get { return MainHost.Instance.Project; }
		}

		/// <summary>
		/// With no area selected, the grid is emptied and no articles are loaded.
		/// </summary>
		private void fillArticlesList()
		{
			if (this.areaComboBox.SelectedItem == null)
			{
				this.articlesGridControl.DataSource = null;
				return;
			}
			
			AreaInfoWrapper aiw = (AreaInfoWrapper) this.areaComboBox.SelectedItem;

			// An article belongs to the area if either its intelligent area name or its plain area
			// name matches the area name, ignoring case. Inactive articles are left out.
			List<ArticleWrapper> articleWrappers =
				(from a in webProject.ArticleManager.GetArticles(this._page, false)
				 where (a.AreaNameIntelligent.EqualsNoCase(aiw.AreaInfo.Name)
					    || a.AreaName.EqualsNoCase(aiw.AreaInfo.Name)) && a.IsActive
				 select new ArticleWrapper(a)).ToList();

			// Orders by container position, then row position, then column position, then the
			// article's own comparison. Null articles, containers, rows or columns sort last. This
			// ordering keeps each container's rows, and each row's columns, next to each other,
			// which the running-index loop relies on.
			articleWrappers.Sort(
				(a1, a2) =>
				{
					WebArticle a = a1.Article;
					WebArticle b = a2.Article;

					if (a == null)
					{
						if (b == null)
						{
							return 0;
						}
						else
						{
							return 1;
						}
					}
					else if (b == null)
						return -1;

					int sortResult;

					if (a.ContainerID == b.ContainerID)
					{
						if (a.ParagraphID == b.ParagraphID)
						{
							if (a.ParagraphColumnID == b.ParagraphColumnID)
							{
								sortResult = a.CompareTo(b);
							}
							else
							{
								var c1 = a.ParagraphColumn;
								var c2 = b.ParagraphColumn;

								if (c1 == null)
								{
									if (c2 == null)
									{
										return 0;
									}
									else
									{
										return 1;
									}
								}
								else if (c2 == null)
									return -1;

								sortResult = c1.OrderPosition.CompareTo(c2.OrderPosition);
							}
						}
						else
						{
							var p1 = a.Paragraph;
							var p2 = b.Paragraph;

							if (p1 == null)
							{
								if (p2 == null)
								{
									return 0;
								}
								else
								{
									return 1;
								}
							}
							else if (p2 == null)
								return -1;

							sortResult = p1.OrderPosition.CompareTo(p2.OrderPosition);
						}
					}
					else
					{
						var c1 = a.Container;
						var c2 = b.Container;

						if (c1 == null)
						{
							if (c2 == null)
							{
								return 0;
							}
							else
							{
								return 1;
							}
						}
						else if (c2 == null)
							return -1;

						sortResult = c1.OrderPosition.CompareTo(c2.OrderPosition);
					}

					return sortResult;
				});

			// set running indices:
			var containersIddictionary = new List<int>();
			var paragraphsIdDictionary = new List<int>();
			int columnIndex = 0;
			ArticleWrapper previousWrapper = null;

			// Example: the sorted list (C5,P1,colA), (C5,P1,colA), (C5,P1,colB), (C5,P2), (C9,P3)
			// gets container indices 0,0,0,0,1, row indices 0,0,0,1,0 (a new container clears the
			// row list) and column indices 0,0,1,0,0. previousWrapper is never null when a row is
			// found again, because the row list only holds entries after an earlier iteration.
			foreach (var articleWrapper in articleWrappers)
			{
				// containers:
				if (containersIddictionary.Contains(articleWrapper.Article.ContainerID))
				{
					articleWrapper.ContainerRunningIndex = containersIddictionary.IndexOf(articleWrapper.Article.ContainerID);
				}
				else
				{
					containersIddictionary.Add(articleWrapper.Article.ContainerID);
					articleWrapper.ContainerRunningIndex = containersIddictionary.Count - 1;

					columnIndex = 0;
					paragraphsIdDictionary.Clear();
				}

				// paragraphs:
				if (paragraphsIdDictionary.Contains(articleWrapper.Article.ParagraphID))
				{
					articleWrapper.ParagraphRunningIndex = paragraphsIdDictionary.IndexOf(articleWrapper.Article.ParagraphID);
					// The column index grows only when the ParagraphColumnID changes within the
					// same row, so it counts distinct columns. Articles sharing one column get
					// the same index.
					if (previousWrapper.Article.ParagraphColumnID != articleWrapper.Article.ParagraphColumnID)
					{
						++columnIndex;
					}
				}
				else
				{
					paragraphsIdDictionary.Add(articleWrapper.Article.ParagraphID);
					articleWrapper.ParagraphRunningIndex = paragraphsIdDictionary.Count - 1;

					columnIndex = 0;
				}

				articleWrapper.ColumnRunningIndex = columnIndex;
				previousWrapper = articleWrapper;
			}

			// The grid groups on the Container, Paragraph and Column strings built from these
			// indices.
			this.articlesGridControl.DataSource = articleWrappers;
		}
		#endregion

		[System.Diagnostics.DebuggerDisplay(
			"ID = {Article.ID}, " +
			"cont = 'ID: {Article.Container.ID}, order: {Article.Container.OrderPosition}', " +
			"para = 'ID: {Article.Paragraph.ID}, order: {Article.Paragraph.OrderPosition}', " +
			"col = 'ID: {Article.ParagraphColumn.ID}, order: {Article.ParagraphColumn.OrderPosition}', " +
			"order = {Article.OrderPosition}, " +
			"name = {Article.Name}, " +
			"page ID = {Article.PageID}"
			)]
		private sealed class ArticleWrapper
		{
			public ArticleWrapper(WebArticle article)
			{
				this.Article = article;
			}

			public WebArticle Article { get; }

			public int ContainerRunningIndex { get; set; }

			public int ParagraphRunningIndex { get; set; }

			public int ColumnRunningIndex { get; set; }

			public bool Checked { get; set; }

			public string Container
			{
				// Indices are zero-based and shown one-based with two digits. For example, index 0
				// shows as "Container 01" and index 11 as "Container 12".
				get { return string.Format("Container {0:D2}", this.ContainerRunningIndex + 1); }
			}

			public string Paragraph
			{
				get { return string.Format("Reihe {0:D2}", this.ParagraphRunningIndex + 1); }
			}

			public string Column
			{
				get { return string.Format("Spalte {0:D2}", this.ColumnRunningIndex + 1); }
			}

			public string ArticleName
			{
				get
				{
					// A null or empty name shows as a dash. Any other name is trimmed.
					return string.IsNullOrEmpty(this.Article.Name) ? "—" : this.Article.Name.Trim();
				}
			}

			public string ArticleType
			{
				// Gives null instead of throwing when the article or its style is missing.
				get { return this.Article?.ArticleStyle?.UINameIntelligent; }
			}
		}
	}
}
