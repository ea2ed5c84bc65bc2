/*
 * Lists the article styles or the database styles of the current web project in a grouped,
 * filterable grid, and lets the user create, edit, copy and delete them through a modal edit
 * dialog. The edit mode is set before the form loads and decides which style kind every query, new
 * style and copy uses. Load restores the saved filter text and then calls InitiallyFillLists,
 * which applies the filter and fills the grid. Each action that changes a style rebuilds the grid
 * through populateGrid, which then refreshes the button states through DoUpdateUI. A manufacturer
 * installation works on global styles of the widgets project, allows multi-row selection and
 * offers bulk copy or delete across website folders. Other installations get a lazily built menu
 * for copying widget styles into the local project, and new or copied article styles get item
 * templates built from a macro template.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.Common;
using EltaTor.Data.DataTable;
using EltaTor.Tools.IO.File;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Xml;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Dialogs;
using EltaTor.WinForms.Persistance;
using ZetaGallery.ZetaTagGalery;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.RuntimeBusinessLogicCore.Presentation.PresentationLayers.Controller;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeBusinessLogic.WidgetManufacturing.Helpers;
using NorvoFen.RuntimeBusinessLogic.Xsl;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.ExtendedGrid;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.General.Formatter;
using SolsaRel.General.Formatter.Normal;
using SolsaRel.General.UIHelper;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Specialized.MessageBox;
using NorvoFenTools.General.ProgressGui;
using NorvoFenTools.Infrastructure.Licencing;
using NorvoFenTools.Tools.ExceptionHandling;
using NorvoFenTools.Tools.FormHelper;
using NorvoFenTools.Tools.Hosting;
using NorvoFenTools.Tools.ImageCachines;
using NorvoFenTools.Tools.PageItemControls;
using NorvoFenTools.Webbing.WidgetStylesConsume;


namespace NorvoFen.Main.PageItems.Styles
{
    /// <summary>
    /// Modal style manager window. EditMode should be assigned before the form is shown, because
    /// Load reads it to choose the title and which style lists to query.
    /// </summary>
    public class PageItemStylesForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Backing field of EditMode. When it is never assigned it holds ArticleStyles, the first
        /// enum member and therefore the default value.
        /// </summary>
        private StyleEditMode _editMode;

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonClose;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonNew;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCopy;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonDelete;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonEdit;
        private SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton actionsButton;
        private SolsaRel.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonDeleteStylesInMultipleWebsites;
        private DevExpress.XtraBars.BarButtonItem buttonCopyStylesToMultipleWebsites;
        private SolsaRel.Skinning.CustomBar.MyPopupMenu popupMenu;
        private SolsaRel.Skinning.CustomGrid.MyGridControl stylesGridControl;
        private SolsaRel.Skinning.CustomGrid.MyGridView stylesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonManufacturerConfiguration;
        private DevExpress.XtraGrid.Columns.GridColumn rootCategoryGridColumn;
        private SolsaRel.Skinning.CustomButtonEdit.MyButtonEdit filterTextBox;
        private System.Windows.Forms.Timer filterTimer;
        private DevExpress.XtraBars.BarSubItem buttonWidgetStylesSubMenu;
        private DevExpress.XtraBars.BarButtonItem buttonNoWidgetStylesPresent;


        public PageItemStylesForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // The filter waits after the last edit for the system hover time or 900 ms,
                // whichever is longer, before it re-filters the grid.
                filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);

                // Claiming Enter as an input key and marking it handled in KeyDown keeps the key
                // inside the filter box. Otherwise Enter would reach the form's AcceptButton, the
                // Close button with DialogResult OK, and close the window while typing.
                filterTextBox.PreviewKeyDown += (sender, e) =>
                    {
                        e.IsInputKey = e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return;
                    };
                filterTextBox.KeyDown += (sender, e) =>
                    {
                        e.Handled = e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return;
                    };
            }
        }

        /// <summary>
        /// Chooses between the article and database style paths in populateGrid, the new, delete
        /// and copy actions, and the widget menu queries.
        /// </summary>
        public StyleEditMode EditMode
        {
            get
            {
                return _editMode;
            }
            set
            {
                _editMode = value;
            }
        }

        #region DoUpdateUI

        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            // Skips the work in the designer, while the application is exiting, or when the update
            // controller declines this update information.
            if (DesignMode || MainHost.Current.IsExiting || !UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            // Edit, delete and copy all act on the first selected row, so they are enabled only
            // when exactly one data row is selected. The bulk items accept any non-empty
            // selection.
            buttonEdit.Enabled = buttonDelete.Enabled = buttonCopy.Enabled = this.stylesGridView.IsOneDataRowSelected();
            buttonDeleteStylesInMultipleWebsites.Enabled = buttonCopyStylesToMultipleWebsites.Enabled = this.stylesGridView.AreAnyDataRowsSelected();
        }

        #endregion


        #region InitiallyFillLists

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();


            // The window title follows the edit mode and replaces the designer caption.
            Text = _editMode == StyleEditMode.ArticleStyles ? Properties.Resources.Str_UIPageItems_EditArticleStyles : Properties.Resources.Str_UIPageItems_EditDatabaseStyles;

            buttonManufacturerConfiguration.Visible = MainHost.Current.IsManufacturerInstallation;
            // Multi-selection only serves the bulk menu items, which Load shows only in
            // manufacturer installations. Elsewhere this overrides the designer's MultiSelect =
            // true, leaving single selection.
            stylesGridView.OptionsSelection.MultiSelect = MainHost.Current.IsManufacturerInstallation;


            // The filter is applied before the first data source is set. populateGrid gets false
            // because there is no earlier selection to restore yet.
            applyFilter();
            populateGrid(false);
        }

        /// <summary>
        /// Turns the trimmed filter box text into a grid filter criterion that matches it as a
        /// substring of the name, child category or root category shown in each row.
        /// </summary>
        private void applyFilter()
        {
            var filter = filterTextBox.Text.Trim();
            if (string.IsNullOrEmpty(filter))
            {
                stylesGridView.ActiveFilterString = string.Empty;
                stylesGridView.ActiveFilterEnabled = false;
                // The clear button at index 0 is shown only while a filter is active.
                filterTextBox.Properties.Buttons[0].Visible = false;
            }
            else
            {
                // quote filter text
                string quotedFilter = filter;
                // Percent and underscore are wildcards in LIKE, so brackets make them match
                // literally. A single quote is doubled because the value sits inside a quoted
                // literal. Example: typing 50%_o'k gives 50[%][_]o''k.
                quotedFilter = quotedFilter.Replace("%", "[%]");
                quotedFilter = quotedFilter.Replace("_", "[_]");
                quotedFilter = quotedFilter.Replace("'", "''");
                // The three field names are StyleWrapper's display properties, so the filter
                // matches the text the grid shows, including the combined "UI name (name)" form.
                stylesGridView.ActiveFilterString = string.Format("[Name] LIKE '%{0}%' OR [CategoryName] LIKE '%{0}%' OR [RootCategoryName] LIKE '%{0}%'", quotedFilter);
                stylesGridView.ActiveFilterEnabled = true;
                filterTextBox.Properties.Buttons[0].Visible = true;
            }
        }

        /// <summary>
        /// Reloads all styles of the current kind into the grid. When select is true, it tries to
        /// select again the row that was selected before.
        /// </summary>
        private void populateGrid(bool select)
        {
            // A row handle is remembered only when exactly one row is selected. The value -1 means
            // there is nothing to restore.
            int selectedRow = stylesGridView.SelectedRowsCount == 1 ? stylesGridView.GetSelectedRows()[0] : -1;

            // A manufacturer installation sees only global styles of the widget project. Any other
            // installation sees its private styles merged with the widget styles.
            var isManufacturerInstallation = MainHost.Current.IsManufacturerInstallation;

            if (_editMode == StyleEditMode.DatabaseStyles)
            {
                var styles = MainHost.Current.WebProject.StyleManager.GetAllDatabaseStyles(
                    isManufacturerInstallation ? WebStyleVisibilityKind.Global : WebStyleVisibilityKind.Private,
                    isManufacturerInstallation ? WebStyleLookupKind.WidgetProjectOnly : WebStyleLookupKind.Merged);
                // Both style kinds are cast to the common base type, so the same wrapper builder
                // serves either mode.
                stylesGridControl.DataSource = this.makeDataSource(Array.ConvertAll(styles, x => (WebStyleBase)x));
            }
            else
            {
                var styles = MainHost.Current.WebProject.StyleManager.GetAllArticleStyles(
                    isManufacturerInstallation ? WebStyleVisibilityKind.Global : WebStyleVisibilityKind.Private,
                    isManufacturerInstallation ? WebStyleLookupKind.WidgetProjectOnly : WebStyleLookupKind.Merged);
                stylesGridControl.DataSource = this.makeDataSource(Array.ConvertAll(styles, x => (WebStyleBase)x));
            }

            // The selection is restored by row handle, not by style identity, so it lands on
            // whatever row holds that handle in the rebuilt grid.
            if (select && selectedRow >= 0)
            {
                if (stylesGridView.IsValidRowHandle(selectedRow))
                {
                    // ForceInitialize makes the grid build its rows from the new data source
                    // before the handle is selected and scrolled into view.
                    stylesGridControl.ForceInitialize();

                    stylesGridView.SafeSelectSingleRow(selectedRow);
                    stylesGridView.MakeRowVisible(selectedRow);
                }
            }


            // Refreshes the button states for the new grid content and selection.
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Looks the style's root category up by internal name in the widgets project settings. A
        /// null collection is replaced by an empty one, so the lookup still runs instead of failing
        /// on the missing list.
        /// </summary>
        private static WebStyleRootCategory getRootCategoryByInternalName(WebStyleBase style)
        {
            var rootCategories = MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.RootStyleCategories ?? new WebStyleRootCategoryCollection();

            return rootCategories.GetByInternalName(style.RootCategoryInternalName);
        }

        /// <summary>
        /// Resolves the child category inside the style's own root category and returns null when
        /// either level is not found.
        /// </summary>
        private static WebStyleChildCategory getChildCategoryByInternalName(WebStyleBase style)
        {
            var rootCategory = getRootCategoryByInternalName(style);
            if (rootCategory != null)
            {
                return rootCategory.ChildCategories.GetByInternalName(style.ChildCategoryInternalName);
            }
            return null;
        }

        /// <summary>
        /// Wraps each style in a StyleWrapper for binding. A null sequence yields an empty array,
        /// so the grid shows no rows.
        /// </summary>
        private StyleWrapper[] makeDataSource(IEnumerable<WebStyleBase> styles)
        {
            var ds = new List<StyleWrapper>();

            if (styles != null)
            {
                ds.AddRange(styles.Select(style => new StyleWrapper(style)));
            }

            return ds.ToArray();
        }
        #endregion


        #region helpers
        /// <summary>
        /// Gets the text between the first startText and the first endText. Example:
        /// "a$(Field)X$(/Field)b" with those markers gives "X" and true. When either marker is
        /// missing, or the end marker comes before the start marker, result is empty and the method
        /// returns false.
        /// </summary>
        private static bool extractStringPlaceholder(out string result, string searchIn, string startText, string endText)
        {
            var startIndex = searchIn.IndexOf(startText, StringComparison.Ordinal);
            var endIndex = searchIn.IndexOf(endText, StringComparison.Ordinal);

            if (startIndex == -1 || endIndex == -1 || startIndex > endIndex)
            {
                result = string.Empty;
                return false;
            }

            // The content starts right after the start marker. In the example the marker begins at
            // index 1 and is 8 characters long, so the content starts at 9, and the end marker at
            // 10 gives a length of 1.
            result = searchIn.Substring(startIndex + startText.Length, endIndex - (startIndex + startText.Length));
            return true;

        }

        /// <summary>
        /// Replaces the whole block from the first startText through the end of the first endText,
        /// markers included, with replaceWith. Example: "a$(Field)X$(/Field)b" with "YZ" becomes
        /// "aYZb". The input is returned unchanged under the same failure conditions as extraction.
        /// </summary>
        private static string replaceStringPlaceholder(string searchIn, string startText, string endText, string replaceWith)
        {
            var startIndex = searchIn.IndexOf(startText, StringComparison.Ordinal);
            var endIndex = searchIn.IndexOf(endText, StringComparison.Ordinal);

            if (startIndex == -1 || endIndex == -1 || startIndex > endIndex)
            {
                return searchIn;
            }

            return searchIn.Substring(0, startIndex) + replaceWith + searchIn.Substring(endIndex + endText.Length);
        }
        #endregion


        #region styles macros
        /// <summary>
        /// Expands the template macros for one article style. The $(Field)...$(/Field) block is
        /// repeated once for each field definition with $(FieldName) set to that field's name, and
        /// then every $(ArticleStyleName) becomes the style name.
        /// </summary>
        private static string expandArticleStyleMacros(string input, NorvoFen.RuntimeBusinessLogic.Webbing.Styles.WebStyleBase style)
        {
            var result = input;

            // $(Field) ... $(/Field)
            string inner;
            // Stays empty when the block exists but the style has no field definitions, so the
            // block is then removed from the output. Without a block, the replace below leaves the
            // text unchanged.
            var fieldsCode = string.Empty;
            if (extractStringPlaceholder(out inner, result, "$(Field)", "$(/Field)"))
            {
                if (style.FieldDefinitions != null)
                {
                    // Appends one copy of the inner text per field in definition order. Example:
                    // inner "f=$(FieldName);" with fields A and B gives "f=A;f=B;".
                    fieldsCode = style.FieldDefinitions.Select(it => new
                        {
                            it,
                            t = inner
                        }).Select(a => a.t.Replace("$(FieldName)", a.it.Name)).Aggregate(fieldsCode, (current, t) => current + t);

                }
            }

            result = replaceStringPlaceholder(result, "$(Field)", "$(/Field)", fieldsCode);


            // Runs after the field expansion, so $(ArticleStyleName) inside the repeated block is
            // replaced as well.
            result = result.Replace("$(ArticleStyleName)", style.Name);

            return result;
        }
        #endregion


        #region manufaturing

        /// <summary>
        /// Uses the widgets template project's item template named literally $(ArticleStyleName) as
        /// a pattern, and creates a matching item template for the style in every template project
        /// of the style's web project.
        /// </summary>
        private static void manufactureItemTemplate(NorvoFen.RuntimeBusinessLogic.Webbing.Styles.WebStyleBase style)
        {
            var userItemTemplate = MainHost.Current.WebProject.TemplateProjectsManager.GetWidgetsTemplateProject().ItemTemplateManager.GetItemTemplate("$(ArticleStyleName)");
            // Callers store the style before this call, so when the pattern is missing the style
            // is already saved when this exception reaches them.
            if (userItemTemplate == null) throw new ApplicationException(Properties.Resources.Str_UIPageItems_ItemTemplateForTheArticleStyleCouldNotBeCreated);


            // The type is copied as it is, while the name, associated style name, text code and
            // empty-item code are macro-expanded for this style.
            var userItemTemplateType = userItemTemplate.Type;
            var userItemTemplateName = expandArticleStyleMacros(userItemTemplate.Name, style);
            var userItemTemplateAssociatedStyleName = expandArticleStyleMacros(userItemTemplate.ArticleStyleName, style);
            var userItemTemplateTextCode = expandArticleStyleMacros(userItemTemplate.TextCode, style);
            var userItemTemplateEmptyItemCode = expandArticleStyleMacros(userItemTemplate.EmptyItemCode, style);

            var templateProjects = style.WebProject.TemplateProjectsManager.GetTemplateProjects(style.WebProject);
            if (templateProjects != null)
            {
                foreach (var templateProject in templateProjects)
                {
                    // A template project that already has a template with this name, type and
                    // style name is left alone, so repeated calls add no duplicates.
                    var itemTemplate = templateProject.ItemTemplateManager.GetItemTemplate(userItemTemplateName, userItemTemplateType, userItemTemplateAssociatedStyleName);

                    // create item template
                    if (itemTemplate.IsNullOrEmpty())
                    {
                        // The new template belongs to the template project being visited and is
                        // persisted right away by Store.
                        var copy = new ItemTemplate(templateProject)
                        {
                            Name = userItemTemplateName,
                            Type = userItemTemplateType,
                            ArticleStyleName = userItemTemplateAssociatedStyleName,
                            TextCode = userItemTemplateTextCode,
                            EmptyItemCode = userItemTemplateEmptyItemCode
                        };

                        copy.Store();
                    }

                }

            }

        }

        #endregion


        #region fill widgets menu

        /// <summary>
        /// Builds the first level of the widget-styles submenu: one submenu per remaining root
        /// category. Their child entries are built only when each submenu is opened for the first
        /// time.
        /// </summary>
        private void doFillWidgetsMenu()
        {
            using (new WaitCursor(this, WaitCursorOption.AllControlsOnThisForm))
            {
                var rootCategories = MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.RootStyleCategories;
                if (rootCategories != null && rootCategories.Count > 0)
                {
                    // The design-time "no styles" placeholder is hidden as soon as the settings
                    // contain any root category.
                    buttonNoWidgetStylesPresent.Visibility = BarItemVisibility.Never;
                    rootCategories = filterRootCategories(rootCategories);
                    foreach (var rootCategory in rootCategories)
                    {
                        var rootCategoryItem = new BarSubItem();
                        buttonWidgetStylesSubMenu.ItemLinks.Add(rootCategoryItem);
                        rootCategoryItem.Caption = escapeMenuName(rootCategory.UIName);

                        // The local copy gives each handler the category of its own iteration.
                        var category = rootCategory;
                        // GetItemData fires each time this submenu opens. The Tag flag checked in
                        // the handler lets the fill run only once.
                        rootCategoryItem.GetItemData += (param0, param1) => { doFillRootCategoryWidgetsMenu(rootCategoryItem, category); };


                        // Each root submenu starts with a placeholder at index 0. The child fill
                        // hides it through ItemLinks[0] when it adds entries, so it has to be
                        // added first.
                        rootCategoryItem.ItemLinks.Add(new BarButtonItem()
                            {
                                Caption = Properties.Resources.PageItemStylesForm_doFillWidgetsMenu__No_items_present_,
                                Visibility = BarItemVisibility.Always
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only root categories whose IsMruCategory is false, that are selectable, and whose
        /// web project is a widget web project. The result is a new collection, and the input is
        /// not changed.
        /// </summary>
        private static WebStyleRootCategoryCollection filterRootCategories(IEnumerable<WebStyleRootCategory> rootCategories)
        {
            var newRootCategories = new WebStyleRootCategoryCollection();

            newRootCategories.AddRange(rootCategories.Where(rootCategory => !rootCategory.IsMruCategory &&
                rootCategory.IsSelectable && rootCategory.WebProject.IsWidgetWebProject));
            return newRootCategories;
        }

        /// <summary>
        /// On the first opening of a root submenu, adds one child submenu per child category, each
        /// filled lazily in the same way.
        /// </summary>
        private void doFillRootCategoryWidgetsMenu(BarSubItem rootCategoryItem, WebStyleRootCategory rootCategory)
        {
            // Tag serves as the loaded flag. It is set to true before any entries are added, so
            // later openings do nothing even when the category has no children.
            var loaded = rootCategoryItem.Tag.ToBoolean();
            if (!loaded)
            {
                using (new WaitCursor(this, WaitCursorOption.AllControlsOnThisForm))
                {
                    rootCategoryItem.Tag = true;

                    var childCategories = rootCategory.ChildCategories;
                    if (childCategories != null && childCategories.Count > 0)
                    {
                        // The placeholder is hidden only when real child entries follow.
                        rootCategoryItem.ItemLinks[0].Item.Visibility = BarItemVisibility.Never;
                        foreach (var childCategory in childCategories)
                        {
                            var childCategoryItem = new BarSubItem();
                            rootCategoryItem.ItemLinks.Add(childCategoryItem);
                            childCategoryItem.Caption = escapeMenuName(childCategory.UIName);


                            var category = childCategory;
                            childCategoryItem.GetItemData += (param0, param1) => { doFillChildCategoryWidgetsMenu(childCategoryItem, rootCategory, category); };

                            childCategoryItem.ItemLinks.Add(new BarButtonItem()
                                {
                                    Caption = Properties.Resources.PageItemStylesForm_doFillWidgetsMenu__No_items_present_,
                                    Visibility = BarItemVisibility.Always
                                });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On the first opening of a child submenu, lists the matching widget styles as buttons.
        /// Clicking one copies that style into the current project.
        /// </summary>
        private void doFillChildCategoryWidgetsMenu(BarSubItem childCategoryItem, WebStyleRootCategory rootCategory, WebStyleChildCategory childCategory)
        {
            var loaded = childCategoryItem.Tag.ToBoolean();
            if (!loaded)
            {
                using (new WaitCursor(this, WaitCursorOption.AllControlsOnThisForm))
                {
                    childCategoryItem.Tag = true;


                    // Queries the widget styles of the current edit mode that belong to this root
                    // and child category.
                    IList<WebStyleBase> styles = this.getWidgetStylesForChildCategory(rootCategory, childCategory);

                    if (styles != null && styles.Count > 0)
                    {
                        // When no style matches, the "no items" placeholder stays visible.
                        childCategoryItem.ItemLinks[0].Item.Visibility = BarItemVisibility.Never;
                        foreach (var style in styles)
                        {
                            var styleItem = new BarButtonItem();
                            childCategoryItem.ItemLinks.Add(styleItem);
                            styleItem.Caption = escapeMenuName(style.UINameIntelligent);

                            var s = style;
                            // The click opens the copy dialog for the captured style, with the
                            // local web project as the destination.
                            styleItem.ItemClick += (param0, param1) => copyStyleFromWidgetsToLocalDatabase(s);
                        }
                    }

                }
            }
        }


        /// <summary>
        /// An ampersand marks a mnemonic in menu captions, so it is doubled to show literally; for
        /// example, "Tips &amp; Tricks" becomes "Tips &amp;&amp; Tricks". A literal backslash-n
        /// sequence in a name becomes a real line break. Null or empty names are returned as they
        /// are.
        /// </summary>
        private static string escapeMenuName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            name = name.Replace("&", "&&");
            name = name.Replace("\\n", Environment.NewLine);
            return name;
        }

        /// <summary>
        /// Copies a widget style into the current web project through the same dialog path as the
        /// Copy button.
        /// </summary>
        private void copyStyleFromWidgetsToLocalDatabase(WebStyleBase style)
        {
            this.doCopyStyle(style, MainHost.Current.WebProject);
        }


        /// <summary>
        /// Queries the widgets project's style manager for the current edit mode's kind, always
        /// with merged lookup. Visibility is global in manufacturer installations and private
        /// otherwise. The result is then narrowed to the given categories.
        /// </summary>
        private IList<WebStyleBase> getWidgetStylesForChildCategory(WebStyleRootCategory rootCategory, WebStyleChildCategory childCategory)
        {
            var isManufacturerInstallation = MainHost.Current.IsManufacturerInstallation;

            if (_editMode == StyleEditMode.DatabaseStyles)
            {
                var styles = MainHost.Current.WebProject.WidgetsWebProject.StyleManager.GetAllDatabaseStyles(
                    isManufacturerInstallation ? WebStyleVisibilityKind.Global : WebStyleVisibilityKind.Private,
                    WebStyleLookupKind.Merged);
                return filterStyles(styles, rootCategory, childCategory);
            }
            else
            {
                var styles = MainHost.Current.WebProject.WidgetsWebProject.StyleManager.GetAllArticleStyles(
                    isManufacturerInstallation ? WebStyleVisibilityKind.Global : WebStyleVisibilityKind.Private,
                    WebStyleLookupKind.Merged);
                return filterStyles(styles, rootCategory, childCategory);
            }
        }

        /// <summary>
        /// A style matches only when both its root and child category internal names equal the
        /// given ones, compared case-insensitively with the invariant culture. The result is a new
        /// list, empty when nothing matches.
        /// </summary>
        private static IList<WebStyleBase> filterStyles(IEnumerable<WebStyleBase> styles, WebStyleRootCategory rootCategory, WebStyleChildCategory childCategory)
        {
            return styles.Where(style => string.Compare(style.RootCategoryInternalName, rootCategory.InternalName, StringComparison.InvariantCultureIgnoreCase) == 0 &&
                string.Compare(style.ChildCategoryInternalName, childCategory.InternalName, StringComparison.InvariantCultureIgnoreCase) == 0).ToList();
        }

        #endregion




        #region event handlers - general

        private void PageItemStylesForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                filterTextBox.Properties.Buttons[0].Visible = false;

                // Manufacturer installations hide the copy-from-widgets submenu, and all other
                // installations hide the two bulk items.
                if (MainHost.Current.IsManufacturerInstallation)
                {
                    buttonWidgetStylesSubMenu.Visibility = BarItemVisibility.Never;
                }
                else
                {
                    buttonDeleteStylesInMultipleWebsites.Visibility = BarItemVisibility.Never;
                    buttonCopyStylesToMultipleWebsites.Visibility = BarItemVisibility.Never;
                }

                // Sizes the form for a suggested 80 percent zoom, without keeping the designed
                // width-to-height ratio, and then centers it on the owner.
                var restoreInformation = new RestoreInformation
                    {
                        RespectWindowRatio = false,
                        SuggestZoomPercent = 80,
                        ZoomOrientation = ZoomOrientation.Regular
                    };
                this.ZoomForm(restoreInformation);

                this.CenterToParent();

                // The key joins the form name and the control name, the same key that FormClosing
                // saves under. The current trimmed text is the fallback when nothing was saved
                // yet.
                filterTextBox.Text = PersistanceHelper.RestoreValue(Name + @"." + @"filterTextBox" + @"." + @"Text", filterTextBox.Text.Trim()) as string;

                // The filter text has to be restored before InitiallyFillLists, because
                // applyFilter reads it there.
                this.InitiallyFillLists();
                this.FillItemToControls();

                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Refills the web project's page-item selection cache after the window closes, whether or
        /// not any style was changed.
        /// </summary>
        private void PageItemStylesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainHost.Current.WebProject.PageItemSelectionCacheManager.Refill();
        }
        #endregion


        #region actions

        /// <summary>
        /// Creates an unsaved style of the mode's kind and stores it only when the edit dialog
        /// returns OK. Cancelling leaves nothing behind.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            if (EditMode == StyleEditMode.DatabaseStyles)
            {
                var style = new WebDatabaseStyle(MainHost.Current.WebProject);
                using (var form = new PageItemStyleEditForm())
                {
                    form.Initialize(style, false);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        style.Store();

                        populateGrid(true);
                    }
                }
            }
            else
            {
                var style = new WebArticleStyle(MainHost.Current.WebProject);
                using (var form = new PageItemStyleEditForm())
                {
                    form.Initialize(style, false);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        style.Store();
                        // For article styles the grid is rebuilt in the finally block, so the
                        // stored style appears even when item template creation throws. The
                        // exception still propagates after the rebuild.
                        try
                        {
                            manufactureItemTemplate(style);
                        }
                        finally
                        {
                            populateGrid(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the live style object of the first selected row in the edit dialog and rebuilds
        /// the grid on OK. This handler calls no Store itself, unlike the new and copy paths.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            var style = ((StyleWrapper)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0])).Style;
            using (var form = new PageItemStyleEditForm())
            {
                form.Initialize(style, false);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    populateGrid(true);
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected row is handled. DoUpdateUI enables this button only when
            // exactly one data row is selected.
            var style = ((StyleWrapper)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0])).Style;

            if (EditMode == StyleEditMode.DatabaseStyles)
            {
                // Manufacturer installations may delete a style even while it is in use.
                // Elsewhere, a style still referenced by name is refused with a warning.
                if (MainHost.Current.IsManufacturerInstallation || !MainHost.Current.WebProject.StyleManager.IsDatabaseStyleUsed(style.Name))
                {
                    // The confirmation defaults to the second button, No, so pressing Enter keeps
                    // the style.
                    if (MainHost.Current.MessageBoxShow(new MyMessageBoxInformation
                        {
                            Owner = this,
                            Text = Properties.Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedStyle,
                            Caption = RuntimeBaseConfiguration.ApplicationTitle,
                            Buttons = MessageBoxButtons.YesNo,
                            Icon = MessageBoxIcon.Question,
                            DefaultButton = MessageBoxDefaultButton.Button2
                        }
                        .SetButtonText(DialogResult.Yes, Properties.Resources.SR_DeleteStyle)
                        .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel)) == DialogResult.Yes)
                    {
                        style.Delete();

                        // With false, no selection is restored, since the selected row has just
                        // been deleted.
                        populateGrid(false);
                    }
                }
                else
                {
                    MainHost.Current.MessageBoxShow(this, Properties.Resources.Str_UIPageItems_StyleCannotBeDeletedBecauseItIsCurrentlyInUse, RuntimeBaseConfiguration.ApplicationTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            else
            {
                // Same rules as the database branch, checked against article style usage.
                if (MainHost.Current.IsManufacturerInstallation || !MainHost.Current.WebProject.StyleManager.IsArticleStyleUsed(style.Name))
                {
                    if (MainHost.Current.MessageBoxShow(new MyMessageBoxInformation
                        {
                            Owner = this,
                            Text = Properties.Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedStyle,
                            Caption = RuntimeBaseConfiguration.ApplicationTitle,
                            Buttons = MessageBoxButtons.YesNo,
                            Icon = MessageBoxIcon.Question,
                            DefaultButton = MessageBoxDefaultButton.Button2
                        }
                        .SetButtonText(DialogResult.Yes, Properties.Resources.SR_DeleteStyle)
                        .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel)) == DialogResult.Yes)
                    {
                        style.Delete();

                        populateGrid(false);
                    }
                }
                else
                {
                    MainHost.Current.MessageBoxShow(this, Properties.Resources.Str_UIPageItems_StyleCannotBeDeletedBecauseItIsCurrentlyInUse, RuntimeBaseConfiguration.ApplicationTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }

        /// <summary>
        /// Copies the selected style within its own web project.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            var style = ((StyleWrapper)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0])).Style;
            doCopyStyle(style, style.WebProject);
        }

        /// <summary>
        /// Clones sourceStyle into destinationProject, lets the user adjust the clone in the edit
        /// dialog, and stores it only on OK.
        /// </summary>
        private void doCopyStyle(WebStyleBase sourceStyle, WebProject destinationProject)
        {
            // Clones the style with StoreInformation.All and binds the clone to
            // destinationProject.
            var style = (WebStyleBase)sourceStyle.Clone(StoreInformation.All, destinationProject);
            // The clone's name is built from the resource format with the original name inserted,
            // before the dialog shows it.
            style.Name = string.Format(Properties.Resources.Str_UIPageItems_CopyOfStyle, style.Name);
            // ResetLoadedName is called after the rename and before the dialog opens.
            style.ResetLoadedName();

            using (var form = new PageItemStyleEditForm())
            {
                // Initialize gets true only on this copy path. New and edit pass false.
                form.Initialize(style, true);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    style.Store();
                    // Item templates are made only in article mode. The clone's kind follows the
                    // source style.
                    if (EditMode == StyleEditMode.ArticleStyles)
                    {
                        manufactureItemTemplate(style as WebArticleStyle);
                    }

                    // Restores the earlier single-row selection by handle after the new style has
                    // been stored.
                    populateGrid(true);
                }
            }
        }
        #endregion


        #region event handlers - general
        private void PageItemStylesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves under the same key that Load restores, so the filter text survives until the
            // next opening.
            PersistanceHelper.SaveValue(Name + @"." + @"filterTextBox" + @"." + @"Text", filterTextBox.Text.Trim());
        }

        /// <summary>
        /// Asks for a base folder, then deletes every selected style from the other projects under
        /// that folder in a background job with a progress window.
        /// </summary>
        private void buttonDeleteStylesInMultipleWebsites_ItemClick(object sender, ItemClickEventArgs e)
        {
            string baseFolderPath;
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.ShowNewFolderButton = false;
                // The last chosen folder is remembered under PrevStyleFolder and shared with bulk
                // copy. The user's personal documents folder is the first default.
                var prev = ConvertHelper.ToString(PersistanceHelper.RestoreValue("PrevStyleFolder", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
                folderBrowserDialog.SelectedPath = prev;

                folderBrowserDialog.Description = Properties.Resources.Str_UIHelper_PleaseSelectAFolder;

                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    baseFolderPath = folderBrowserDialog.SelectedPath;
                    PersistanceHelper.SaveValue("PrevStyleFolder", baseFolderPath);
                }
                else
                {
                    // Cancelling the folder dialog aborts the action without touching any style.
                    return;
                }
            }



            // The selected styles are collected into an array before the background job starts,
            // and the job's lambda only reads that array.
            var styles = this.stylesGridView.GetSelectedRows().Select(item => (StyleWrapper)this.stylesGridView.GetRow(item)).Select(wrapper => wrapper.Style).ToArray();

            // The using body is empty, so the progress object is created and disposed at once. The
            // grid rebuild runs only after disposal.
            using (new BackgroundWorkerLongProgressGui(MainHost.Current, (param0, param1) =>
                new StyleManagementController(MainHost.Current).DeleteStyleFromOtherProjects(styles, baseFolderPath)))
            {
            }


            populateGrid(true);
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Asks for a base folder in the same way as bulk delete, then copies the images and other
        /// properties of the selected styles into the other projects under that folder in a
        /// background job.
        /// </summary>
        private void buttonCopyStylesToMultipleWebsites_ItemClick(object sender, ItemClickEventArgs e)
        {
            string baseFolderPath;
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.ShowNewFolderButton = false;
                var prev = ConvertHelper.ToString(PersistanceHelper.RestoreValue("PrevStyleFolder", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
                folderBrowserDialog.SelectedPath = prev;

                folderBrowserDialog.Description = Properties.Resources.Str_UIHelper_PleaseSelectAFolder;

                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    baseFolderPath = folderBrowserDialog.SelectedPath;
                    PersistanceHelper.SaveValue("PrevStyleFolder", baseFolderPath);
                }
                else
                {
                    return;
                }
            }



            var styles = this.stylesGridView.GetSelectedRows().Select(item => (StyleWrapper)this.stylesGridView.GetRow(item)).Select(wrapper => wrapper.Style).ToArray();
            using (new BackgroundWorkerLongProgressGui(MainHost.Current, (param0, param1) =>
                new StyleManagementController(MainHost.Current).CopyStyleImagesAndOtherPropertiesToOtherProjects(styles, baseFolderPath)))
            {
            }



            // Only the button states are refreshed here. The grid itself is not rebuilt after
            // copying.
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Refreshes the enabled states when the actions menu opens, so the bulk items match the
        /// current selection.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            PerformUpdateUI();
        }

        private void stylesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void stylesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Updates the states first, so the double-click edits only when the current selection
        /// would enable the Edit button.
        /// </summary>
        private void stylesGridView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (buttonEdit.Enabled) buttonEdit.PerformClick();
        }
        #endregion


        #region manuf config

        /// <summary>
        /// Opens the category settings dialog. The button is visible only in manufacturer
        /// installations.
        /// </summary>
        private void buttonManufacturerConfiguration_Click(object sender, EventArgs e)
        {
            using (var manufacturerSettingsEditForm = new PageItemStylesManufacturerSettingsEditForm())
            {
                manufacturerSettingsEditForm.ShowDialog(this);
            }

        }
        #endregion


        #region custom sorting

        /// <summary>
        /// All three grid columns use custom sort mode. Each comparison goes to the matching
        /// wrapper comparer and is marked handled, so the grid's own value sorting is not used.
        /// </summary>
        private void stylesGridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            var wrapper1 = (StyleWrapper)e.RowObject1;
            var wrapper2 = (StyleWrapper)e.RowObject2;


            if (e.Column == rootCategoryGridColumn)
            {
                e.Result = wrapper1.CompareRootCategory(wrapper2);
                e.Handled = true;
            }
            else if (e.Column == categoryGridColumn)
            {
                e.Result = wrapper1.CompareCategory(wrapper2);
                e.Handled = true;
            }
            else if (e.Column == nameGridColumn)
            {
                e.Result = wrapper1.CompareStyle(wrapper2);
                e.Handled = true;
            }
            else
            {
                // The grid has exactly three columns, and any other column throws.
                throw new Exception();
            }
        }
        #endregion



        #region StyleWrapper

        /// <summary>
        /// Binding row of the grid. Its string properties are the column field names and the filter
        /// fields, and its compare methods drive the custom sort. Category lookups run again on
        /// every property read or comparison.
        /// </summary>
        private class StyleWrapper
        {
            private readonly WebStyleBase _style;

            /// <summary>
            /// Holds the style as given, and every property reads through to it.
            /// </summary>
            public StyleWrapper(WebStyleBase style)
            {
                _style = style;
            }

            #region properties

            public WebStyleBase Style
            {
                get
                {
                    return _style;
                }
            }

            /// <summary>
            /// Shows "UI name (name)" when the UI name differs from the stored name. For example,
            /// UI name Teaser with name teaser1 shows "Teaser (teaser1)"; otherwise only the name
            /// is shown.
            /// </summary>
            public string Name
            {
                get
                {
                    if (_style.UINameIntelligent != _style.Name) return string.Format("{0} ({1})", _style.UINameIntelligent, _style.Name);
                    return _style.Name;
                }
            }

            /// <summary>
            /// Falls back to the child category default name when the category is not found, so
            /// unmatched styles group under one heading.
            /// </summary>
            public string CategoryName
            {
                get
                {
                    WebStyleChildCategory childCategory = getChildCategoryByInternalName(_style);
                    if (childCategory != null)
                    {
                        return childCategory.UIName;
                    }
                    return WebStyleChildCategory.DefaultName;
                }
            }

            /// <summary>
            /// Falls back to the root category default name when no root category matches the
            /// style's internal name.
            /// </summary>
            public string RootCategoryName
            {
                get
                {
                    WebStyleRootCategory rootCategory = getRootCategoryByInternalName(_style);
                    if (rootCategory != null)
                    {
                        return rootCategory.UIName;
                    }
                    return WebStyleRootCategory.DefaultName;
                }
            }

            /// <summary>
            /// The child category's order position, or 0 when the category is not found.
            /// </summary>
            public int CategoryOrderPosition
            {
                get
                {
                    WebStyleChildCategory childCategory = getChildCategoryByInternalName(_style);
                    if (childCategory != null)
                    {
                        return childCategory.OrderPosition;
                    }

                    return 0;
                }
            }

            /// <summary>
            /// The root category's order position, or 0 when the category is not found.
            /// </summary>
            public int RootCategoryOrderPosition
            {
                get
                {
                    WebStyleRootCategory rootCategory = getRootCategoryByInternalName(_style);
                    if (rootCategory != null)
                    {
                        return rootCategory.OrderPosition;
                    }

                    return 0;
                }
            }

            /// <summary>
            /// Exposes the style's NormalOrderPosition.
            /// </summary>
            public int OrderPosition
            {
                get
                {
                    return _style.NormalOrderPosition;
                }
            }
            #endregion

            #region comparison
            /// <summary>
            /// Orders by the root categories' own IComparable. When either style has no root
            /// category, the pair counts as equal.
            /// </summary>
            public int CompareRootCategory(StyleWrapper o)
            {
                IComparable c1;
                IComparable c2;

                c1 = getRootCategoryByInternalName(_style);
                c2 = getRootCategoryByInternalName(o._style);


                if (c1 != null && c2 != null)
                {
                    return c1.CompareTo(c2);
                }
                return 0;
            }

            /// <summary>
            /// Same rule for child categories: a missing category on either side makes the pair
            /// equal.
            /// </summary>
            public int CompareCategory(StyleWrapper o)
            {
                IComparable c1;
                IComparable c2;

                c1 = getChildCategoryByInternalName(_style);
                c2 = getChildCategoryByInternalName(o._style);

                if (c1 != null && c2 != null)
                {
                    return c1.CompareTo(c2);
                }
                return 0;
            }

            /// <summary>
            /// Orders by the styles' own IComparable, and the pair counts as equal when either
            /// style is null.
            /// </summary>
            public int CompareStyle(StyleWrapper o)
            {
                IComparable c1;
                IComparable c2;

                c1 = _style;
                c2 = o._style;

                if (c1 != null && c2 != null)
                {
                    return c1.CompareTo(c2);
                }

                return 0;

            }
            #endregion
        }
        #endregion

        #region filtering

        /// <summary>
        /// Restarting the timer on each edit debounces typing, so the filter runs only after a
        /// pause with no further change.
        /// </summary>
        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            filterTimer.Stop();
            filterTimer.Start();
        }

        /// <summary>
        /// Set on the first opening of the widget submenu, so its root level is built once for each
        /// form instance.
        /// </summary>
        private bool _everFilledWidgetsMenu;
        /// <summary>
        /// Last applied filter in lower case. A tick that sees the same text skips re-filtering, so
        /// a change in letter case alone does not re-filter.
        /// </summary>
        private string _previousFilter;

        private void filterTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped at once, so each pause produces a single tick.
            filterTimer.Stop();

            var filter = filterTextBox.Text.Trim().ToLowerInvariant();
            if (_previousFilter != filter)
            {
                _previousFilter = filter;

                // Layout is suspended while the filter is applied and resumed without an immediate
                // layout pass.
                SuspendLayout();
                applyFilter();
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// The widget submenu's root level is built on its first opening, not when the form loads.
        /// </summary>
        private void buttonWidgetStylesSubMenu_GetItemData(object sender, EventArgs e)
        {
            if (!_everFilledWidgetsMenu)
            {
                _everFilledWidgetsMenu = true;
                doFillWidgetsMenu();
            }
        }
        #endregion

        /// <summary>
        /// Clears the text and applies the empty filter right away. Stopping the timer cancels the
        /// tick that the text change just started, and resetting _previousFilter keeps it in step
        /// with the now empty box.
        /// </summary>
        private void filterTextBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            filterTextBox.Text = string.Empty;
            filterTextBox.Properties.Buttons[0].Visible = false;
            filterTimer.Stop();
            applyFilter();
            _previousFilter = string.Empty;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns the bar manager, popup menu and filter
        /// timer, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid groups by root and child category (GroupCount 2), sorts all
        /// three columns ascending through custom sorting, and shows only the name column. Column
        /// headers, the filter panel and user grouping are switched off, and the popup menu holds
        /// the widget submenu followed by the two bulk items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageItemStylesForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.buttonManufacturerConfiguration = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.filterTextBox = new SolsaRel.Skinning.CustomButtonEdit.MyButtonEdit();
            this.stylesGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.stylesGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.rootCategoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonDeleteStylesInMultipleWebsites = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCopyStylesToMultipleWebsites = new DevExpress.XtraBars.BarButtonItem();
            this.buttonWidgetStylesSubMenu = new DevExpress.XtraBars.BarSubItem();
            this.buttonNoWidgetStylesPresent = new DevExpress.XtraBars.BarButtonItem();
            this.actionsButton = new SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            this.popupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.buttonCopy = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonDelete = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonEdit = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonNew = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonClose = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonManufacturerConfiguration);
            this.panelControl1.Controls.Add(this.filterTextBox);
            this.panelControl1.Controls.Add(this.stylesGridControl);
            this.panelControl1.Controls.Add(this.actionsButton);
            this.panelControl1.Controls.Add(this.buttonCopy);
            this.panelControl1.Controls.Add(this.buttonDelete);
            this.panelControl1.Controls.Add(this.buttonEdit);
            this.panelControl1.Controls.Add(this.buttonNew);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(637, 369);
            this.panelControl1.TabIndex = 0;
            // 
            // buttonManufacturerConfiguration
            // 
            this.buttonManufacturerConfiguration.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonManufacturerConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonManufacturerConfiguration.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonManufacturerConfiguration.Appearance.Options.UseFont = true;
            this.buttonManufacturerConfiguration.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonManufacturerConfiguration.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonManufacturerConfiguration.Location = new System.Drawing.Point(528, 213);
            this.buttonManufacturerConfiguration.Name = "buttonManufacturerConfiguration";
            this.buttonManufacturerConfiguration.Size = new System.Drawing.Size(93, 28);
            this.buttonManufacturerConfiguration.TabIndex = 7;
            this.buttonManufacturerConfiguration.Text = "Kategorien";
            this.buttonManufacturerConfiguration.WantDrawFocusRectangle = true;
            this.buttonManufacturerConfiguration.Click += new System.EventHandler(this.buttonManufacturerConfiguration_Click);
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextBox.CueText = "Filter";
            this.filterTextBox.Location = new System.Drawing.Point(16, 323);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.filterTextBox.Properties.Appearance.Options.UseFont = true;
            this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filterTextBox.Properties.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            this.filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), true)});
            this.filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Size = new System.Drawing.Size(504, 30);
            this.filterTextBox.TabIndex = 6;
            this.filterTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_ButtonClick);
            this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            // 
            // stylesGridControl
            // 
            this.stylesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stylesGridControl.Location = new System.Drawing.Point(16, 16);
            this.stylesGridControl.MainView = this.stylesGridView;
            this.stylesGridControl.MenuManager = this.barManager;
            this.stylesGridControl.Name = "stylesGridControl";
            this.stylesGridControl.Size = new System.Drawing.Size(504, 300);
            this.stylesGridControl.TabIndex = 0;
            this.stylesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.stylesGridView});
            // 
            // stylesGridView
            // 
            this.stylesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.rootCategoryGridColumn,
            this.categoryGridColumn,
            this.nameGridColumn});
            this.stylesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.stylesGridView.GridControl = this.stylesGridControl;
            this.stylesGridView.GroupCount = 2;
            this.stylesGridView.GroupFormat = "[#image]{1} {2}";
            this.stylesGridView.Name = "stylesGridView";
            this.stylesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.stylesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.stylesGridView.OptionsBehavior.Editable = false;
            this.stylesGridView.OptionsCustomization.AllowFilter = false;
            this.stylesGridView.OptionsCustomization.AllowGroup = false;
            this.stylesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.stylesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.stylesGridView.OptionsSelection.MultiSelect = true;
            this.stylesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.stylesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.stylesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.stylesGridView.OptionsView.ShowColumnHeaders = false;
            this.stylesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.stylesGridView.OptionsView.ShowGroupPanel = false;
            this.stylesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.stylesGridView.OptionsView.ShowIndicator = false;
            this.stylesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.stylesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.rootCategoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.categoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.stylesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.stylesGridView_SelectionChanged);
            this.stylesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.stylesGridView_FocusedRowChanged);
            this.stylesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.stylesGridView_CustomColumnSort);
            this.stylesGridView.DoubleClick += new System.EventHandler(this.stylesGridView_DoubleClick);
            // 
            // rootCategoryGridColumn
            // 
            this.rootCategoryGridColumn.Caption = "Root category";
            this.rootCategoryGridColumn.FieldName = "RootCategoryName";
            this.rootCategoryGridColumn.Name = "rootCategoryGridColumn";
            this.rootCategoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // categoryGridColumn
            // 
            this.categoryGridColumn.Caption = "Kategorie";
            this.categoryGridColumn.FieldName = "CategoryName";
            this.categoryGridColumn.Name = "categoryGridColumn";
            this.categoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Name";
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowMove = false;
            this.nameGridColumn.OptionsColumn.AllowSize = false;
            this.nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nameGridColumn.OptionsColumn.ReadOnly = true;
            this.nameGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.nameGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 0;
            this.nameGridColumn.Width = 362;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonDeleteStylesInMultipleWebsites,
            this.buttonCopyStylesToMultipleWebsites,
            this.buttonWidgetStylesSubMenu,
            this.buttonNoWidgetStylesPresent});
            this.barManager.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(637, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 413);
            this.barDockControlBottom.Size = new System.Drawing.Size(637, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 413);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(637, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 413);
            // 
            // buttonDeleteStylesInMultipleWebsites
            // 
            this.buttonDeleteStylesInMultipleWebsites.Caption = "Stil in mehreren Websites löschen";
            this.buttonDeleteStylesInMultipleWebsites.Id = 0;
            this.buttonDeleteStylesInMultipleWebsites.Name = "buttonDeleteStylesInMultipleWebsites";
            this.buttonDeleteStylesInMultipleWebsites.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDeleteStylesInMultipleWebsites_ItemClick);
            // 
            // buttonCopyStylesToMultipleWebsites
            // 
            this.buttonCopyStylesToMultipleWebsites.Caption = "Bilder und andere Eigenschaften des Stils in mehrere Websites kopieren";
            this.buttonCopyStylesToMultipleWebsites.Id = 1;
            this.buttonCopyStylesToMultipleWebsites.Name = "buttonCopyStylesToMultipleWebsites";
            this.buttonCopyStylesToMultipleWebsites.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCopyStylesToMultipleWebsites_ItemClick);
            // 
            // buttonWidgetStylesSubMenu
            // 
            this.buttonWidgetStylesSubMenu.Caption = "Widget-Stil kopieren";
            this.buttonWidgetStylesSubMenu.Id = 2;
            this.buttonWidgetStylesSubMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoWidgetStylesPresent)});
            this.buttonWidgetStylesSubMenu.Name = "buttonWidgetStylesSubMenu";
            this.buttonWidgetStylesSubMenu.GetItemData += new System.EventHandler(this.buttonWidgetStylesSubMenu_GetItemData);
            // 
            // buttonNoWidgetStylesPresent
            // 
            this.buttonNoWidgetStylesPresent.Caption = "(Keine Stile vorhanden)";
            this.buttonNoWidgetStylesPresent.Enabled = false;
            this.buttonNoWidgetStylesPresent.Id = 3;
            this.buttonNoWidgetStylesPresent.Name = "buttonNoWidgetStylesPresent";
            // 
            // actionsButton
            // 
            this.actionsButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.actionsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.actionsButton.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.actionsButton.Appearance.Options.UseFont = true;
            this.actionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.actionsButton.DropDownControl = this.popupMenu;
            this.actionsButton.Image = ((System.Drawing.Image)(resources.GetObject("actionsButton.Image")));
            this.actionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.actionsButton.Location = new System.Drawing.Point(528, 167);
            this.actionsButton.Name = "actionsButton";
            this.actionsButton.Size = new System.Drawing.Size(93, 28);
            this.actionsButton.TabIndex = 5;
            this.actionsButton.Text = "Aktionen";
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonWidgetStylesSubMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDeleteStylesInMultipleWebsites, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopyStylesToMultipleWebsites)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // buttonCopy
            // 
            this.buttonCopy.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCopy.Appearance.Options.UseFont = true;
            this.buttonCopy.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCopy.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCopy.Location = new System.Drawing.Point(528, 132);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(93, 28);
            this.buttonCopy.TabIndex = 4;
            this.buttonCopy.Text = "&Kopieren";
            this.buttonCopy.WantDrawFocusRectangle = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.Location = new System.Drawing.Point(528, 86);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(93, 28);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "&Löschen";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonEdit.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonEdit.Location = new System.Drawing.Point(528, 51);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(93, 28);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.Text = "&Bearbeiten";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.Location = new System.Drawing.Point(528, 16);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(93, 28);
            this.buttonNew.TabIndex = 1;
            this.buttonNew.Text = "&Neu";
            this.buttonNew.WantDrawFocusRectangle = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonClose.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonClose.Location = new System.Drawing.Point(530, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(93, 28);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "Schließen";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 369);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(637, 44);
            this.formBottomPanel1.TabIndex = 6;
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // PageItemStylesForm
            // 
            this.AcceptButton = this.buttonClose;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(637, 413);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(653, 449);
            this.Name = "PageItemStylesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seitenelement-Stile bearbeiten";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageItemStylesForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PageItemStylesForm_FormClosed);
            this.Load += new System.EventHandler(this.PageItemStylesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Selects which style kind the form lists, creates and copies. ArticleStyles is the
        /// default value.
        /// </summary>
        public enum StyleEditMode
        {
            ArticleStyles,
            DatabaseStyles
        }
    }
}
