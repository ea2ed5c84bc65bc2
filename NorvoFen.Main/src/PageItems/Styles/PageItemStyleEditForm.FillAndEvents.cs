/*
 * Moves a page-item style's settings between the editor controls and the style object, and handles
 * the dialog's events. On load, the lists are filled, FillItemToControls copies the style into the
 * controls, and the meta-info display and UI state are refreshed. On OK, FillControlsToItem writes
 * the controls back, validates the style and stores it; a validation failure keeps the dialog
 * open. Several combo boxes use index 0 as a default or "none" entry, and both directions of the
 * copy rely on that. The _ignoreRootCategoryChanged flag coordinates category selection so the
 * child list is rebuilt only once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageItems.Home;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Article;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using EltaTor.Common.Collections;
using EltaTor.Tools.Fonts;
using EltaTor.Tools.Storage;
using NorvoFen.RuntimeBase.App;
using NorvoFen.ImageEditing.Core.Holder;

namespace NorvoFen.Main.PageItems.Styles
{
  public partial class PageItemStyleEditForm : SolsaRel.Skinning.CustomForm.DevExpressXtraFormBase
  {
    /// <summary>
    /// Copies _style into the controls. Each combo box is first set to index 0 and then moved to
    /// the entry that matches the style, so an unmatched value leaves the first entry selected and
    /// FillControlsToItem can still read a selected item.
    /// </summary>
    protected override void FillItemToControls()
    {
      base.FillItemToControls();
      styleFieldsEditControl.FillItemToControls();

      // Only database styles carry a sort order; for other styles the check box is left unchanged.
      if (isDatabaseStyle)
      {
        sortDescendingCheckBox.Checked = databaseStyle.SortType == DatabaseSortType.Descending;
      }

      nameTextBox.Text = _style.Name;
      uiNameTextEdit.Text = _style.UIName;
      descriptionTextBox.Text = _style.Description;
      includeInRssFeedByDefaultCheckBox.Checked = _style.IncludePageItemInRssFeed;
      treatAsWidgetCheckBox.Checked = _style.TreatAsWidget;
      canEntailCheckBox.Checked = _style.CanEntail;
      isInlineEditingStyleCheckEdit.Checked = _style.IsExplicitInlineEditingStyle;

      // Suppresses rootCategoryComboBox_SelectedIndexChanged while the root selection is set in
      // code, so the child list is rebuilt once, explicitly, and only when a matching root is
      // found.
      _ignoreRootCategoryChanged = true;

      rootCategoryComboBox.SelectedIndex = 0;
      if (!string.IsNullOrEmpty(_style.RootCategoryInternalName))
      {
        foreach (RootCategoryWrapper tuple in rootCategoryComboBox.Properties.Items)
        {
          // Names are compared case-insensitively, and entries with a null Category, the "none"
          // entry, are skipped.
          if (tuple.Category != null
              && string.Equals(
                tuple.Category.InternalName,
                _style.RootCategoryInternalName,
                StringComparison.OrdinalIgnoreCase))
          {
            rootCategoryComboBox.SelectedItem = tuple;

            fillChildCategoriesList();
            break;
          }
        }
      }
      _ignoreRootCategoryChanged = false;

      // This runs after the child list was rebuilt for the chosen root, so the saved child name is
      // searched only among that root's children.
      categoryComboBox.SelectedIndex = 0;
      if (!string.IsNullOrEmpty(_style.ChildCategoryInternalName))
      {
        foreach (ChildCategoryWrapper tuple in categoryComboBox.Properties.Items)
        {
          if (tuple.Category != null
            && string.Equals(
              tuple.Category.InternalName,
              _style.ChildCategoryInternalName,
              StringComparison.OrdinalIgnoreCase))
          {
            categoryComboBox.SelectedItem = tuple;
            break;
          }
        }
      }

      defaultViewTextName.Text = _style.DefaultItemTemplateName;
      hideHeadlineCheckEdit.Checked = _style.HideHeadlineControl;
      hideMainLabelCheckEdit.Checked = _style.HideMainLabel;
      nameRequiredCheckEdit.Checked = _style.NameRequired;
      isLruCapableCheckEdit.Checked = _style.IsLruCapable;
      // The text box holds one area name per line; FillControlsToItem splits the text back on
      // newlines.
      allowedAreasTextBox.Text = string.Join(Environment.NewLine, _style.AllowedAreaNames);
      // The holder is kept in _holderLarge so it can be disposed when the form closes.
      _holderLarge = _style.GetCoreLargeImage();
      if (_holderLarge != null)
      {
        largeImagePreviewControl.DisplayImage(_holderLarge.Image);
      }
      useOverflowYCheckBox.Checked = _style.UseOverflowYScrolling;
      overflowYValueControl.Value = _style.OverflowYValue;
      normalOrderPositionControl.Value = _style.NormalOrderPosition;


      overflowYTypeComboBox.SelectedIndex = 0;
      foreach (
        MyTuple<string, WebStyleBase.OverflowYType> tuple in
          overflowYTypeComboBox.Properties.Items)
      {
        if (tuple.Item2 == _style.OverflowYValueType)
        {
          overflowYTypeComboBox.SelectedItem = tuple;
          break;
        }
      }

      defaultsMemoEdit.Text = _style.RawDefaults;
      dialogCaptionTextEdit.Text = _style.AlternativeDialogCaption;
      canResizeDialogCheckEdit.Checked = _style.UserCanResizeDialog;
      setDialogWidthCheckEdit.Checked = _style.UseDialogWidth;
      dialogWidthSpinEdit.Value = _style.DialogWidthValue;

      dialogWidthTypeComboBox.SelectedIndex = 0;
      foreach (
        MyTuple<string, WebStyleBase.DialogSizeType> tuple in
          dialogWidthTypeComboBox.Properties.Items)
      {
        if (tuple.Item2 == _style.DialogWidthType)
        {
          dialogWidthTypeComboBox.SelectedItem = tuple;
          break;
        }
      }

      setDialogHeightCheckEdit.Checked = _style.UseDialogHeight;
      dialogHeightSpinEdit.Value = _style.DialogHeightValue;

      dialogHeightTypeComboBox.SelectedIndex = 0;
      foreach (
        MyTuple<string, WebStyleBase.DialogSizeType> tuple in
          dialogHeightTypeComboBox.Properties.Items)
      {
        if (tuple.Item2 == _style.DialogHeightType)
        {
          dialogHeightTypeComboBox.SelectedItem = tuple;
          break;
        }
      }

      limitArticlesCheckEdit.Checked = _style.LimitArticleUsageCount;
      limitArticlesSpinEdit.Value = _style.MaxArticleUsageCount;

      // These settings are loaded here, and saved in FillControlsToItem, only on a manufacturer
      // installation; otherwise their controls keep whatever state they already have.
      if (MainHost.Current.IsManufacturerInstallation)
      {
        metaInfoComboBox.SelectedIndex = 0;
        foreach (MetaInfoWrapper wrapper in metaInfoComboBox.Properties.Items)
        {
          if (wrapper.Value == _style.PageItemMetaInfo)
          {
            metaInfoComboBox.SelectedItem = wrapper;
            break;
          }
        }

        visibilityComboBox.SelectedIndex = 0;
        foreach (VisibilityWrapper wrapper in visibilityComboBox.Properties.Items)
        {
          if (wrapper.Value == _style.VisibilityKind)
          {
            visibilityComboBox.SelectedItem = wrapper;
            break;
          }
        }

        requiredLicenseComboBox.SelectedIndex = 0;
        foreach (FeatureTypesWrapper wrapper in requiredLicenseComboBox.Properties.Items)
        {
          if (wrapper.Value == _style.RequiredFeature)
          {
            requiredLicenseComboBox.SelectedItem = wrapper;
            break;
          }
        }

        // The check box shows the inverse of DontCachePageItem, and FillControlsToItem inverts it
        // back.
        cacheArticleCheckBox.Checked = !_style.DontCachePageItem;
        isUserSelectableCheckBox.Checked = _style.IsUserSelectable;
        includeInSiteSearchIndexCheckEdit.Checked = _style.IncludeInSearchIndex;
      }
    }


    /// <summary>
    /// Writes the controls back into the style and stores it under the trimmed name. The casts on
    /// SelectedItem assume each combo box has a selection, which FillItemToControls sets up by
    /// selecting index 0.
    /// </summary>
    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();
      styleFieldsEditControl.FillControlsToItem();

      _style.RawDefaults = defaultsMemoEdit.Text.Trim();
      _style.AlternativeDialogCaption = dialogCaptionTextEdit.Text.Trim();
      _style.UserCanResizeDialog = canResizeDialogCheckEdit.Checked;
      _style.UseDialogWidth = setDialogWidthCheckEdit.Checked;
      // Spin-edit values are truncated to int when they are stored.
      _style.DialogWidthValue = (int)dialogWidthSpinEdit.Value;
      _style.DialogWidthType = ((MyTuple<string, WebStyleBase.DialogSizeType>)dialogWidthTypeComboBox.SelectedItem).Item2;
      _style.UseDialogHeight = setDialogHeightCheckEdit.Checked;
      _style.DialogHeightValue = (int)dialogHeightSpinEdit.Value;
      _style.DialogHeightType = ((MyTuple<string, WebStyleBase.DialogSizeType>)dialogHeightTypeComboBox.SelectedItem).Item2;
      _style.LimitArticleUsageCount = limitArticlesCheckEdit.Checked;
      _style.MaxArticleUsageCount = (int)limitArticlesSpinEdit.Value;

      _style.UseOverflowYScrolling = useOverflowYCheckBox.Checked;
      _style.OverflowYValue = (int)overflowYValueControl.Value;
      _style.OverflowYValueType = ((MyTuple<string, WebStyleBase.OverflowYType>)overflowYTypeComboBox.SelectedItem).Item2;
      _style.NormalOrderPosition = (int)normalOrderPositionControl.Value;

      _style.HideHeadlineControl = hideHeadlineCheckEdit.Checked;
      _style.HideMainLabel = hideMainLabelCheckEdit.Checked;
      _style.NameRequired = nameRequiredCheckEdit.Checked;
      _style.IsLruCapable = isLruCapableCheckEdit.Checked;
      // Empty lines are dropped; for example, the lines "a", blank and "b" give two names, a and
      // b, and empty text gives an empty array.
      _style.AllowedAreaNames = allowedAreasTextBox.Text.Trim().Split(new string[]
                                                                      {Environment.NewLine},
                                                                      StringSplitOptions.RemoveEmptyEntries);
      // Index 0 is the "no category" entry and maps to null; every other entry supplies its
      // Category's internal name.
      _style.RootCategoryInternalName = rootCategoryComboBox.SelectedIndex == 0
                                          ? null
                                          : ((RootCategoryWrapper)rootCategoryComboBox.SelectedItem)
                                              .Category.InternalName;
      _style.ChildCategoryInternalName = categoryComboBox.SelectedIndex == 0
                                           ? null
                                           : ((ChildCategoryWrapper) categoryComboBox.SelectedItem)
                                               .Category.InternalName;
      if (isDatabaseStyle)
      {
        databaseStyle.Description = descriptionTextBox.Text.Trim();
        databaseStyle.UIName = uiNameTextEdit.Text.Trim();
        int sortIndex = sortComboBox.SelectedIndex;
        // When the sort list is empty or nothing is selected, the existing sort settings are left
        // unchanged.
        if (sortComboBox.Properties.Items.Count > 0 && sortIndex >= 0)
        {
          // Entry 0 means unsorted and clears SortBy; any other entry is taken as the sort key,
          // and its direction comes from the descending check box.
          if (sortIndex == 0)
          {
            databaseStyle.SortType = DatabaseSortType.Unsorted;
            databaseStyle.SortBy = string.Empty;
          }
          else
          {
            // An item that is not a string gives a null SortBy.
            databaseStyle.SortBy = sortComboBox.Properties.Items[sortIndex] as string;
            databaseStyle.SortType = sortDescendingCheckBox.Checked
                                       ? DatabaseSortType.Descending
                                       : DatabaseSortType.Ascending;
          }
        }

        databaseStyle.IncludePageItemInRssFeed = includeInRssFeedByDefaultCheckBox.Checked;
        databaseStyle.TreatAsWidget = treatAsWidgetCheckBox.Checked;
        databaseStyle.CanEntail = canEntailCheckBox.Checked;
        databaseStyle.IsExplicitInlineEditingStyle = isInlineEditingStyleCheckEdit.Checked;
        databaseStyle.DefaultItemTemplateName = defaultViewTextName.Text.Trim();
        databaseStyle.SetCoreLargeImage(largeImagePreviewControl.Image);

        // Validation runs before storing, so a ValidationException stops the store and propagates
        // up to buttonOK_Click.
        _style.Validate();
        databaseStyle.Store(nameTextBox.Text.Trim(), StoreInformation.All);
      }
      else
      {
        articleStyle.Description = descriptionTextBox.Text.Trim();
        articleStyle.UIName = uiNameTextEdit.Text.Trim();
        articleStyle.IncludePageItemInRssFeed = includeInRssFeedByDefaultCheckBox.Checked;
        articleStyle.TreatAsWidget = treatAsWidgetCheckBox.Checked;
        articleStyle.CanEntail = canEntailCheckBox.Checked;
        articleStyle.IsExplicitInlineEditingStyle = isInlineEditingStyleCheckEdit.Checked;
        articleStyle.DefaultItemTemplateName = defaultViewTextName.Text.Trim();
        articleStyle.SetCoreLargeImage(largeImagePreviewControl.Image);

        _style.Validate();
        articleStyle.Store(nameTextBox.Text.Trim(), StoreInformation.All);

      }

      // The manufacturer-only fields are set after the first store, so the style is validated and
      // stored a second time to persist them too.
      if (MainHost.Current.IsManufacturerInstallation)
      {
        _style.PageItemMetaInfo =
          ((MetaInfoWrapper)metaInfoComboBox.SelectedItem).Value;
        _style.VisibilityKind =
          ((VisibilityWrapper)visibilityComboBox.SelectedItem).Value;
        _style.RequiredFeature =
          ((FeatureTypesWrapper)requiredLicenseComboBox.SelectedItem).Value;

        _style.DontCachePageItem = !cacheArticleCheckBox.Checked;
        _style.IsUserSelectable = isUserSelectableCheckBox.Checked;
        _style.IncludeInSearchIndex = includeInSiteSearchIndexCheckEdit.Checked;
        _style.Validate();

        if (isDatabaseStyle)
        {
          databaseStyle.Store(nameTextBox.Text.Trim(), StoreInformation.All);
        }
        else
        {
          articleStyle.Store(nameTextBox.Text.Trim(), StoreInformation.All);
        }
      }
    }

    #region Events

    void setNameReadOnly(bool readOnly)
    {
      // When the name becomes editable, the name box takes focus and selects up to its first 100
      // characters so they can be overwritten.
      if (readOnly)
      {
        nameTextBox.Properties.ReadOnly = true;
      }
      else
      {
        nameTextBox.Properties.ReadOnly = false;
        nameTextBox.Focus();
        nameTextBox.Select(0, 100);
      }
    }

    /// <summary>
    /// Shows an open-file dialog for image files and returns the chosen file, or null when the user
    /// cancels. The last used folder is persisted separately for each value of small, under keys
    /// ending in True or False, and defaults to the user's Pictures folder.
    /// </summary>
    internal static ZlpFileInfo BrowseForImageFile(IWin32Window owner, bool small = false)
    {
      using (OpenFileDialog OFD = new OpenFileDialog())
      {
        OFD.Filter = Properties.Resources.Str_UIPageItems_ImageFiles +
                     "|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
        OFD.FilterIndex = 0;
        OFD.InitialDirectory = (string) PersistanceHelper.RestoreValue(
          "PageItemStyleEditForm.InitialDirectory." + small.ToString(),
          Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
        if (OFD.ShowDialog(owner) == DialogResult.OK)
        {
          PersistanceHelper.SaveValue(
            "PageItemStyleEditForm.InitialDirectory." + small.ToString(),
            ZlpPathHelper.GetDirectoryPathNameFromFilePath(OFD.FileName));
          return new ZlpFileInfo(OFD.FileName);
        }

        return null;
      }
    }

    #endregion

    private void PageItemStyleEditForm_Load(object sender, EventArgs e)
    {
      // When the form is hosted in the designer, all data loading is skipped.
      if (!DesignMode)
      {
        CenterToParent();

        // The lists must be filled before FillItemToControls, which selects items from them.
        InitiallyFillLists();
        FillItemToControls();

        pageConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(
          tabControl);

        // Invoked once with null arguments to apply the loaded meta info's field visibility and
        // information text; the handler does not use its parameters.
        metaInfoComboBox_SelectedIndexChanged(null, null);

        PerformUpdateUI(null);
      }
    }

    private void PageItemStyleEditForm_FormClosing(object sender,
                                                   FormClosingEventArgs e)
    {
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        FillControlsToItem();
        _style.Validate();
      }
      catch (ValidationException)
      {
        // Resetting DialogResult keeps the form open when validation fails; the exception is then
        // rethrown to the caller.
        DialogResult = DialogResult.None;
        throw;
      }
    }

    private void sortComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void nameTextBox_TextChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    /// <summary>
    /// Rebuilds the child list for the selected root. Entry 0 is always an empty wrapper meaning
    /// "no category", followed by the root's children; a root at index 0 yields only that entry.
    /// </summary>
    private void fillChildCategoriesList()
    {
      categoryComboBox.Properties.Items.Clear();

      WebStyleRootCategory rootCat = null;
      if (rootCategoryComboBox.SelectedIndex != 0)
      {
        RootCategoryWrapper wrapper
          = (RootCategoryWrapper)rootCategoryComboBox.SelectedItem;
        rootCat = wrapper.Category;
      }

      categoryComboBox.Properties.Items.Add(new ChildCategoryWrapper());
      if (rootCat != null)
      {
        foreach (var childCat in rootCat.ChildCategories)
        {
          categoryComboBox.Properties.Items.Add(
            new ChildCategoryWrapper { Category = childCat });
        }
      }

      // Selects the empty entry so a child belonging to the previous root is not kept.
      categoryComboBox.SelectedIndex = 0;
    }

    private void categoryComboBox_TextUpdate(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void descriptionTextBox_TextChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void largeImageOptionsContextMenuStrip_Opening(object sender,
                                                           System.ComponentModel.CancelEventArgs
                                                             e)
    {
      PerformUpdateUI(null);
    }

    private void largeImageSelectImageToolStripMenuItem_Click(object sender,
                                                              DevExpress.XtraBars.
                                                                ItemClickEventArgs
                                                                e)
    {
      ZlpFileInfo imageFile = BrowseForImageFile(this);
      if (imageFile != null)
      {
        // A chosen file that no longer exists at its path is ignored without a message.
        if (ZlpSafeFileOperations.SafeFileExists(imageFile.FullName))
        {
          largeImagePreviewControl.DisplayFile(imageFile);
          PerformUpdateUI(null);
        }
      }
    }

    private void largeImageNoImageToolStripMenuItem_Click(object sender,
                                                          DevExpress.XtraBars.ItemClickEventArgs
                                                            e)
    {
      largeImagePreviewControl.HideImage();
      PerformUpdateUI(null);
    }

    private void useOverflowYCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
      PerformUpdateUI(null);
    }

    private void PageItemStyleEditForm_FormClosed(object sender,
                                                  FormClosedEventArgs e)
    {
      // Releases the image holder obtained in FillItemToControls.
      if (_holderLarge != null)
      {
        _holderLarge.Dispose();
      }
    }

    private void rootCategoryComboBox_EditValueChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void rootCategoryComboBox_SelectedIndexChanged(object sender,
                                                           EventArgs e)
    {
      // Skipped while FillItemToControls sets the root selection itself, because that method then
      // calls fillChildCategoriesList directly.
      if (!_ignoreRootCategoryChanged)
      {
        fillChildCategoriesList();
        PerformUpdateUI(null);
      }
    }

    private void metaInfoComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Guards against having no selection, index -1, before SelectedItem is cast.
      if (
        metaInfoComboBox.SelectedIndex >= 0 &&
        metaInfoComboBox.SelectedIndex < metaInfoComboBox.Properties.Items.Count)
      {
        PageItemMetaInfoDetailsAttribute pimdta = PageItemMetaInfoDetailsAttribute.Get(
          ((MetaInfoWrapper)metaInfoComboBox.SelectedItem).Value);
        bool canHaveFields = pimdta.CanHaveFields;
        // The fields editor and its label are shown only for meta-info kinds whose attribute
        // allows fields.
        styleFieldsLabel.Visible = styleFieldsEditControl.Visible = canHaveFields;
        infoLabel.Text = pimdta.InternalInformation;
      }
    }

    private void setDialogWidthCheckEdit_CheckedChanged(object sender,
                                                        EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void setDialogHeightCheckEdit_CheckedChanged(object sender,
                                                         EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void infoLabel_TextChanged(object sender, EventArgs e)
    {
      // Assigning Text below raises TextChanged again, and this flag turns that nested call into a
      // no-op.
      if (!_insideInfoLabelTextChanged)
      {
        _insideInfoLabelTextChanged = true;
        // Empty or whitespace-only text is replaced by a "no information" message.
        if (string.IsNullOrWhiteSpace(infoLabel.Text.Trim()))
        {
          infoLabel.Text = Properties.Resources.NoInformation;
        }
        _insideInfoLabelTextChanged = false;
      }
    }

    protected override void Dispose(bool disposing)
    {
      // components holds the designer-created components; they are disposed only on explicit
      // disposal, not from a finalizer.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
