/*
 * A dialog that edits the settings of an article overview field: a creation-date range, an area,
 * an article count, a sort column and direction, an optional raw SQL filter and sort, and a list
 * of included pages. SetValues loads these from a StringObjectDictionary under keys that start
 * with the field definition's name, and GetValues writes them back. GetValues also adds Filter and
 * Sort strings, which CreateFilterCode and CreateSortCode build from the controls. Initialize must
 * run before either method, because _fieldDef supplies the key prefix and the date formatter. The
 * combo lists are filled only once, whether that happens through Initialize or through Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Pages;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using WebStyleFieldDefinitionWebArticleOverview = NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionWebArticleOverview;

namespace NorvoFen.Main.UI.PageItems.DataInputs
{
    public partial class WebArticleOverviewForm : RuntimeGui.BaseControls.DevExpressXtraFormBase,
        RuntimeGui.MiscControls.IGetSetValueArray
    {
        /// <summary>
        /// Set by Initialize. It gives every stored key its prefix and gives CreateFilterCode its
        /// DataQuerier for date literals.
        /// </summary>
        private WebStyleFieldDefinitionWebArticleOverview _fieldDef;

        /// <summary>
        /// The first area entry, which means "no area restriction". CreateFilterCode skips the area
        /// condition when it sees this text.
        /// </summary>
        private static string allAreasName { get { return Resources.Str_UIPageItems_AllAreas; } }

        /// <summary>
        /// InitiallyFillLists is reached from both Initialize and the Load handler. This flag keeps
        /// a second call from clearing the combos and rebuilding them.
        /// </summary>
        private bool _listsInitiallyFilled = false;

        #region Constructors
        public WebArticleOverviewForm()
        {
            InitializeComponent();
        }
        #endregion

        protected override void InitiallyFillLists()
        {
            if (!_listsInitiallyFilled)
            {
                _listsInitiallyFilled = true;

                base.InitiallyFillLists();

                // A freshly factored page is used only to ask the primary template for its areas.
                // Those areas follow the all-areas entry, which stays at index 0 and is the entry
                // SetValues falls back to.
                WebPage innerMostPage = MainHost.Current.WebProject.PageManager.FactorNewPage();
                WebPageAreaInfoCollection areaInfos =
                    MainHost.Current.WebProject.PrimaryTemplateProject.GetAreaInfos(innerMostPage);

                areaComboBox.Items.Clear();
                areaComboBox.Items.Add(allAreasName);
                foreach (WebPageAreaInfo areaInfo in areaInfos.SortedValues)
                    areaComboBox.Items.Add(areaInfo.Name);

                sortArticlesByComboBox.Items.Clear();
                // Each entry pairs display text with a column name. CreateSortCode and GetValues
                // use the column name (Second), and SetValues matches stored names against it
                // without regard to case.
                sortArticlesByComboBox.Items.Add(
                    new Pair(Resources.Str_UIPageItems_CreationDate, "DateCreated"));
                sortArticlesByComboBox.Items.Add(
                    new Pair(Resources.Str_UIPageItems_Name, "Name"));
                sortArticlesByComboBox.Items.Add(
                    new Pair(Resources.Str_UIPageItems_Position, "Position"));
                sortArticlesByComboBox.Items.Add(
                    new Pair(Resources.Str_UIPageItems_Creator, "Creator"));
            }
        }

        public void Initialize(WebStyleFieldDefinitionWebArticleOverview fieldDef)
        {
            _fieldDef = fieldDef;

            InitiallyFillLists();
        }

        #region Private Methods
        private void AddPageToIncludesList(Pair<WebPage, bool> tag)
        {
            ListViewItem item = new ListViewItem();
            // The subitems are filled before the item is added to the list view, so a row never
            // shows up without its columns.
            UpdatePageInIncludesList(item, tag);
            includePagesListView.Items.Add(item);
        }

        private static void UpdatePageInIncludesList(ListViewItem item, Pair<WebPage, bool> tag)
        {
            // A new ListViewItem has one subitem, so two more are added for the three columns:
            // name, "Yes" when child pages are included, and tree path. The Tag keeps the
            // page-and-flag pair, which CreateFilterCode and GetValues cast back.
            while (item.SubItems.Count < 3)
                item.SubItems.Add(string.Empty);
            item.SubItems[0].Text = tag.First.Name;
            item.SubItems[1].Text = tag.Second ? Resources.Str_Yes : string.Empty;
            item.SubItems[2].Text = tag.First.TreePath;
            item.Tag = tag;

            item.ImageKey = "page";
        }

        private string CreateFilterCode()
        {
            // Non-empty raw SQL filter text wins and is returned trimmed. Otherwise conditions are
            // joined, each ending in " AND ", and the final connector is handed to TrimEndWord.
            if (string.IsNullOrEmpty(sqlFilterTextBox.Text))
            {
                string code = string.Empty;

                if (createDateFromDateTimePicker.Checked)
                {
                    DateTime date = createDateFromDateTimePicker.Value; date = date.Date;
                    code += String.Format(" [DateCreated] >= {0} AND ",
                        _fieldDef.WebProject.DataQuerier.FormatDateAndTime(date));
                }
                if (createDateToDateTimePicker.Checked)
                {
                    // The start day is cut to midnight and the end day is pushed to 23:59:59, so
                    // the whole end day counts. For example, an end day picked at 10:00 becomes
                    // 23:59:59 of that day.
                    DateTime date = createDateToDateTimePicker.Value; date = date.Date + new TimeSpan(23, 59, 59);
                    code += String.Format(" [DateCreated] <= {0} AND ",
                        _fieldDef.WebProject.DataQuerier.FormatDateAndTime(date));
                }
                // The area condition is skipped for empty text, for the all-areas entry and for
                // "*". Single quotes are doubled, so a'b becomes 'a''b' inside the literal.
                if (!string.IsNullOrEmpty(areaComboBox.Text) && areaComboBox.Text != allAreasName &&
                    areaComboBox.Text != "*")
                {
                    code += String.Format(" [Area]='{0}' AND ",
                        areaComboBox.Text.Replace("'", "''"));
                }

                // Page conditions are OR-joined inside parentheses. For example, page 6 without
                // children and page 9 with an active child 12 give ( [PageID] = 6 OR  [PageID] = 9
                // OR  [PageID] = 12 ) after the trailing OR is trimmed.
                if (includePagesListView.Items.Count > 0)
                {
                    string pagesCode = string.Empty;

                    foreach (ListViewItem item in includePagesListView.Items)
                    {
                        Pair<WebPage, bool> pageAndIncludeSub = (Pair<WebPage, bool>)item.Tag;

                        if (pageAndIncludeSub.Second)
                            pagesCode += GetPagesDeepOrString(pageAndIncludeSub.First);
                        else
                            pagesCode += string.Format(" [PageID] = {0} OR ",
                                pageAndIncludeSub.First.ID);
                    }

                    pagesCode = WebPageManager.TrimEndWord(pagesCode, "OR");
                    // When every deep page is inactive, pagesCode stays blank and no empty
                    // parentheses are added.
                    if (!string.IsNullOrEmpty(pagesCode.Trim()))
                        code += "( " + pagesCode + ") ";
                }

                code = WebPageManager.TrimEndWord(code, "AND");
                return code;
            }

            return sqlFilterTextBox.Text.Trim();
        }

        private static string GetPagesDeepOrString(WebPage page)
        {
            // A page contributes its own ID only when it is active. Its children are still visited
            // in every case, so an inactive parent can still add active descendants.
            string barBar;

            if (page.IsActive)
                barBar = String.Format(" [PageID] = {0} OR ", page.ID);
            else
                barBar = string.Empty;
            WebPageCollection childPages = page.ChildPages;
            if (childPages != null)
            {
                foreach (WebPage childPage in childPages)
                    barBar += GetPagesDeepOrString(childPage);
            }
            return barBar;
        }

        private string CreateSortCode()
        {
            // Raw sort text wins when present. Otherwise the chosen column is bracketed, and "
            // DESC " is added when descending is checked, for example "[DateCreated] DESC ".
            if (string.IsNullOrEmpty(sqlSortTextBox.Text))
            {
                Pair pair = (Pair)sortArticlesByComboBox.SelectedItem;
                string code = String.Format("[{0}]", pair.Second as string);
                if (sortDescendingRadioButton.Checked)
                    code += " DESC ";
                return code;
            }

            return sqlSortTextBox.Text.Trim();
        }
        #endregion

        #region Interface implementation of IGetSetValueArray
        public void SetValues(StringObjectDictionary valuesToReadFrom)
        {
            string baseName = _fieldDef.Name;

            // A missing or invalid begin date leaves the picker unchecked, which means no lower
            // bound. A valid date is cut to its day.
            DateTime date = ConvertHelper.ToDateTime(valuesToReadFrom[baseName + "DateBegin"]);
            if (DateTimeHelper.IsDateValid(date))
            {
                createDateFromDateTimePicker.Value = date.Date;
                createDateFromDateTimePicker.Checked = true;
            }
            else
            {
                createDateFromDateTimePicker.Checked = false;
            }

            date = ConvertHelper.ToDateTime(valuesToReadFrom[baseName + "DateEnd"]);
            if (DateTimeHelper.IsDateValid(date))
            {
                createDateToDateTimePicker.Value = date.Date;
                createDateToDateTimePicker.Checked = true;
            }
            else
            {
                createDateToDateTimePicker.Checked = false;
            }

            // FindStringExact returns -1 for an unknown area, and Math.Max turns that into 0, the
            // all-areas entry.
            int index = Math.Max(
                areaComboBox.FindStringExact(
                    ConvertHelper.ToString(valuesToReadFrom[baseName + "Area"], string.Empty)), 0);
            areaComboBox.SelectedIndex = index;
            // The stored count is clamped into the control's range. A value above Maximum shows as
            // Maximum, and a value below Minimum shows as Minimum.
            numberOfArticlesToShowControl.Value = Math.Min(numberOfArticlesToShowControl.Maximum,
                                                           Math.Max(numberOfArticlesToShowControl.Minimum,
                                                                    (decimal)
                                                                    ConvertHelper.ToInt32(
                                                                        valuesToReadFrom[baseName + "Count"])));
            string sortField = ConvertHelper.ToString(valuesToReadFrom[baseName + "SortField"], string.Empty);
            // The first sort entry is preselected, so an empty or unknown stored sort field keeps
            // that entry.
            sortArticlesByComboBox.SelectedIndex = 0;
            if (!string.IsNullOrEmpty(sortField))
            {
                foreach (Pair pair in sortArticlesByComboBox.Items)
                {
                    string field = pair.Second as string;
                    if (string.Compare(field, sortField, true) == 0)
                    {
                        sortArticlesByComboBox.SelectedItem = pair;
                        break;
                    }
                }
            }
            // true is passed as the fallback when no direction is stored.
            sortDescendingRadioButton.Checked =
                ConvertHelper.ToBoolean(valuesToReadFrom[baseName + "SortDescending"], true);
            sqlFilterTextBox.Text = ConvertHelper.ToString(valuesToReadFrom[baseName + "SqlFilter"], string.Empty);
            sqlSortTextBox.Text = ConvertHelper.ToString(valuesToReadFrom[baseName + "SqlSort"], string.Empty);

            // Pages holds IDs separated by ";". EnhancedPages holds "ID~flag" entries and is
            // preferred when its first entry is non-empty. For example, "6~0;9~1" gives pairs (6,
            // flag 0) and (9, flag 1). Plain Pages entries always get false.
            string[] pages = ConvertHelper.ToString(
                valuesToReadFrom[baseName + "Pages"], string.Empty).Split(new[] { ';' });
            string[] subpages = ConvertHelper.ToString(
                valuesToReadFrom[baseName + "EnhancedPages"], string.Empty).Split(new[] { ';' });
            List<Pair<int, bool>> pairs = new List<Pair<int, bool>>();

            if (subpages.Length > 0 && !string.IsNullOrEmpty(subpages[0]))
            {
                foreach (string subpage in subpages)
                {
                    if (!string.IsNullOrEmpty(subpage))
                    {
                        string[] pageNrandIncludeSub = subpage.Split(new[] { '~' });
                        pairs.Add(new Pair<int, bool>(
                                      ConvertHelper.ToInt32(pageNrandIncludeSub[0]),
                                      ConvertHelper.ToBoolean(pageNrandIncludeSub[1])));
                    }
                }
            }
            else
            {
                foreach (string page in pages)
                {
                    if (!string.IsNullOrEmpty(page))
                    {
                        pairs.Add(new Pair<int, bool>(
                                      ConvertHelper.ToInt32(page),
                                      false));
                    }
                }
            }

            // IDs whose page lookup comes back null or empty are dropped without a message.
            includePagesListView.Items.Clear();
            foreach (Pair<int, bool> pair in pairs)
            {
                WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(pair.First);
                if (!EmptyHelper.IsNullOrEmpty(page))
                {
                    Pair<WebPage, bool> tag = new Pair<WebPage, bool>(page, pair.Second);
                    AddPageToIncludesList(tag);
                }
            }
        }

        public void GetValues(StringObjectDictionary valuesToWriteTo)
        {
            // MinValue stands for an unchecked picker. The order check runs only when both dates
            // pass IsDateValid.
            DateTime beginDate = DateTime.MinValue;
            DateTime endDate = DateTime.MinValue;

            if (createDateFromDateTimePicker.Checked)
            {
                DateTime date = createDateFromDateTimePicker.Value;
                beginDate = date.Date;
            }
            if (createDateToDateTimePicker.Checked)
            {
                endDate = createDateToDateTimePicker.Value.Date;
            }

            if (DateTimeHelper.IsDateValid(beginDate) && DateTimeHelper.IsDateValid(endDate))
            {
                if (beginDate > endDate)
                    throw new ValidationException(
                        Resources.Str_UIPageItems_TheStartDateMustBeLowerThanTheEndDate);
            }

            string baseName = _fieldDef.Name;

            // Unset dates are written as empty strings, so SetValues finds no valid date and
            // unchecks the picker.
            if (DateTimeHelper.IsDateValid(beginDate))
                valuesToWriteTo[baseName + "DateBegin"] = beginDate;
            else
                valuesToWriteTo[baseName + "DateBegin"] = string.Empty;
            if (DateTimeHelper.IsDateValid(endDate))
                valuesToWriteTo[baseName + "DateEnd"] = endDate;
            else
                valuesToWriteTo[baseName + "DateEnd"] = string.Empty;

            Pair sortField = sortArticlesByComboBox.SelectedItem as Pair;
            valuesToWriteTo[baseName + "Area"] = areaComboBox.SelectedItem as string;
            valuesToWriteTo[baseName + "Count"] = numberOfArticlesToShowControl.Value;
            valuesToWriteTo[baseName + "SortField"] = sortField.Second as string;
            valuesToWriteTo[baseName + "SortDescending"] = sortDescendingRadioButton.Checked;
            valuesToWriteTo[baseName + "SqlFilter"] = sqlFilterTextBox.Text;
            valuesToWriteTo[baseName + "SqlSort"] = sqlSortTextBox.Text;

            // Two parallel lists are built from the rows. For example, page 6 without children and
            // page 9 with children give Pages "6;9" and EnhancedPages "6~0;9~1".
            string pageIDs = string.Empty;
            string pageIDIncludeSub = string.Empty;
            foreach (ListViewItem item in includePagesListView.Items)
            {
                Pair<WebPage, bool> pageAndIncludeSub = item.Tag as Pair<WebPage, bool>;
                if (!string.IsNullOrEmpty(pageIDs))
                    pageIDs += ";";
                if (!string.IsNullOrEmpty(pageIDIncludeSub))
                    pageIDIncludeSub += ";";
                // Page
                pageIDs += pageAndIncludeSub.First.ID.ToString();
                // Page~IncludeChild
                pageIDIncludeSub += string.Format("{0}~{1}",
                    pageAndIncludeSub.First.ID, pageAndIncludeSub.Second ? '1' : '0');
            }
            valuesToWriteTo[baseName + "Pages"] = pageIDs;
            valuesToWriteTo[baseName + "EnhancedPages"] = pageIDIncludeSub;

            // Filter and Sort are derived from the controls at this moment. Raw SQL text, when
            // present, is written into them unchanged apart from trimming.
            valuesToWriteTo[baseName + "Filter"] = CreateFilterCode();
            valuesToWriteTo[baseName + "Sort"] = CreateSortCode();
        }
        #endregion

        private void ArticleOverviewForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Saved window state is restored before the form is centred and filled.
                PersistanceHelper.RestoreState(this);
                CenterToParent();

                InitiallyFillLists();
                FillItemToControls();

                // The resize handler ignores its arguments. It is called here once so the columns
                // are sized before any SizeChanged event occurs.
                includePagesListView_SizeChanged(null, null);
                PerformUpdateUI();
            }
        }

        private void ArticleOverviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
        }

        private void buttonAddPage_Click(object sender, EventArgs e)
        {
            using (PageSelectForm form = new PageSelectForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen page and its "include child pages" choice become one row.
                    AddPageToIncludesList(new Pair<NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage, bool>(
                                              form.SelectedPage, form.IncludeChildPages));
                    PerformUpdateUI();
                }
            }
        }

        private void buttonRemovePage_Click(object sender, EventArgs e)
        {
            includePagesListView.RemoveSelectedItems();
        }

        private void includePagesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void includePagesListView_SizeChanged(object sender, EventArgs e)
        {
            // The fractions give the name, include-children and path columns 50%, 15% and 35% of
            // the width.
            FormHelper.ResizeListViewColumns(includePagesListView, new[] { 0.50, 0.15, 0.35 });
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (ValidationException)
            {
                // None keeps the dialog from closing on OK. The exception is then rethrown for the
                // caller to report.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        private  void linkLabelInsertExample_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sample replaces both raw text boxes. Because raw text takes priority, it
            // overrides the generated filter and sort.
            sqlFilterTextBox.Text = "[DateCreated]>#05/23/2007 23:59:59# " + Environment.NewLine
                + "AND ([PageID]=6 OR [PageID]=209)";
            sqlSortTextBox.Text = "[Name] DESC";
        }
    }
}
