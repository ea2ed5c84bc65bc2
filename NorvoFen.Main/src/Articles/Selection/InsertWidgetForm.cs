/*
 * Shows a dialog for choosing which widget (article style) to insert into a page area. Initialize
 * stores the page and area and asks the widget selection cache for the style names allowed there.
 * Zero names leave the lists empty, and a single name other than "*" is preselected without
 * building any list. Otherwise the root categories that hold allowed styles fill the left list,
 * and picking one fills the right widget list grouped by category. Typing search text hides the
 * categories and shows a flat filtered result instead. Load throws in the zero and single-style
 * cases, which GetHasNoArticleStylesToSelect and GetHasOnlyOneStyleToSelect report;
 * ArticleStyleToInsert then returns the preselected or clicked style.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq.Extensions;
using ZetaLongPaths.Extensions;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.AppHost.Ipc;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel;
using SolsaRel.General;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomListBox.ArrowImage;
using SolsaRel.Skinning.CustomSplit;
using SolsaRel.Specialized.NewArticle.Infos;
using SolsaRel.Specialized.TextTabs;
using SolsaRel.Specialized.WidgetSelection.Configuration;
using SolsaRel.Specialized.WidgetSelection.Frontend;
using EltaTor.WinForms.Persistance;

namespace NorvoFen.Main.Articles.Selection
	{
	public class InsertWidgetForm : DevExpressXtraFormBase
		{
		/// <summary>
		/// Lower-cased all-category name; a valid style name equal to it admits every style, like
		/// "*".
		/// </summary>
		private string _allCategoryName;
		private string _areaName;
		private string _beautifiedAreaName;
		private bool _ignoreMarked;
		/// <summary>
		/// Holds the preview images handed to the widget list; disposed when the form closes.
		/// </summary>
		private readonly MemoryStreamImageHolderCollection _imageHolders = new MemoryStreamImageHolderCollection();
		private WebPage _page;
		/// <summary>
		/// When set, ArticleStyleToInsert returns it instead of the widget list's selection.
		/// </summary>
		private ArticleSelectElementInformation _preSelected;

		// Alle darstellbaren Styles
		private string[] _validArticleStyleNames;

		private IContainer components;
		private MyArrowImageListBoxWithPaddingControl rootCategoriesListView;
		private WidgetSelectionControl styleListView;

		/// <summary>
		/// In design mode it returns before wiring the control events, so the designer never runs
		/// the handlers.
		/// </summary>
		public InsertWidgetForm()
			{
			InitializeComponent();

			if (DesignModeHelper.IsDesignMode)
				{
				return;
				}

			rootCategoriesListView.EffectiveListBox.SelectedIndexChanged += rootCategoriesListBox_SelectedIndexChanged;
			styleListView.NeedUpdateUI += styleListView_NeedUpdateUI;
			styleListView.WidgetClick += styleListView_WidgetClick;
			styleListView.FilterChanged += styleListView_FilterChanged;
			}

		private void styleListView_NeedUpdateUI(
			object sender,
			EventArgs e)
			{
			PerformUpdateUI();
			}

		/// <summary>
		/// The preselected style wins; otherwise the selected widget's tag is read, and null
		/// results when nothing is selected.
		/// </summary>
		public IOnPageInsertable ArticleStyleToInsert
			{
			get
				{
				if (_preSelected == null)
					{
					var selectedWidget = styleListView.GetSelectedWidget();
					return ((ArticleSelectElementInformation)selectedWidget?.Tag)?.ArticleStyle;
					}
				else
					{
					return _preSelected.ArticleStyle;
					}
				}
			}

		private static WidgetSelectionCacheManager widgetStyleSelectionCacheManager => MainHost.Instance.WebProject.WidgetSelectionCacheManager;

		public void Initialize(
			[NotNull] WebPage page,
			[NotNull] string areaName,
			bool ignoreMarked)
			{
			_page = page;
			_areaName = areaName;
			_ignoreMarked = ignoreMarked;
			_beautifiedAreaName = WebArticle.BeautifyAreaName(_areaName);

			InitiallyFillLists();
			}

		/// <summary>
		/// Escape closes with Cancel and reports the key as handled.
		/// </summary>
		protected override bool ProcessCmdKey(
			ref Message msg,
			Keys keyData)
			{
			if (keyData == Keys.Escape)
				{
				DialogResult = DialogResult.Cancel;
				Close();
				return true;
				}

			return base.ProcessCmdKey(ref msg, keyData);
			}

		/// <summary>
		/// While search text is present, the category list is hidden and the empty-list text names
		/// the search instead of the category.
		/// </summary>
		public override void DoUpdateUI(
			UpdateUIInformation information)
			{
			if (!DesignMode
				&& !MainHost.Instance.IsExiting
				&& UuiController.ShouldProcess(information))
				{
				base.DoUpdateUI(information);

				rootCategoriesListView.EffectiveListBox.Visible = !hasFilter;
				styleListView.EmptyText = hasFilter ? "Keine Widgets zum Suchbegriff gefunden." : "Keine Widgets in dieser Kategorie.";
				}
			}

		/// <summary>
		/// For example, ["TextStyle"] preselects that style and returns, while ["*"] or several
		/// names build the category list. In that case only root categories containing at least one
		/// allowed style are listed, and the first one is selected, which fills the widget list
		/// through the selection handler.
		/// </summary>
		protected override void InitiallyFillLists()
			{
			base.InitiallyFillLists();

			var wscm = widgetStyleSelectionCacheManager;

			_validArticleStyleNames = wscm.GetArticleStyleNamesAllowedForPageInArea(_page, _areaName, false);

			if (_validArticleStyleNames.Length == 0)
				{
				return;
				}

			if (_validArticleStyleNames.Length == 1
				&& _validArticleStyleNames[0] != "*")
				{
				_preSelected = wscm.GetStyleByName(_validArticleStyleNames[0]);
				return;
				}

			_allCategoryName = WebStyleManager.AllCategoryName.ToLowerInvariant();

			var allRootCategories = wscm.GetAllRootStyleCategories();

			var rootCategoryInfosToAdd = allRootCategories
				.Select(rootCategory => new
				{
				rootCategory,
				add = wscm.HasValidArticleStylesInRootCategory(
					rootCategory,
					_validArticleStyleNames)
				})
				.Where(t => t.add)
				.Select(t => new RootCategoryInfo(
					t.rootCategory.UIName,
					t.rootCategory))
					.ToList();

			rootCategoriesListView.EffectiveListBox
				.Items.AddRange(rootCategoryInfosToAdd
					.Select(cat => new TextTabElement
						{
						Tag = cat,
						Text = cat.GetText(),
						})
						.Cast<object>()
						.ToArray());

			if (rootCategoriesListView.EffectiveListBox.ItemCount > 0)
				{
				rootCategoriesListView.EffectiveListBox.SelectedIndex = 0;
				}

			rootCategoriesListView.EffectiveListBox.HotTrackItems = true;
			rootCategoriesListView.EffectiveListBox.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
			}

		/// <summary>
		/// With a null category the list is emptied. Categories are sorted by the OrderPosition of
		/// the matching category in the cache (0 if none), then by text ignoring case. For example,
		/// B(1,"Zeta"), A(2), C(1,"alpha") becomes C, B, A. Items keep the order in which styles
		/// were added, and each one becomes a widget.
		/// </summary>
		private void fillStylesDetailList(
			[CanBeNull] WebStyleRootCategory categoryInfo)
			{
			var categoriesToAdd = new List<BaseCategoryInfo>();

			if (categoryInfo != null)
				{
				var stylesInRootCategory = widgetStyleSelectionCacheManager
					.GetStylesForRootCategory(categoryInfo);

				stylesInRootCategory.ForEach(s => doHandleStyleToAdd(categoriesToAdd, s));
				}

			var allCategories = widgetStyleSelectionCacheManager.GetAllCategories();

			categoriesToAdd.ForEach(c =>
				{
				var info = (ArticleSelectElementInformation)c.Tag;
				var category = allCategories.FirstOrDefault(
					cat => cat.CategoryInternalName == info.CategoryInternalName);

				c.OrderPosition = category?.OrderPosition ?? 0;
				});

			categoriesToAdd.Sort((x, y) =>
				{
				var c = x.OrderPosition.CompareTo(y.OrderPosition);
				if (c != 0)
					{
					return c;
					}
				else
					{
					return x.Text.CompareNoCase(y.Text);
					}
				});

			var widgets = categoriesToAdd
				.SelectMany(
					c => c.Items,
					(info, itemInfo) => new BaseWidgetInfo
						{
						Text = itemInfo.Text,
						PreviewImageLarge = itemInfo.Image,
						Tag = itemInfo.Tag,
						})
						.ToArray();

			styleListView.ImmediatelyScrollToTop();
			styleListView.AddWidgets(widgets);
			}

		/// <summary>
		/// Searches all styles for the beautified area name, keeps the allowed ones, and drops
		/// explicit inline-editing styles when _ignoreMarked is set.
		/// </summary>
		private void doApplyFilter(
			string filterText)
			{
			var stylesByUiName = getEffectiveStylesThatAreAllowed(widgetStyleSelectionCacheManager
				.GetAllStylesBySearchTerm(
					filterText,
					_beautifiedAreaName))
				.Where(style => !(_ignoreMarked
					&& style.ArticleStyle != null
					&& style.ArticleStyle.IsExplicitInlineEditingStyle));

			var widgets = stylesByUiName
				.Select(style => new BaseWidgetInfo
					{
					Text = style.UIName,
					PreviewImageLarge = _imageHolders.Add(style.LargeImage),
					Tag = style,
					})
				.ToArray();

			styleListView.AddWidgets(widgets);
			}

		/// <summary>
		/// A style passes when some valid name is "*", the all-category name, or the style's own
		/// name, and the style is also allowed for the area.
		/// </summary>
		private ArticleSelectElementInformation[] getEffectiveStylesThatAreAllowed(
			IEnumerable<ArticleSelectElementInformation> styles)
			{
			return styles
				.Where(style => _validArticleStyleNames.Any(
					it =>
						(it == "*" || it == _allCategoryName || style.Name == it)
						&& style.IsAllowedForArea(_beautifiedAreaName)))
				.ToArray();
			}

		/// <summary>
		/// Applies the same allowance test as getEffectiveStylesThatAreAllowed and the same
		/// inline-editing exclusion as doApplyFilter. Styles are grouped by CategoryInternalName,
		/// and the first style of each category becomes that category's Tag. The Items array is
		/// copied and rebuilt for each added style.
		/// </summary>
		private void doHandleStyleToAdd(
			ICollection<BaseCategoryInfo> categoriesToAdd,
			ArticleSelectElementInformation articleSelectInformation)
			{
			var add = _validArticleStyleNames.Any(
					it =>
						(it == "*" || it == _allCategoryName || articleSelectInformation.Name == it)
						&& articleSelectInformation.IsAllowedForArea(_beautifiedAreaName));

			if (add)
				{
				if (_ignoreMarked
					&& articleSelectInformation.ArticleStyle != null
					&& articleSelectInformation.ArticleStyle.IsExplicitInlineEditingStyle)
					{
					return;
					}

				var categoryInfo = categoriesToAdd.FirstOrDefault(
					c => ((ArticleSelectElementInformation)c.Tag).CategoryInternalName == articleSelectInformation.CategoryInternalName);

				if (categoryInfo == null)
					{
					categoryInfo = new BaseCategoryInfo
						{
						Tag = articleSelectInformation,
						Text = articleSelectInformation.CategoryUIName,
						};

					categoriesToAdd.Add(categoryInfo);

					categoryInfo.Items = new BaseItemInfo[0];
					}

				var items = categoryInfo.Items.ToList();

				items.Add(new BaseItemInfo
					{
					Text = articleSelectInformation.UIName,
					Image = _imageHolders.Add(articleSelectInformation.LargeImage),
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

		/// <summary>
		/// The zoom row is the last one whose width threshold fits the working area, falling back
		/// to the first. For example, width 1550 picks (1500, 0.99, 75), giving a horizontal zoom
		/// of 75 capped at 1534 px, while width 1100 falls back to the 1200 row. The width is then
		/// forced to 900.
		/// </summary>
		private void InsertWidgetForm_Load(
			object sender,
			EventArgs e)
			{
			var mainForm = MainHost.Instance.ApplicationContext.MainForm;

			var screen = Screen.FromControl(mainForm);
			var workingAreaSize = screen.WorkingArea.Size;

			var screenList = new List<Tuple<int, float, int>>
				{
				new Tuple<int, float, int>(1200, 0.99f, 90),
					new Tuple<int, float, int>(1500, 0.99f, 75),
				new Tuple<int, float, int>(1600, 0.95f, 60),
				};

			var result = screenList
				.LastOrDefault(t => t.Item1 <= workingAreaSize.Width)
				?? screenList.First();

			var restore = new RestoreInformation
				{
				RespectWindowRatio = false,
				SuggestZoomPercentHorizontal = result.Item3,
				SuggestZoomPercentVertical = 90,
				ZoomOrientation = ZoomOrientation.Vertical,
				MaxZoomPixelHorizontal = (int)(workingAreaSize.Width * result.Item2),
				MaxZoomPixelVertical = (int)(workingAreaSize.Height * 0.95f),
				};

			this.ZoomForm(restore);

			Width = 900;

			CenterToParent();

			FillItemToControls();

			// The lists must already be filled by Initialize, because the zero and single-style
			// cases throw here.
			if (_validArticleStyleNames.Length == 0
				|| (_validArticleStyleNames.Length == 1
					&& _validArticleStyleNames[0] != "*")
				)
				{
				throw new ZpMainException("Article style dialog not available when only 0 or 1 article styles are selectable.");
				}

			styleListView.Focus();
			styleListView.Select();

			PerformUpdateUI();
			}

		private void InsertWidgetForm_FormClosing(
			object sender,
			FormClosingEventArgs e)
			{
			_imageHolders.Dispose();
			}

		/// <summary>
		/// Only valid after Initialize has run.
		/// </summary>
		public bool GetHasNoArticleStylesToSelect()
			{
			return _validArticleStyleNames.Length == 0;
			}

		/// <summary>
		/// Besides answering, this sets _preSelected when a single listed root category (or, of two
		/// entries, the second when the first has no root category) yields exactly one allowed
		/// style.
		/// </summary>
		public bool GetHasOnlyOneStyleToSelect()
			{
			if (_validArticleStyleNames.Length == 1
				&& _validArticleStyleNames[0] != "*")
				{
				return true;
				}

			if (rootCategoriesListView.EffectiveListBox.ItemCount == 1)
				{
				var item = rootCategoriesListView.EffectiveListBox.Items[0];

				var catInfo = ((TextTabElement)item).Tag as RootCategoryInfo;
				if (catInfo == null)
					{
					return false;
					}

				var stylesInRootCategory = widgetStyleSelectionCacheManager
					.GetStylesForRootCategory(catInfo.RootCategory);

				var validStyles = getEffectiveStylesThatAreAllowed(stylesInRootCategory);

				if (validStyles.Length == 1)
					{
					_preSelected = validStyles[0];
					return true;
					}
				else
					{
					return false;
					}
				}
			else if (rootCategoriesListView.EffectiveListBox.ItemCount == 2)
				{
				var item = rootCategoriesListView.EffectiveListBox.Items[0];
				var catInfo = ((TextTabElement)item).Tag as RootCategoryInfo;
				if (catInfo?.RootCategory == null)
					{
					item = rootCategoriesListView.EffectiveListBox.Items[1];
					catInfo = ((TextTabElement)item).Tag as RootCategoryInfo;
					if (catInfo == null)
						{
						return false;
						}

					var stylesInRootCategory = widgetStyleSelectionCacheManager
						.GetStylesForRootCategory(catInfo.RootCategory);

					var validStyles = getEffectiveStylesThatAreAllowed(stylesInRootCategory);

					if (validStyles.Length == 1)
						{
						_preSelected = validStyles[0];
						return true;
						}
					else
						{
						return false;
						}
					}
				else
					{
					return false;
					}
				}
			else
				{
				return false;
				}
			}

		/// <summary>
		/// No selection or a non-category item clears the widgets. The filter handler also calls
		/// this with null arguments to restore the category view.
		/// </summary>
		private void rootCategoriesListBox_SelectedIndexChanged(
			object sender,
			EventArgs e)
			{
			var index = rootCategoriesListView.EffectiveListBox.SelectedIndex;

			var item = index >= 0 ? rootCategoriesListView.EffectiveListBox.Items[index] : null;
			var catInfo = (item as TextTabElement)?.Tag as RootCategoryInfo;
			if (catInfo == null)
				{
				styleListView.AddWidgets(null);
				}
			else
				{
				var rootCategory = catInfo.RootCategory;

				fillStylesDetailList(rootCategory);
				}

			PerformUpdateUI();
			}


		/// <summary>
		/// The UI is updated first so the category list's visibility follows the filter. The search
		/// text is trimmed before use.
		/// </summary>
		private void styleListView_FilterChanged(
			object sender,
			EventArgs e)
			{
			PerformUpdateUI();

			if (hasFilter)
				{
				doApplyFilter(styleListView.SearchText.Trim());
				}
			else
				{
				rootCategoriesListBox_SelectedIndexChanged(null, null);
				}
			}

		private bool hasFilter => !string.IsNullOrWhiteSpace(styleListView.SearchText);

		/// <summary>
		/// A single click on a widget accepts it and closes the dialog with OK.
		/// </summary>
		private void styleListView_WidgetClick(
			object sender,
			EventArgs e)
			{
			highLevelHandleOK();
			}

		private void InsertWidgetForm_Shown(
			object sender,
			EventArgs e)
			{
			styleListView.SelectAndFocus();
			}

		protected override void Dispose(
			bool disposing)
			{
			if (disposing && components != null)
				{
				components.Dispose();
				}

			base.Dispose(disposing);
			}

		/// <summary>
		/// Lays out the form with the category list docked left at 227 px and the widget list
		/// filling the rest, and wires the Load, Shown and FormClosing handlers.
		/// </summary>
		private void InitializeComponent()
			{
			var resources = new ComponentResourceManager(typeof(InsertWidgetForm));
			rootCategoriesListView = new MyArrowImageListBoxWithPaddingControl();
			styleListView = new WidgetSelectionControl();
			((ISupportInitialize)rootCategoriesListView).BeginInit();
			SuspendLayout();

			rootCategoriesListView.Dock = DockStyle.Left;
			rootCategoriesListView.Location = new Point(0, 0);
			rootCategoriesListView.Name = "rootCategoriesListView";
			rootCategoriesListView.Size = new Size(227, 661);
			rootCategoriesListView.TabIndex = 1;

			styleListView.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			styleListView.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			styleListView.Appearance.Options.UseBackColor = true;
			styleListView.Appearance.Options.UseFont = true;
			styleListView.AutoScrollPositionX = 0;
			styleListView.AutoScrollPositionY = 0;
			styleListView.Dock = DockStyle.Fill;
			styleListView.Location = new Point(227, 0);
			styleListView.Name = "styleListView";
			styleListView.Size = new Size(534, 661);
			styleListView.TabIndex = 2;

			Appearance.BackColor = Color.FromArgb(247, 247, 247);
			Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(761, 661);
			Controls.Add(styleListView);
			Controls.Add(rootCategoriesListView);
			Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(570, 400);
			Name = "InsertWidgetForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Neuer Artikel";
			FormClosing += InsertWidgetForm_FormClosing;
			Load += InsertWidgetForm_Load;
			Shown += InsertWidgetForm_Shown;
			((ISupportInitialize)rootCategoriesListView).EndInit();
			ResumeLayout(false);
			}
		}
	}
