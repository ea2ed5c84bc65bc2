using DevExpress.XtraBars.Ribbon.Gallery;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using SolsaRel.Specialized.NewArticle.Infos;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.StylesCaching;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.AppHost;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Specialized.TextTabs;

namespace NorvoFen.Main.PageItems.Selection
{
	public partial class SelectPageItemToInsertForm : DevExpressXtraFormBase
	{
    private readonly PageItemSelectHistoryController _historyController = new PageItemSelectHistoryController(false, "pageItemSelectForm");

    private readonly MemoryStreamImageHolderCollection _imageHolders = new MemoryStreamImageHolderCollection();
    private string _allCategoryName;
    private string _areaName;
    private string _beautifiedAreaName;
    private bool _ignoreMarked;
    private WebPage _page;
    private PageItemSelectElementInformation _preSelected;
    private string[] _validArticleStyleNames;
    public SelectPageItemToInsertForm()
    {
      InitializeComponent();
    }

    public PageItemSelectElementType ElementToInsertType
    {
      get
      {
        if (ArticleStyleToInsert != null)
          return PageItemSelectElementType.Article;

        if (DatabaseStyleToInsert != null)
          return PageItemSelectElementType.DatabaseControl;

        if (FormToInsert != null)
          return PageItemSelectElementType.Form;

        return PageItemSelectElementType.None;
      }
    }

    public WebArticleStyle ArticleStyleToInsert
    {
      get
      {
        if (_preSelected == null)
        {
          if (styleListView.Gallery.GetCheckedItems().Count > 0)
          {
            return ((PageItemSelectElementInformation)styleListView.GetSelectedItem().Tag).ArticleStyle;
          }
          return null;
        }

        return _preSelected.ArticleStyle;
      }
    }

    public WebDatabaseStyle DatabaseStyleToInsert
    {
      get
      {
        if (_preSelected == null)
        {
          if (styleListView.Gallery.GetCheckedItems().Count > 0)
          {
            return ((PageItemSelectElementInformation) styleListView.GetSelectedItem().Tag).DatabaseStyle;
          }
          return null;
        }

        return _preSelected.DatabaseStyle;
      }
    }

    public WebFormAsset FormToInsert
    {
      get
      {
        if (_preSelected == null)
        {
          if (styleListView.Gallery.GetCheckedItems().Count > 0)
          {
            return ((PageItemSelectElementInformation) styleListView.GetSelectedItem().Tag).Form;
          }
          return null;
        }

        return _preSelected.Form;
      }
    }

    private static PageItemSelectionCacheManager selectionCacheManager
    {
      get { return MainHost.Current.WebProject.PageItemSelectionCacheManager; }
    }

    public void Initialize(WebPage page, string areaName, bool ignoreMarked)
    {
      _page = page;
      _areaName = areaName;
      _ignoreMarked = ignoreMarked;

      // Beautify area name
      _beautifiedAreaName = WebPageItem.BeautifyAreaName(_areaName);

      InitiallyFillLists();
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (DesignMode || MainHost.Current.IsExiting) return;
      if (!UuiController.ShouldProcess(information)) return;

      base.DoUpdateUI(information);

      // Button OK
      buttonOK.Enabled = styleListView.Gallery.GetCheckedItems().Count > 0;
    }

    protected override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      _validArticleStyleNames = selectionCacheManager.GetArticleStyleNamesAllowedForPageInArea(_page, _areaName, true);
      if (_validArticleStyleNames.Length <= 0) return;

      // only one style?
      if (_validArticleStyleNames.Length == 1)
      {
        _preSelected = selectionCacheManager.GetStyleByName(_validArticleStyleNames[0], true);
        return;
      }

      _allCategoryName = WebStyleManager.AllCategoryName.ToLowerInvariant();

      // Root categories
      WebStyleRootCategory[] allRootStyles = selectionCacheManager.GetAllRootStyleCategories();

      List<RootCategoryInfo> articleRootCategories = new List<RootCategoryInfo>();

      foreach (WebStyleRootCategory rootCategory in allRootStyles)
      {
        bool hasValidArticles = selectionCacheManager.HasValidArticleStylesInRootCategory(rootCategory, _validArticleStyleNames, true);
        if (hasValidArticles)
        {
          articleRootCategories.Add(new RootCategoryInfo(rootCategory.UIName, rootCategory));
        }
      }

      rootCategoriesListView.Initialize(articleRootCategories.Select(cat => new TextTabElement() { Tag = cat, Text = cat.GetText() }).ToArray(), 0);
    }

    private void handleOK()
    {
      // Save selection
      if (styleListView.Gallery.GetCheckedItems().Count > 0)
      {
        var selectElem = (PageItemSelectElementInformation)styleListView.GetSelectedItem().Tag;

        // Craft serialized form
        string serializedItems = selectionCacheManager.SerializeToString(selectElem);

        // Add to history
        _historyController.AddNewHistoryItem(serializedItems);
        _historyController.Save();
      }
    }

    private void fillStylesDetailList(WebStyleRootCategory categoryInfo)
    {
      var newList = new List<BaseCategoryInfo>();

      // Non-clipart styles for the current category
      if (categoryInfo != null)
      {
        PageItemSelectElementInformation[] styles = selectionCacheManager.GetStylesForRootCategory(categoryInfo, true);
        if (styles.Length > 0)
        {
          foreach (var style in styles)
          {
            doHandleStyleToAdd(newList, style);
          }
        }
      }

      // Get sorting order for already present categories
      List<PageItemSelectCategoryInformation> allCategories = selectionCacheManager.GetAllCategories(PageItemSelectCategoryType.ArticleStyle|PageItemSelectCategoryType.DatabaseControl|PageItemSelectCategoryType.Form).ToList();

      newList.ForEach(c =>
                        {
                          var info = (PageItemSelectElementInformation)c.Tag;
                          var catInfo = allCategories.FirstOrDefault(cat => cat.CategoryInternalName == info.CategoryInternalName);
                          c.OrderPosition = (catInfo == null) ? 0 : catInfo.CompareItem;
                        }
        );

      // Add to list view
      styleListView.AddArticles(newList.ToArray());
    }

    private PageItemSelectElementInformation[] getEffectiveStylesThatAreAllowed(IEnumerable<PageItemSelectElementInformation> styles)
    {
      return styles.Where(style => _validArticleStyleNames.Any(it => (it == _allCategoryName || style.Name == it) && style.IsAllowedForArea(_beautifiedAreaName))).ToArray();
    }

    /// <summary>
    /// Handles a style, and adds it to a category
    /// </summary>
    /// <param name="categoriesToAdd"></param>
    /// <param name="articleStyle"></param>
    private void doHandleStyleToAdd(ICollection<BaseCategoryInfo> categoriesToAdd, PageItemSelectElementInformation articleStyle)
    {
      // check that is should be added (eg. all styles)
      bool shouldHandle = _validArticleStyleNames.Any(it => (it == _allCategoryName || articleStyle.Name == it) && articleStyle.IsAllowedForArea(_beautifiedAreaName));
      if (shouldHandle)
      {
        // Skip explicit inline editing for styles that are marked as inline editable
        if (!_ignoreMarked || articleStyle.ArticleStyle == null || !articleStyle.ArticleStyle.IsExplicitInlineEditingStyle)
        {
          // Find existing category, else add a new category
          BaseCategoryInfo cInfo = categoriesToAdd.FirstOrDefault(c => ((PageItemSelectElementInformation) c.Tag).CategoryInternalName == articleStyle.CategoryInternalName);
          if (cInfo == null)
          {
            cInfo = new BaseCategoryInfo()
                      {
                        Tag = articleStyle,
                        Text = articleStyle.CategoryUIName
                      };
            categoriesToAdd.Add(cInfo);
            cInfo.Items = new BaseItemInfo[0];
          }

          // Styles for detail list
          List<BaseItemInfo> itemList = cInfo.Items.ToList(); // need to make it a copy first
          itemList.Add(new BaseItemInfo()
                        {
                          Text = articleStyle.UIName,
                          Image = _imageHolders.Add(articleStyle.LargeImage),
                          ToolTipText = articleStyle.Description,
                          Tag = articleStyle,
                          OrderPosition = articleStyle.OrderPosition
                        }
          );
          cInfo.Items = itemList.ToArray();
        }
      }
    }

    private void highLevelHandleOK()
    {
      DialogResult = DialogResult.None;

      handleOK();
      DialogResult = DialogResult.OK;
      Close();
    }

    #region UI Event handlers

    private void SelectPageItemToInsertForm_Load(object sender, EventArgs e)
    {
      CenterToParent();

      FillItemToControls();

      if (_validArticleStyleNames.Length <= 1)
      {
        throw new Exception("Article style dialog not available when only 0 or 1 article styles are selectable.");
      }

      // Activate selection list
      styleListView.Focus();
      styleListView.Select();

      styleListView_SelectedIndexChanged(null, null);
      PerformUpdateUI(null);
    }

    private void SelectPageItemToInsertForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      _imageHolders.Dispose();
    }

    private void styleListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void styleListView_DoubleClick(object sender, EventArgs e)
    {
      // Invoke an update, so we know that the state is valid
      PerformUpdateUI(null);

      // If init.. do OK
      if (buttonOK.Enabled)
      {
        highLevelHandleOK();
      }
    }

    #endregion

    #region RootCategoryInfo

    private class RootCategoryInfo
        {
            private readonly WebStyleRootCategory _rootCategory;
            private readonly string _text;

            public RootCategoryInfo(string text, WebStyleRootCategory rootCategory)
            {
                _text = text;
                _rootCategory = rootCategory;
            }

            public WebStyleRootCategory RootCategory { get { return _rootCategory; } }

            public string GetText()
            {
                return _text;
            }

            public override string ToString()
            {
                return _text;
            }
        }

      private void rootCategoriesListView_SelectedRootCategoryChanged(object sender, EventArgs eventArgs)
      {
        // index
        int idx = rootCategoriesListView.SelectedIndex;

        // select is done
        var rootCategory = rootCategoriesListView.GetElementAt(idx).Tag as RootCategoryInfo;
        if (rootCategory == null)
        {
          styleListView.AddArticles(null);
        }
        else
        {
          WebStyleRootCategory categoryInfo = rootCategory.RootCategory;

          // Fill styles view
          fillStylesDetailList(categoryInfo);
        }

        PerformUpdateUI(null);
      }

      #endregion

    #region Ok, cancel

    private void buttonOK_Click(object sender, EventArgs e)
    {
      highLevelHandleOK();
    }

    #endregion

    /// <summary>
    /// Gets if the current page as no article styles to select
    /// </summary>
    /// <returns></returns>
    public bool GetHasNoArticleStylesToSelect()
    {
      return _validArticleStyleNames.Length <= 0;
    }

    /// <summary>
    /// Gets if the current page just as one style.. nothing to choose
    /// </summary>
    /// <returns></returns>
    public bool GetHasOnlyOneStyleToSelect()
    {
      if (_validArticleStyleNames.Length == 1)
      {
        return true;
      }

      // Root categories check
      if (rootCategoriesListView.ElementCount == 1)
      {
        TextTabElement element = rootCategoriesListView.GetElementAt(0);

        // Check that root tag exists
        var rootCategory = element.Tag as RootCategoryInfo;

        // Check if the root is a styles category
        if (rootCategory == null) return false;

        // Check if we have one style in that category
        // If we do so, populate _preSelected
        // else, provide article select dialog for more styles
        PageItemSelectElementInformation[] styles =
            selectionCacheManager.GetStylesForRootCategory(
                rootCategory.RootCategory, true);

        var stylesToInclude = getEffectiveStylesThatAreAllowed(styles);

        if (stylesToInclude.Length == 1)
        {
          // We use this article style
          _preSelected = stylesToInclude[0];
          return true;
        }

        return false;
      }

      // There's only two possibilities left:
      // "Styles" and "Clipart & design"
      if (rootCategoriesListView.ElementCount == 2)
      {
        // We might have the styles category as the first element in
        // the elements
        // We could also have the Clipart&design category as the first element
        // so we must search for it
        TextTabElement element = rootCategoriesListView.GetElementAt(0);

        // Check that root tag exists
        var rootCategory = element.Tag as RootCategoryInfo;

        if (rootCategory == null || rootCategory.RootCategory == null)
        {
          // We found the clipart category
          // than means, we derive styles from there
          element = rootCategoriesListView.GetElementAt(1);

          rootCategory = element.Tag as RootCategoryInfo;
          if (rootCategory == null) return false;

          // Check if we have one style in that category
          // If we do so, populate _preSelected
          // else, provide article select dialog for more styles
          PageItemSelectElementInformation[] styles = selectionCacheManager.GetStylesForRootCategory(
                                                        rootCategory.RootCategory, true);

          var stylesToInclude = getEffectiveStylesThatAreAllowed(styles);

          if (stylesToInclude.Length == 1)
          {
            // We use this article style
            _preSelected = stylesToInclude[0];
            return true;
          }

          return false;
        }

        // Not the "All clip art" category
        return false;
      }

      // Not valid
      return false;
    }
    
	}
}
