/*
 * Lets a user edit the settings of an article overview field: date range, page area, article
 * count, sort field and direction, free SQL filter and sort text, and a list of included pages.
 * Initialize must come first, because it stores the field definition whose Name prefixes every
 * dictionary key read by SetValues and written by GetValues. SetValues unpacks stored values into
 * the controls and builds the page list bound to the grid. GetValues packs the controls back,
 * rejects a start date after the end date, and writes computed filter and sort code. DoUpdateUI
 * keeps control states in step after each change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using interfaces = NorvoFen.CommonInterfaces;
using model = NorvoFen.RuntimeBase.Model;
using base_ = NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using webModel = NorvoFen.RuntimeBusinessLogic.Webbing;
using code = NorvoFen.RuntimeBase;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase;
using DevExpress.XtraEditors.Controls;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomDateEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomMemoEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
{
    #region cLASS: ArticleOverviewForm

    public partial class WebArticleOverviewForm
        : SolsaRel.General.Base.DevExpressXtraFormBase, NorvoFen.RuntimeGui.MiscControls.IGetSetValueArray
    {
        /// <summary>
        /// Static, so it is shared by every instance in the process: once one dialog switches to
        /// the full view, later dialogs also open with all tab pages and without the full-dialog
        /// link.
        /// </summary>
        private static bool _showAdvancedTabPagesToo;
        private webModel.Styles.FieldDefinitions.WebStyleFieldDefinitionWebArticleOverview _fieldDef;
        /// <summary>
        /// Guards InitiallyFillLists, which is reached from both Initialize and the Load handler;
        /// without it the combo boxes would be cleared and refilled, losing selections already made
        /// by SetValues.
        /// </summary>
        private bool _listsInitiallyFilled;

        public WebArticleOverviewForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs on every PerformUpdateUI call from the handlers below, so control states always
        /// follow the current check boxes, grid selection and view mode.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            base.DoUpdateUI(information);
            this.createDateFromDateTimePicker.Enabled = this.label5.Checked;
            this.createDateToDateTimePicker.Enabled = this.label6.Checked;

            this.buttonFullDialog.Visible = !_showAdvancedTabPagesToo;
            // Removing works on one row only, since the remove handler reads just the first
            // selected row.
            this.buttonRemovePage.Enabled = this.includePagesGridView.SelectedRowsCount == 1;
        }

        /// <summary>
        /// Called for each tab page while the selector control is bound to the tab control; setting
        /// Cancel keeps that page out of the navigation list.
        /// </summary>
        private void PageEditFormNew_WantPutTabPageToNavigationListView(object sender, WantPutTabPageToNavigationListViewEventArgs e)
        {
            if (!this.DesignMode)
            {
                // Pages without a Tag fall back to 0; in the designer only the third page carries
                // a Tag ("1"), so in the minimal view only that page is hidden.
                int tvalue = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToInt32(e.TabPage.Tag, 0);
                if (tvalue != 0) //! Show only #0 in minimalistic
                {
                    if (!_showAdvancedTabPagesToo)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the area and sort-field combo boxes once per form instance; their item order
        /// matters to SetValues and GetValues.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            if (!_listsInitiallyFilled)
            {
                _listsInitiallyFilled = true;
                base.InitiallyFillLists();

                // A fresh page object is made only to ask the primary template which areas a page
                // can have.
                var futurePage = MainHost.Current.WebProject.PageManager.FactorNewPage();
                var areaInfos = MainHost.Current.WebProject.SettingsTemplateLink.PrimaryTemplateProject.GetAreaInfos(futurePage);

                this.areaComboBox.Properties.Items.Clear();
                // The all-areas entry is added first so that index 0 means no area restriction;
                // SetValues falls back to this index when a stored area is not found.
                this.areaComboBox.Properties.Items.Add(webModel.Styles.FieldDefinitions.WebArticleOverviewFilterCalculator.AllAreasName);
                foreach (webModel.Pages.WebPageAreaInfo areaInfo in areaInfos.SortedValues)
                {
                    this.areaComboBox.Properties.Items.Add(areaInfo.Name);
                }

                // Each item pairs a display text with the field name that GetValues stores; the
                // creation-date entry is first and so is the default that SetValues selects.
                this.sortArticlesByComboBox.Properties.Items.Clear();
                this.sortArticlesByComboBox.Properties.Items.Add(new Zeta.EnterpriseLibrary.Common.Collections.Pair(NorvoFen.Main.Properties.Resources.Str_UIPageItems_CreationDate, "DateCreated"));
                this.sortArticlesByComboBox.Properties.Items.Add(new Zeta.EnterpriseLibrary.Common.Collections.Pair(NorvoFen.Main.Properties.Resources.Str_UIPageItems_Name, "Name"));
                this.sortArticlesByComboBox.Properties.Items.Add(new Zeta.EnterpriseLibrary.Common.Collections.Pair(NorvoFen.Main.Properties.Resources.Str_UIPageItems_Position, "Position"));
                this.sortArticlesByComboBox.Properties.Items.Add(new Zeta.EnterpriseLibrary.Common.Collections.Pair(NorvoFen.Main.Properties.Resources.Str_UIPageItems_Creator, "Creator"));
            }
        }

        /// <summary>
        /// Must run before SetValues or GetValues, which both dereference the stored field
        /// definition.
        /// </summary>
        public void Initialize(webModel.Styles.FieldDefinitions.WebStyleFieldDefinitionWebArticleOverview fieldDef)
        {
            _fieldDef = fieldDef;
            this.InitiallyFillLists();
        }

        /// <summary>
        /// Reads the values stored under the field's name as prefix, for example a field named
        /// "News" reads "NewsDateBegin", "NewsCount" and so on, and replaces the grid's data source
        /// with a new page list.
        /// </summary>
        public void SetValues(interfaces.StringObjectDictionary valuesToReadFrom)
        {
            string baseName = _fieldDef.Name;

            DateTime dateFrom = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToDateTime(valuesToReadFrom[baseName + "DateBegin"]);
            // A valid date fills the picker and checks its box; otherwise the picker gets MinValue
            // and the box is cleared, which in turn disables the picker in DoUpdateUI.
            if (code.Sys.DateTimeHelper.IsDateValid(dateFrom))
            {
                this.createDateFromDateTimePicker.DateTime = dateFrom.Date;
                this.label5.Checked = true;
            }
            else
            {
                this.createDateFromDateTimePicker.DateTime = DateTime.MinValue;
                this.label5.Checked = false;
            }

            DateTime dateTo = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToDateTime(valuesToReadFrom[baseName + "DateEnd"]);
            if (code.Sys.DateTimeHelper.IsDateValid(dateTo))
            {
                this.createDateToDateTimePicker.DateTime = dateTo.Date;
                this.label6.Checked = true;
            }
            else
            {
                this.createDateToDateTimePicker.DateTime = DateTime.MinValue;
                this.label6.Checked = false;
            }

            // findString returns -1 for an unknown or empty area, which Math.Max turns into 0, the
            // all-areas entry.
            int idxArea = findString(this.areaComboBox, Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(valuesToReadFrom[baseName + "Area"], string.Empty));
            idxArea = Math.Max(idxArea, 0);
            this.areaComboBox.SelectedIndex = idxArea;

            // Clamps the stored count into the control's range; with a minimum of 0 and the
            // designer maximum of 10000, a stored 25000 shows as 10000 and -3 as 0.
            this.numberOfArticlesToShowControl.Value = Math.Min(this.numberOfArticlesToShowControl.Maximum, Math.Max(this.numberOfArticlesToShowControl.Minimum, Zeta.EnterpriseLibrary.Common.ConvertHelper.ToInt32(valuesToReadFrom[baseName + "Count"])));

            string sortField = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(valuesToReadFrom[baseName + "SortField"], string.Empty);
            // Preselects creation date so an empty or unknown stored sort field still leaves a
            // valid selection for GetValues to cast.
            this.sortArticlesByComboBox.SelectedIndex = 0;
            if (!string.IsNullOrEmpty(sortField))
            {
                foreach (Zeta.EnterpriseLibrary.Common.Collections.Pair pair in this.sortArticlesByComboBox.Properties.Items)
                {
                    string listValue = pair.Second as string;
                    // Matches against the stored field name in each Pair's Second value, ignoring
                    // case, so "name" selects the Name entry.
                    if (string.Compare(listValue, sortField, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        this.sortArticlesByComboBox.SelectedItem = pair;
                        break;
                    }
                }
            }

            // A missing value defaults to descending.
            this.sortDescendingRadioButton.Checked = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(valuesToReadFrom[baseName + "SortDescending"], true);

            this.sqlFilterTextBox.Text = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(valuesToReadFrom[baseName + "SqlFilter"], string.Empty);
            this.sqlSortTextBox.Text = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(valuesToReadFrom[baseName + "SqlSort"], string.Empty);

            // Two page formats are read: the plain list "6;209" and the enhanced list "6~1;209~0",
            // whose second part flags whether child pages are included.
            string pagesString = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(valuesToReadFrom[baseName + "Pages"], string.Empty);
            string[] pages = pagesString.Split(';');

            string enhPagesString = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(valuesToReadFrom[baseName + "EnhancedPages"], string.Empty);
            string[] enhPages = enhPagesString.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            List<Zeta.EnterpriseLibrary.Common.Collections.Pair<int, bool>> pageIDsDeeps = new List<Zeta.EnterpriseLibrary.Common.Collections.Pair<int, bool>>();
            // The enhanced list wins when it has entries; "6~1;209~0" yields (6, true) and (209,
            // false). Only without it is the plain list used, and those pages get false for child
            // pages.
            if (enhPages.Length > 0)
            {
                foreach (string enhPage in enhPages)
                {
                    if (!string.IsNullOrEmpty(enhPage))
                    {
                        string[] pair = enhPage.Split('~');
                        pageIDsDeeps.Add(new Zeta.EnterpriseLibrary.Common.Collections.Pair<int, bool>(Zeta.EnterpriseLibrary.Common.ConvertHelper.ToInt32(pair[0]), Zeta.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(pair[1])));
                    }
                }
            }
            else
            {
                foreach (string page in pages)
                {
                    if (!string.IsNullOrEmpty(page))
                    {
                        pageIDsDeeps.Add(new Zeta.EnterpriseLibrary.Common.Collections.Pair<int, bool>(Zeta.EnterpriseLibrary.Common.ConvertHelper.ToInt32(page), false));
                    }
                }
            }

            List<Wrapper> wrappers = new List<Wrapper>();
            foreach (Zeta.EnterpriseLibrary.Common.Collections.Pair<int, bool> pageIDDeep in pageIDsDeeps)
            {
                // Pages that no longer exist come back empty and are skipped, so deleted pages
                // silently drop out of the list.
                webModel.Pages.WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(pageIDDeep.First, default(Zeta.EnterpriseLibrary.Data.Caching.DataCacheUsage));
                if (!model.EmptyHelper.IsNullOrEmpty(page))
                {
                    Wrapper wrapper = new Wrapper(page, pageIDDeep.Second);
                    wrappers.Add(wrapper);
                }
            }

            // Add, remove and GetValues all cast this data source to List<Wrapper>, so it must be
            // set here before they run.
            this.includePagesGridControl.DataSource = wrappers;
        }

        /// <summary>
        /// Returns the position of the first item equal to the given text ignoring case, or -1 when
        /// none matches; every item is cast to string, so it only suits combo boxes holding plain
        /// strings like the area list.
        /// </summary>
        private static int findString(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string defaultValueExpanded)
        {
            int idx = 0;
            foreach (string item in comboBoxEdit.Properties.Items)
            {
                if (string.Compare(item, defaultValueExpanded, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return idx;
                }
                idx++;
            }
            return -1;
        }

        /// <summary>
        /// Writes every setting back under the field's name prefix; a ValidationException thrown
        /// here leaves later keys unwritten and is caught by the OK handler.
        /// </summary>
        public void GetValues(interfaces.StringObjectDictionary valuesToWriteTo)
        {
            // An unchecked box leaves MinValue, the same state SetValues uses for no date.
            DateTime dateFromSel = DateTime.MinValue;
            DateTime dateToSel = DateTime.MinValue;
            if (this.label5.Checked)
            {
                dateFromSel = this.createDateFromDateTimePicker.DateTime;
            }
            if (this.label6.Checked)
            {
                dateToSel = this.createDateToDateTimePicker.DateTime;
            }

            // Only when both dates are set is their order checked, e.g. from 10 March to 1 March
            // fails, while a range open on one side always passes.
            if (
                code.Sys.DateTimeHelper.IsDateValid(dateFromSel)
                && code.Sys.DateTimeHelper.IsDateValid(dateToSel)
                && dateFromSel > dateToSel
                )
            {
                throw new NorvoFen.RuntimeBase.App.ValidationException(NorvoFen.Main.Properties.Resources.Str_UIPageItems_TheStartDateMustBeLowerThanTheEndDate);
            }

            string baseName = _fieldDef.Name;

            if (code.Sys.DateTimeHelper.IsDateValid(dateFromSel))
            {
                valuesToWriteTo[baseName + "DateBegin"] = dateFromSel;
            }
            else
            {
                valuesToWriteTo[baseName + "DateBegin"] = string.Empty;
            }

            if (code.Sys.DateTimeHelper.IsDateValid(dateToSel))
            {
                valuesToWriteTo[baseName + "DateEnd"] = dateToSel;
            }
            else
            {
                valuesToWriteTo[baseName + "DateEnd"] = string.Empty;
            }

            // The cast relies on SetValues having preselected an item; it is the Pair built in
            // InitiallyFillLists.
            Zeta.EnterpriseLibrary.Common.Collections.Pair sortArticlesByComboBoxSelectedItem = (Zeta.EnterpriseLibrary.Common.Collections.Pair)this.sortArticlesByComboBox.SelectedItem;

            valuesToWriteTo[baseName + "Area"] = this.areaComboBox.SelectedItem as string;

            valuesToWriteTo[baseName + "Count"] = this.numberOfArticlesToShowControl.Value;
            valuesToWriteTo[baseName + "SortField"] = sortArticlesByComboBoxSelectedItem.Second as string;
            valuesToWriteTo[baseName + "SortDescending"] = this.sortDescendingRadioButton.Checked;

            valuesToWriteTo[baseName + "SqlFilter"] = this.sqlFilterTextBox.Text;
            valuesToWriteTo[baseName + "SqlSort"] = this.sqlSortTextBox.Text;

            string pagesString = string.Empty;
            string enhPagesString = string.Empty;
            string pageObjectIDsString = string.Empty;
            // Builds three parallel semicolon lists from the grid rows: pages 6 (with children)
            // and 209 (without) give Pages "6;209" and EnhancedPages "6~1;209~0", in the formats
            // SetValues reads back, plus the object ID strings.
            foreach (Wrapper wrapper in (List<Wrapper>)this.includePagesGridControl.DataSource)
            {
                if (!string.IsNullOrEmpty(pagesString)) pagesString += ";";
                if (!string.IsNullOrEmpty(enhPagesString)) enhPagesString += ";";
                if (!string.IsNullOrEmpty(pageObjectIDsString)) pageObjectIDsString += ";";

                pagesString += wrapper.Page.ID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                enhPagesString += string.Format("{0}~{1}", wrapper.Page.ID, (wrapper.Deep ? 1 : 0));
                pageObjectIDsString += webModel.WebHelper.BuildObjectIDString(wrapper.Page.ObjectID, webModel.ObjectType.Page);
            }

            valuesToWriteTo[baseName + "Pages"] = pagesString;
            valuesToWriteTo[baseName + "EnhancedPages"] = enhPagesString;
            valuesToWriteTo[baseName + "PageObjectIDs"] = pageObjectIDsString;

            // update cached fields
            var calculator = new webModel.Styles.FieldDefinitions.WebArticleOverviewFilterCalculator(this._fieldDef.WebProject.NonWidgetsWebProject, this._fieldDef, valuesToWriteTo);
            valuesToWriteTo[baseName + "Filter"] = calculator.GetSqlFilterCode(null);
            valuesToWriteTo[baseName + "Sort"] = calculator.GetSqlSortCode();
        }

        #region cLASS: Wrapper

        /// <summary>
        /// One grid row per included page; the designer's grid columns bind to PageName, DeepName
        /// and Path by field name.
        /// </summary>
        private class Wrapper
        {
            private readonly webModel.Pages.WebPage _page;
            private readonly bool _deep;

            public Wrapper(webModel.Pages.WebPage page, bool deep)
            {
                _page = page;
                _deep = deep;
            }

            public webModel.Pages.WebPage Page
            {
                get { return _page; }
            }

            public bool Deep
            {
                get { return _deep; }
            }

            /// <summary>
            /// Shows the localized yes text only when child pages are included, leaving the column
            /// blank otherwise.
            /// </summary>
            public string DeepName
            {
                get
                {
                    if (!_deep)
                    {
                        return string.Empty;
                    }
                    return NorvoFen.Main.Properties.Resources.Str_Yes;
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

        #endregion

        #region Form Events

        /// <summary>
        /// Binding the selector here applies the tab filter above; the lists are filled before
        /// FillItemToControls so the combo boxes already hold their items.
        /// </summary>
        private void ArticleOverviewForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.CenterToParent();

                this.pageConfigurationTabPageSelectorControl.BindToTabControl(this.xtraTabControl1);

                this.InitiallyFillLists();
                this.FillItemToControls();
                this.PerformUpdateUI(null);
            }
        }

        private void ArticleOverviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Appends the chosen page with its include-children flag; RefreshData is needed because
        /// the plain list does not notify the grid of changes.
        /// </summary>
        private void buttonAddPage_Click(object sender, EventArgs e)
        {
            using (NorvoFen.Main.UI.Pages.PageSelectForm pageSelectForm = new NorvoFen.Main.UI.Pages.PageSelectForm())
            {
                if (pageSelectForm.ShowDialog(this) == DialogResult.OK)
                {
                    List<Wrapper> list = (List<Wrapper>)this.includePagesGridControl.DataSource;
                    list.Add(new Wrapper(pageSelectForm.SelectedPage, pageSelectForm.IncludeChildPages));
                    this.includePagesGridView.RefreshData();
                    this.PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Takes the first selected row, which DoUpdateUI ensures is the only one by enabling this
        /// button only then.
        /// </summary>
        private void buttonRemovePage_Click(object sender, EventArgs e)
        {
            Wrapper wrapper = (Wrapper)this.includePagesGridView.GetRow(this.includePagesGridView.GetSelectedRows()[0]);
            List<Wrapper> list = (List<Wrapper>)this.includePagesGridControl.DataSource;
            list.Remove(wrapper);
            this.includePagesGridView.RefreshData();
        }

        /// <summary>
        /// The designer gives this button DialogResult OK; on a validation error the result is
        /// reset to None so the dialog stays open, and the exception is rethrown.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.FillControlsToItem();
            }
            catch (NorvoFen.RuntimeBase.App.ValidationException)
            {
                this.DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// Marking the event handled stops the link from being opened; instead both SQL boxes are
        /// overwritten with a sample, whose date uses the current year.
        /// </summary>
        private void linkLabelInsertExample_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            this.sqlFilterTextBox.Text = 
                string.Format(
                "[DateCreated]>#05/23/{0} 23:59:59# " + Environment.NewLine + "AND ([PageID]=6 OR [PageID]=209)"
                , DateTime.Now.Year
                );
            this.sqlSortTextBox.Text = "[Name] DESC";
        }

        private void includePagesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void includePagesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void label5_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void label6_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// Sets the shared flag and rebinds the selector so the previously cancelled tab pages are
        /// now listed; the following UI update hides this link.
        /// </summary>
        private void buttonFullDialog_OpenLink(object sender, OpenLinkEventArgs e)
        {
            if (!this.DesignMode)
            {
                e.Handled = true;
                _showAdvancedTabPagesToo = true;

                this.pageConfigurationTabPageSelectorControl.BindToTabControl(this.xtraTabControl1);
                this.PerformUpdateUI(null);
            }
        }
        #endregion
    }
    #endregion
}
