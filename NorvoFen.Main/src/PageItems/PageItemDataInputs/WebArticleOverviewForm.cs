/*
 * Edits the settings of one article-overview field in a tabbed dialog, moving them between a
 * key/value dictionary and the controls. Every key is the field definition's name plus a suffix,
 * so Initialize must run before SetValues or GetValues, and the combo lists must be filled before
 * SetValues for its area and sort lookups to find entries. SetValues loads dates, area, count,
 * sort, SQL texts and included pages into the controls. GetValues validates the dates and writes
 * everything back, then derives the final Filter and Sort values from what it wrote. The included
 * pages live in a List<Wrapper> that is the grid's data source and is shared by the add, remove
 * and save paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.Data.Caching;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageItems.PageItemDataInputs
{
    public partial class WebArticleOverviewForm : SolsaRel.Skinning.CustomForm.DevExpressXtraFormBase, IGetSetValueArray
    {
        /// <summary>
        /// Set by Initialize; its Name prefixes every dictionary key, so a name "X" gives keys such
        /// as "XDateBegin" and "XCount". While it is null, SetValues and GetValues throw
        /// NullReferenceException.
        /// </summary>
        private WebStyleFieldDefinitionWebArticleOverview _fieldDef;
        /// <summary>
        /// Both Initialize and Load call InitiallyFillLists; this flag makes the second call a
        /// no-op so the combo items, and the selections SetValues made in them, are not cleared.
        /// </summary>
        private bool _listsInitiallyFilled;


        public WebArticleOverviewForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each optional filter part is restored together with its enabling checkbox, and missing
        /// or unparsable values fall back to defaults instead of failing.
        /// </summary>
        public void SetValues(StringObjectDictionary valuesToReadFrom)
        {
            var fieldName = _fieldDef.Name;

            // A valid stored date checks the box and keeps only its date part; anything else
            // unchecks it, so GetValues ignores the picker's value.
            var createDateBeginObj = ConvertHelper.ToDateTime( valuesToReadFrom[fieldName + "DateBegin"] );
            if (DateTimeHelper.IsDateValid(createDateBeginObj))
            {
                createDateFromDateTimePicker.DateTime = createDateBeginObj.Date;
                label5.Checked = true;
            }
            else
            {
                createDateFromDateTimePicker.DateTime = DateTime.MinValue;
                label5.Checked = false;
            }

            var createDateEndObj = ConvertHelper.ToDateTime(valuesToReadFrom[fieldName + "DateEnd"]);
            if (DateTimeHelper.IsDateValid(createDateEndObj))
            {
                createDateToDateTimePicker.DateTime = createDateEndObj.Date;
                label6.Checked = true;
            }
            else
            {
                createDateToDateTimePicker.DateTime = DateTime.MinValue;
                label6.Checked = false;
            }

            // The match is case-insensitive, and findString returns -1 for an unknown or empty
            // area.
            var areaIndex = findString(areaComboBox, ConvertHelper.ToString(valuesToReadFrom[fieldName + "Area"], String.Empty));
            areaIndex = Math.Max(areaIndex, 0); // Da noch einen Eintrag einfügen (*alle* Bereiche), ggf. Standardeintrag
            areaComboBox.SelectedIndex = areaIndex;

            var numberOfArticlesToShow = ConvertHelper.ToInt32(valuesToReadFrom[fieldName + "Count"]);
            // The stored count is clamped into the spin editor's range, so with the designer's
            // MaxValue of 100 a stored 250 shows as 100.
            numberOfArticlesToShowControl.Value = Math.Min(numberOfArticlesToShowControl.Properties.MaxValue, Math.Max(numberOfArticlesToShowControl.Properties.MinValue, numberOfArticlesToShow));

            var sortFieldsInfoValue = ConvertHelper.ToString(valuesToReadFrom[fieldName + "SortField"], String.Empty);
            // Index 0 (creation date) stays selected when SortField is empty or matches no entry;
            // entries are matched on Item2, the stored key, ignoring case, so "name" selects the
            // Name entry.
            sortArticlesByComboBox.SelectedIndex = 0;
            if (!String.IsNullOrEmpty(sortFieldsInfoValue))
            {
                foreach (MyTuple<string, string> obj in sortArticlesByComboBox.Properties.Items)
                {
                    var objAsSortFieldList = obj.Item2;
                    if (String.Compare(objAsSortFieldList, sortFieldsInfoValue, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        sortArticlesByComboBox.SelectedItem = obj;
                        break;
                    }
                }
            }

            // A missing flag means descending; both check edits are set explicitly because they
            // form one radio group.
            var sortByDescending = ConvertHelper.ToBoolean(valuesToReadFrom[fieldName + "SortDescending"], true);
            sortDescendingRadioButton.Checked = sortByDescending;
            sortAscendingRadioButton.Checked = !sortByDescending;

            sqlFilterTextBox.Text = ConvertHelper.ToString(valuesToReadFrom[fieldName + "SqlFilter"], String.Empty);
            sqlSortTextBox.Text = ConvertHelper.ToString(valuesToReadFrom[fieldName + "SqlSort"], String.Empty);

            // EnhancedPages holds "id~deep" entries separated by ';', so "6~1;209~0" gives (6,
            // true) and (209, false). The older Pages list holds IDs only, is used only when
            // EnhancedPages has no non-empty entry, and its pages all get deep = false.
            var pages = ConvertHelper.ToString(valuesToReadFrom[fieldName + "Pages"], String.Empty).Split(';');
            var enhancedPages = ConvertHelper.ToString(valuesToReadFrom[fieldName + "EnhancedPages"], String.Empty).Split(';');

            var wrapperList = new List<MyTuple<int, bool>>();
            if (enhancedPages.Any(ep => !string.IsNullOrEmpty(ep)))
            {
                foreach (var enhancedPage in enhancedPages)
                {
                    if (!string.IsNullOrEmpty(enhancedPage))
                    {
                        var enhancedPageSplits = enhancedPage.Split('~');
                        wrapperList.Add(new MyTuple<int, bool>(ConvertHelper.ToInt32(enhancedPageSplits[0]), ConvertHelper.ToBoolean(enhancedPageSplits[1])));
                    }
                }
            }
            else // Alt ggf.
            {
                wrapperList.AddRange(pages.Where(sc => !string.IsNullOrEmpty(sc)).Select(sc => new MyTuple<int, bool>(ConvertHelper.ToInt32(sc), false)));
            }

            var wrappers = new List<Wrapper>();
            foreach (var wrapperItem in wrapperList)
            {
                // IDs that no longer resolve to a page are skipped, so they disappear from the
                // list and are dropped the next time GetValues saves.
                var webPage = AppHost.MainHost.Current.WebProject.PageManager.GetPageByID(wrapperItem.Item1, DataCacheUsage.NormalCached);
                if (webPage.IsNullOrEmpty())
                {
                    continue;
                }
                var wrapper = new Wrapper(webPage, wrapperItem.Item2);
                wrappers.Add(wrapper);
            }

            // This list object is the one that the add and remove handlers and GetValues cast back
            // to List<Wrapper>.
            includePagesGridControl.DataSource = wrappers;
        }

        /// <summary>
        /// An unchecked date box leaves its date at DateTime.MinValue, which is invalid and is
        /// therefore stored as an empty string.
        /// </summary>
        public void GetValues(StringObjectDictionary valuesToWriteTo)
        {
            var createDateFrom = DateTime.MinValue;
            var createDateTo = DateTime.MinValue;
            if (label5.Checked)
            {
                createDateFrom = createDateFromDateTimePicker.DateTime;
            }
            if (label6.Checked)
            {
                createDateTo = createDateToDateTimePicker.DateTime;
            }

            // The range check runs before any key is written, so on failure the dictionary is left
            // untouched.
            if (DateTimeHelper.IsDateValid(createDateFrom) &&
               DateTimeHelper.IsDateValid(createDateTo) &&
               createDateFrom > createDateTo)
            {
                throw new ValidationException(Resources.Str_UIPageItems_TheStartDateMustBeLowerThanTheEndDate);
            }

            var fieldName = _fieldDef.Name;

            if (DateTimeHelper.IsDateValid(createDateFrom))
            {
                valuesToWriteTo[fieldName + "DateBegin"] = createDateFrom;
            }
            else
            {
                valuesToWriteTo[fieldName + "DateBegin"] = string.Empty;
            }

            if (DateTimeHelper.IsDateValid(createDateTo))
            {
                valuesToWriteTo[fieldName + "DateEnd"] = createDateTo;
            }
            else
            {
                valuesToWriteTo[fieldName + "DateEnd"] = string.Empty;
            }


            // SetValues always selects an entry, so this cast has an item to unbox after it has
            // run.
            var sortFields = (MyTuple<string, string>)sortArticlesByComboBox.SelectedItem;

            // The first combo entry is stored as the AllAreasName text, not as an empty value.
            valuesToWriteTo[fieldName + "Area"] = areaComboBox.SelectedItem as string;
            valuesToWriteTo[fieldName + "Count"] = numberOfArticlesToShowControl.Value;
            valuesToWriteTo[fieldName + "SortField"] = sortFields.Item2;
            valuesToWriteTo[fieldName + "SortDescending"] = sortDescendingRadioButton.Checked;

            valuesToWriteTo[fieldName + "SqlFilter"] = sqlFilterTextBox.Text;
            valuesToWriteTo[fieldName + "SqlSort"] = sqlSortTextBox.Text;

            // Three parallel ';'-joined strings are built, with a separator added before every
            // element after the first. Pages 6 (deep) and 209 give Pages "6;209" and EnhancedPages
            // "6~1;209~0"; an empty grid gives empty strings.
            var pages = String.Empty;
            var enhancedPages = String.Empty;
            var pageObjectIDs = String.Empty;
            foreach (var page in (List<Wrapper>)includePagesGridControl.DataSource)
            {
                // Alt ggf.
                if (!String.IsNullOrEmpty(pages))
                {
                    pages += ";";
                }

                if (!String.IsNullOrEmpty(enhancedPages))
                {
                    enhancedPages += ";";
                }

                if (!String.IsNullOrEmpty(pageObjectIDs))
                {
                    pageObjectIDs += ";";
                }

                pages += page.Page.ID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                enhancedPages += string.Format("{0}~{1}", page.Page.ID, (page.Deep ? 1 : 0));
                pageObjectIDs += WebHelper.BuildObjectIDString(page.Page.ObjectID, ObjectType.Page);
            }

            // Alt ggf.
            valuesToWriteTo[fieldName + "Pages"] = pages;

            valuesToWriteTo[fieldName + "EnhancedPages"] = enhancedPages;
            valuesToWriteTo[fieldName + "PageObjectIDs"] = pageObjectIDs;

            // This must stay after all the writes above, because the calculator reads the
            // dictionary that was just filled to produce the Filter and Sort values.
            var filterCalculator = new WebArticleOverviewFilterCalculator(_fieldDef.WebProject.NonWidgetsWebProject, _fieldDef, valuesToWriteTo); // Ausfüllen der Felder!
            valuesToWriteTo[fieldName + "Filter"] = filterCalculator.GetSqlFilterCode();
            valuesToWriteTo[fieldName + "Sort"] = filterCalculator.GetSqlSortCode();
        }

        /// <summary>
        /// This does nothing in design mode, while the host is exiting, or when the update
        /// controller declines the request.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (DesignMode || AppHost.MainHost.Current.IsExiting || !UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            createDateFromDateTimePicker.Enabled = label5.Checked;
            createDateToDateTimePicker.Enabled = label6.Checked;

            // buttonRemovePage_Click reads the first selected row, so enabling the button only for
            // exactly one selected row keeps it from running with an empty selection.
            buttonDelete.Enabled = (includePagesGridView.SelectedRowsCount == 1);
        }

        /// <summary>
        /// Diese nachträglichen Initialisierungen gelten für den Dialog.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            // Returning early also skips base.InitiallyFillLists, so the base part runs only once.
            if (_listsInitiallyFilled)
            {
                return;
            }

            _listsInitiallyFilled = true;

            // Base muss auch aufgerufen werden!
            base.InitiallyFillLists();

            // Area names come from the template project's area infos for a freshly created page
            // object. AllAreasName is inserted first so that it is index 0, which SetValues falls
            // back to.
            var factoredPage = AppHost.MainHost.Current.WebProject.PageManager.FactorNewPage();
            var areaInfos = AppHost.MainHost.Current.WebProject.SettingsTemplateLink.PrimaryTemplateProject.GetAreaInfos(factoredPage);

            areaComboBox.Properties.Items.Clear();
            areaComboBox.Properties.Items.Add(WebArticleOverviewFilterCalculator.AllAreasName);
            foreach (var areaInfo in areaInfos.SortedValues)
            {
                areaComboBox.Properties.Items.Add(areaInfo.Name);
            }

            sortArticlesByComboBox.Properties.Items.Clear();
            // Each item pairs display text (Item1) with the sort key (Item2); SetValues matches on
            // Item2 and GetValues stores Item2.
            sortArticlesByComboBox.Properties.Items.Add(new MyTuple<string, string>(Resources.Str_UIPageItems_CreationDate, "DateCreated"));
            sortArticlesByComboBox.Properties.Items.Add(new MyTuple<string, string>(Resources.Str_UIPageItems_Name, "Name"));
            sortArticlesByComboBox.Properties.Items.Add(new MyTuple<string, string>(Resources.Str_UIPageItems_Position, "Position"));
            sortArticlesByComboBox.Properties.Items.Add(new MyTuple<string, string>(Resources.Str_UIPageItems_Creator, "Creator"));
        }

        // Damit kann Bereich und Sortierung angezeigt werden
        public void Initialize(WebStyleFieldDefinitionWebArticleOverview fieldDef)
        {
            // Filling the lists here lets a caller run SetValues before the form loads.
            _fieldDef = fieldDef;
            InitiallyFillLists();
        }


        /// <summary>
        /// This is a linear, case-insensitive search that returns the first matching index or -1,
        /// and each item is cast to string. With items {all, News, Blog}, "blog" returns 2.
        /// </summary>
        private static int findString(ComboBoxEdit comboBoxEdit, string defaultValueExpanded)
        {
            var index = 0;
            foreach (string sc in comboBoxEdit.Properties.Items)
            {
                if (String.Compare(sc, defaultValueExpanded, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return index;
                }
                ++index;
            }
            return -1;
        }

        // ********** WinForms **********

        private void ArticleOverviewForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // Load binds the side list to the tab pages, fills the lists (a no-op after
            // Initialize), and calls FillItemToControls. PerformUpdateUI then sets the initial
            // enabled states.
            CenterToParent();

            pageConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(xtraTabControl1);

            InitiallyFillLists();

            FillItemToControls();

            PerformUpdateUI();
        }

        private void ArticleOverviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonAddPage_Click(object sender, EventArgs e)
        {
            // The chosen page is appended as is, even if it is already listed. A plain List raises
            // no change notifications, so RefreshData is needed for the grid to show the new row.
            using (var pageSelectForm = new PageSelectForm())
            {
                if (pageSelectForm.ShowDialog(this) == DialogResult.OK)
                {
                    var asList = (List<Wrapper>)includePagesGridControl.DataSource;
                    asList.Add(new Wrapper(pageSelectForm.SelectedPage, pageSelectForm.IncludeChildPages));

                    includePagesGridView.RefreshData();

                    PerformUpdateUI();
                }
            }
        }

        private void buttonRemovePage_Click(object sender, EventArgs e)
        {
            // This removes exactly the one selected row that DoUpdateUI requires before it enables
            // the button.
            var row = (Wrapper)includePagesGridView.GetRow(includePagesGridView.GetSelectedRows()[0]);

            var asList = (List<Wrapper>)includePagesGridControl.DataSource;
            asList.Remove(row);

            includePagesGridView.RefreshData();
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK. On a validation failure the result is
        /// reset to None so the dialog stays open, and the exception is rethrown to be shown by
        /// outer handling.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (ValidationException)
            {
                DialogResult = DialogResult.None;
                throw;
            }
        }

        private void linkLabelInsertExample_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled stops the editor from trying to open "Beispiel" as a link;
            // the click only inserts sample SQL, with the year taken from the current date.
            e.Handled = true;

            sqlFilterTextBox.Text = String.Format("[DateCreated]>#05/23/{0} 23:59:59# " + Environment.NewLine + "AND ([PageID]=6 OR [PageID]=209)", DateTime.Now.Year);
            sqlSortTextBox.Text = "[Name] DESC";
        }

        private void includePagesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void includePagesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Toggling a date checkbox changes whether its picker is enabled, which DoUpdateUI
        /// recomputes.
        /// </summary>
        private void label5_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void label6_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// This is the immutable row object for the pages grid; PageName, DeepName and Path feed
        /// the grid columns by FieldName, and Page and Deep are what GetValues serializes.
        /// </summary>
        private class Wrapper
        {
            private readonly bool _deep;
            private readonly WebPage _page;


            public Wrapper(WebPage page, bool deep)
            {
                _page = page;
                _deep = deep;
            }


            public WebPage Page
            {
                get { return _page; }
            }

            public bool Deep
            {
                get { return _deep; }
            }

            public string DeepName
            {
                get
                {
                    if (!_deep)
                    {
                        return string.Empty; // Damit leer anstelle von "Nein" angezeigt wird.
                    }
                    return Resources.Str_Yes;
                }
            }

            public string PageName
            {
                get { return _page.Name; }
            }

            public string Path
            {
                get { return _page.TreePath; }
            }
        }
    }
}
