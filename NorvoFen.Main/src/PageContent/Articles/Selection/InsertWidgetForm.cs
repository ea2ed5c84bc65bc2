/*
 * Shows a dialog for picking an article style (widget) to insert into a named area of a page. The
 * constructor wires the list events. The caller then calls Initialize, which asks the cache
 * manager for the allowed style names and then either preselects a single style or fills the root
 * category tabs. Selecting a tab fills the widget list with that category's allowed styles,
 * grouped and ordered. Typing search text switches to a flat filtered list. Clicking a widget
 * closes the dialog with OK, and ArticleStyleToInsert then yields the preselected or clicked
 * style.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using EltaTor.WinForms.Persistance;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Specialized.NewArticle.Infos;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Frontend;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.Selection
{
	public partial class InsertWidgetForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Holds the image holders that Add creates for each listed widget image; they are disposed
		/// together in FormClosing, so they remain usable while the lists are shown.
		/// </summary>
		private readonly MemoryStreamBitmapImageHolderCollection _imageHolders = new MemoryStreamBitmapImageHolderCollection();

		public InsertWidgetForm()
		{
			InitializeComponent();
			
			// Handlers are attached only at run time, so the designer never runs code that reaches
			// MainHost.
			if (!DesignModeHelper.IsDesignMode)
			{
				rootCategoriesListView.EffectiveListBox.SelectedIndexChanged += rootCategoriesListBox_SelectedIndexChanged;
				this.styleListView.NeedUpdateUI += this.styleListView_NeedUpdateUI;
				styleListView.WidgetClick += styleListView_WidgetClick;
				styleListView.FilterChanged += styleListView_FilterChanged;
			}
		}

		private void styleListView_NeedUpdateUI(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}


		/// <summary>
		/// Prefers _preSelected, which InitiallyFillLists or GetHasOnlyOneStyleToSelect set for the
		/// single-style case; otherwise reads the selected widget's Tag, giving null when nothing
		/// is selected.
		/// </summary>
		public IOnPageInsertable ArticleStyleToInsert
		{
			get
			{
				if (_preSelected == null)
				{
					var Widget = styleListView.GetSelectedWidget();
					var info = (ArticleSelectElementInformation)Widget?.Tag;
					return info?.ArticleStyle;
				}
				else
				{
					return _preSelected.ArticleStyle; // preselect
				}

			}
		}

		private static WidgetSelectionCacheManager widgetStyleSelectionCacheManager => MainHost.Instance.Project.WidgetSelectionCacheManager;

		/// <summary>
		/// Must run before Load, because Load reads _validArticleStyleNames, which is set here
		/// through InitiallyFillLists.
		/// </summary>
		public void Initialize(WebPage page, string areaName, bool ignoreMarked)
		{
			_page = page;
			_areaName = areaName;
			_ignoreMarked = ignoreMarked;

			// The beautified name feeds the area checks and the search; the raw name goes to the
			// cache manager.
			_beautifiedAreaName = WebArticle.BeautifyAreaName(_areaName);

			InitiallyFillLists();
		}


		/// <summary>
		/// Lowercased name of the all-styles category, matched against the allowed names in
		/// isListed; it stays null on the early-return paths.
		/// </summary>
		private string _allCategoryName;

		private string _areaName;

		private string _beautifiedAreaName;

		private bool _ignoreMarked;

		private WebPage _page;

		private ArticleSelectElementInformation _preSelected;

		/// <summary>
		/// An entry of "*" or the all-category name lets every style pass isListed; other entries
		/// must equal a style's Name.
		/// </summary>
		private string[] _validArticleStyleNames;
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Escape closes the dialog as Cancel, and returning true stops further key handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();

				return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}


		/// <summary>
		/// Skipped while the application exits or when UuiController rejects the request; while
		/// search text is present, the category tabs are hidden and the empty-list text changes.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				if (MainHost.Instance.IsExiting)
				{
					return;
				}
				if (!UuiController.ShouldProcess(information))
				{
					return;
				}

				base.DoUpdateUI(information);

				this.rootCategoriesListView.EffectiveListBox.Visible = !hasFilter;

				styleListView.EmptyText = hasFilter
					? "Keine Widgets zum Suchbegriff gefunden."
					: "Keine Widgets in dieser Kategorie.";
			}
		}


		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			var cacheManager = widgetStyleSelectionCacheManager;
			_validArticleStyleNames = cacheManager.GetArticleStyleNamesAllowedForPageInArea(_page, _areaName, false); // get all styles ('*') or names like 'articlestyle1'

			// Examples: [] returns with no tabs; ["articlestyle1"] preselects that style and
			// returns; ["*"] or two or more names go on to build the category tabs.
			switch (_validArticleStyleNames.Length)
			{
				case 0:
					return;
				case 1:
					if (_validArticleStyleNames[0] != "*")
					{
						_preSelected = cacheManager.GetStyleByName(_validArticleStyleNames[0]); // get *first* style like 'articlestyle1'
						return;
					}
					break;
			}

			_allCategoryName = WebStyleManager.AllCategoryName.ToLowerInvariant();

			var rootStyleCategories = cacheManager.GetAllRootStyleCategories();
			// Only root categories that contain at least one valid style get a tab, and each is
			// wrapped with its UI name.
			var categoriesList = rootStyleCategories
				.Select(rootCategory => new { rootCategory, add = cacheManager.HasValidArticleStylesInRootCategory(rootCategory, _validArticleStyleNames) })
				.Where(t => t.add)
				.Select(t => new RootCategoryInfo(t.rootCategory.UIName, t.rootCategory))
				.ToList();

			this.rootCategoriesListView.EffectiveListBox.Items.AddRange(categoriesList.Select(cat => new TextTabElement { Tag = cat, Text = cat.GetText() }).Cast<object>().ToArray());

			if (this.rootCategoriesListView.EffectiveListBox.ItemCount > 0)
			{
				// Setting index 0 raises SelectedIndexChanged, wired in the constructor, which
				// fills the widget list for the first tab.
				this.rootCategoriesListView.EffectiveListBox.SelectedIndex = 0;
			}
		}


		/// <summary>
		/// Builds one group per CategoryInternalName from the root category's listed styles, orders
		/// the groups and flattens them into widgets; a null category gives an empty list.
		/// </summary>
		private void fillStylesDetailList(WebStyleRootCategory categoryInfo)
		{
			var categoriesToAdd = new List<BaseCategoryInfo>();

			if (categoryInfo != null)
			{
				var categoryStyles = widgetStyleSelectionCacheManager.GetStylesForRootCategory(categoryInfo);

				categoryStyles.ForEach(s => this.doHandleStyleToAdd(categoriesToAdd, s));
			}

			var allCategoryStyles = widgetStyleSelectionCacheManager.GetAllCategories();

			categoriesToAdd

				.ForEach(c =>
				{
					var info = (ArticleSelectElementInformation)c.Tag;

					// A group whose internal name is not among all categories sorts as position 0.
					var x = allCategoryStyles.FirstOrDefault(cat => cat.CategoryInternalName == info.CategoryInternalName);

					c.OrderPosition = x?.OrderPosition ?? 0;
				});



			// Orders by OrderPosition and breaks ties with CompareNoCase on the group text; for
			// example, positions 2, 0, 2 become 0, 2, 2.
			categoriesToAdd.Sort((x, y) =>
			{
				var compare = x.OrderPosition.CompareTo(y.OrderPosition);

				return compare == 0
					? x.Text.CompareNoCase(y.Text)
					: compare;
			});




			// Group headers do not become widgets; the items keep the order in which
			// doHandleStyleToAdd appended them within each group, even though each carries its own
			// OrderPosition.
			var items = categoriesToAdd.SelectMany(c => c.Items, (c, itemInfo) => new BaseWidgetInfo { Text = itemInfo.Text, BitmapImage = itemInfo.BitmapImage, SvgImage = itemInfo.SvgImage, Tag = itemInfo.Tag }).ToArray();


			// Resets the scroll first so that a newly chosen category starts at its top.
			styleListView.ImmediatelyScrollToTop();
			styleListView.AddWidgets(items);
		}


		/// <summary>
		/// The search results are neither grouped nor checked for quantity, only filtered by
		/// isListed.
		/// </summary>
		private void doApplyFilter(string filterText)
		{
			var styles = widgetStyleSelectionCacheManager.GetAllStylesBySearchTerm(filterText, _beautifiedAreaName).Where(isListed);

			var items = styles.Select(style => new BaseWidgetInfo
			{
				Text = style.UIName,
				BitmapImage = this._imageHolders.Add(style.BitmapImage),
				SvgImage = style.SvgImage?.Bytes,
				Tag = style,
			}).ToArray();

			styleListView.AddWidgets(items);
		}


		/// <summary>
		///     <para>IsStyleQuantityAllowedForArea</para>
		///     <para>IsStyleAllowedForArea ...</para>
		/// </summary>
		private ArticleSelectElementInformation[] getEffectiveStylesThatAreAllowed(IEnumerable<ArticleSelectElementInformation> styles)
		{
			// Stricter than isListed, because the style must also still be allowed on this page by
			// quantity; it is used only by GetHasOnlyOneStyleToSelect.
			return styles
				.Where(style => isListed(style) && ArticleStyleInsertHelper.IsStyleQuantityAllowedForArea(style.ArticleStyle, this._beautifiedAreaName, this._page))
				.ToArray();
		}


		private bool isListed(ArticleSelectElementInformation style)
		{
			// Example: with names ["articlestyle1"], a style of that Name that is allowed in the
			// area passes, unless _ignoreMarked is set and its ArticleStyle is explicitly an
			// inline-editing style; a null ArticleStyle passes that second check.
			return this._validArticleStyleNames.Any(it => (it == "*" || it == this._allCategoryName || style.Name == it) && style.IsAllowedForArea(this._beautifiedAreaName)) && (!this._ignoreMarked || style.ArticleStyle?.IsExplicitInlineEditingStyle != true);
		}


		private void doHandleStyleToAdd(ICollection<BaseCategoryInfo> categoriesToAdd, ArticleSelectElementInformation articleSelectInformation)
		{
			if (isListed(articleSelectInformation))
			{
				// The first style seen for an internal name creates the group, and its
				// CategoryUIName becomes the group text.
				var categoryInfo = categoriesToAdd.FirstOrDefault(c => ((ArticleSelectElementInformation)c.Tag).CategoryInternalName == articleSelectInformation.CategoryInternalName);

				if (categoryInfo == null)
				{
					categoryInfo = new BaseCategoryInfo { Tag = articleSelectInformation, Text = articleSelectInformation.CategoryUIName };

					categoriesToAdd.Add(categoryInfo);
					categoryInfo.Items = new BaseItemInfo[0];
				}

				// Items is an array, so it is copied to a list, extended and stored back for each
				// added style.
				var items = categoryInfo.Items.ToList();

				items.Add(new BaseItemInfo
				{
					Text = articleSelectInformation.UIName,
					BitmapImage = this._imageHolders.Add(articleSelectInformation.BitmapImage),
					SvgImage = articleSelectInformation.SvgImage?.Bytes,
					Tag = articleSelectInformation,
					OrderPosition = articleSelectInformation.OrderPosition
				});

				categoryInfo.Items = items.ToArray();
			}
		}


		private void highLevelHandleOK()
		{
			DialogResult = DialogResult.OK;
			Close();
		}


		private void InsertWidgetForm_Load(object sender, EventArgs e)
		{
			// Sizes the dialog against the working area of the screen that shows the main form.
			var mf = MainHost.Instance.ApplicationContext.MainForm;
			var screen = Screen.FromControl(mf);

			var size = screen.WorkingArea.Size;


			var candidates = new List<Tuple<int, float, int>>
			{
				Tuple.Create(1200, (float)0.99, 90)
				, Tuple.Create(1500, (float)0.99, 75)
				, Tuple.Create(1600, (float)0.95, 60)
			};

			// Takes the last candidate whose minimum width fits; a 1550-pixel-wide area picks
			// (1500, 0.99, 75), and anything under 1200 falls back to the first candidate.
			var (minScreenWidth,maxWidthFactor, zoomForSuggestPercent) = candidates.LastOrDefault(t => t.Item1 <= size.Width) ?? candidates.First();

			var ri = new RestoreInformation
			{
				RespectWindowRatio = false,
				SuggestZoomPercentHorizontal = zoomForSuggestPercent,
				SuggestZoomPercentVertical = 90,
				ZoomOrientation = ZoomOrientation.Ratio,
				MaxZoomPixelHorizontal = (int)(size.Width * maxWidthFactor),
				MaxZoomPixelVertical = (int)(size.Height * (float)0.95)
			};

			WinFormsPersistanceHelper.ZoomForm(this, ri);

			// The width is fixed to 900 after zooming, and the form is then re-centered.
			Width = 900;
			CenterToParent();


			FillItemToControls();

			// Load throws for zero names or a single named style, so callers must check
			// GetHasNoArticleStylesToSelect and GetHasOnlyOneStyleToSelect before showing the
			// dialog.
			if (_validArticleStyleNames.Length == 0 || _validArticleStyleNames.Length == 1 && _validArticleStyleNames[0] != "*")
			{
				throw new ZpMainException("Article style dialog not available when only 0 or 1 article styles are selectable.");
			}
			
			styleListView.Focus();
			styleListView.Select();
			PerformUpdateUI();
		}


		private void InsertWidgetForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			_imageHolders.Dispose();
		}


		public bool GetHasNoArticleStylesToSelect()
		{
			return _validArticleStyleNames.Length == 0;
		}

		/// <summary>
		/// Besides answering, this may set _preSelected when exactly one allowed style can be
		/// reached through the tabs.
		/// </summary>
		public bool GetHasOnlyOneStyleToSelect()
		{
			if (_validArticleStyleNames.Length == 1 && _validArticleStyleNames[0] != "*")
			{
				// Name eines einzelnen Stils 'articlestyle1'

				return true;
			}

			// One tab means its styles are checked; two tabs are checked only when the first has
			// no RootCategoryInfo or RootCategory, in which case the second is used; any other
			// count gives false.
			switch (this.rootCategoriesListView.EffectiveListBox.ItemCount)
			{
				case 1:
					{
						var earthShatteringTab = (TextTabElement)rootCategoriesListView.EffectiveListBox.Items[0];
						var rootCategoryInfo = earthShatteringTab.Tag as RootCategoryInfo;

						if (rootCategoryInfo == null)
						{
							return false;
						}

						var categoryStyles = widgetStyleSelectionCacheManager.GetStylesForRootCategory(rootCategoryInfo.RootCategory);

						var effectiveStyles = getEffectiveStylesThatAreAllowed(categoryStyles);

						if (effectiveStyles.Length == 1)
						{
							this._preSelected = effectiveStyles[0];

							return true;
						}

						return false;
					}
				case 2:
					{
						var earthShatteringTab = (TextTabElement)rootCategoriesListView.EffectiveListBox.Items[0];
						var rootCategoryInfo = earthShatteringTab.Tag as RootCategoryInfo;
						if (rootCategoryInfo?.RootCategory == null)
						{
							earthShatteringTab = (TextTabElement)rootCategoriesListView.EffectiveListBox.Items[1];
							rootCategoryInfo = earthShatteringTab.Tag as RootCategoryInfo;
							if (rootCategoryInfo == null)
							{
								return false;
							}

							var categoryStyles = widgetStyleSelectionCacheManager.GetStylesForRootCategory(rootCategoryInfo.RootCategory);

							var effectiveStyles = getEffectiveStylesThatAreAllowed(categoryStyles);

							if (effectiveStyles.Length == 1)
							{
								this._preSelected = effectiveStyles[0];

								return true;
							}

							return false;
						}

						return false;
					}
			}

			return false;
		}


		private void rootCategoriesListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With no tab selected (index -1) the widget list is emptied; the handler also runs
			// with null arguments after the search text is cleared and reads only the list box
			// state.
			var selectedIndex = rootCategoriesListView.EffectiveListBox.SelectedIndex;
			// With no tab selected (index -1) the widget list is emptied. It is also called with
			// null arguments to restore the category view after the search text is cleared.
			var rootCategoryInfo = selectedIndex < 0 ? null : ((TextTabElement)rootCategoriesListView.EffectiveListBox.Items[selectedIndex]).Tag as RootCategoryInfo;

			if (rootCategoryInfo == null)
			{
				styleListView.AddWidgets(null);
			}
			else
			{
				var categoryInfo = rootCategoryInfo.RootCategory;

				fillStylesDetailList(categoryInfo);
			}

			PerformUpdateUI();
		}


		private void styleListView_FilterChanged(object sender, EventArgs e)
		{
			// The UI update runs first, so the category tabs hide or reappear before the list is
			// refilled.
			PerformUpdateUI();

			if (this.hasFilter)
			{
				this.doApplyFilter(this.styleListView.SearchText.Trim());
			}
			else
			{
				// Restores the grouped view of the tab that is still selected.
				rootCategoriesListBox_SelectedIndexChanged(null, null);
			}
		}


		private bool hasFilter => !string.IsNullOrWhiteSpace(this.styleListView.SearchText);


		private void styleListView_WidgetClick(object sender, EventArgs e)
		{
			highLevelHandleOK();
		}


		private void InsertWidgetForm_Shown(object sender, EventArgs e)
		{
			// Focus is set again once the form is visible; the Focus call in Load happens before
			// the form is shown.
			this.styleListView.SelectAndFocus();
		}
	}
}
