/*
 * Lets the author keep a list of site pages, each with an include-subpages flag, and moves that
 * list to and from a string dictionary under keys prefixed with the owner field definition's name.
 * Initialize must run first, because both value methods read the field definition through the
 * owner. SetValues then binds a fresh List of Wrapper to the grid. The add and remove buttons
 * change that same list in place, and GetValues later reads it back. GetValues writes the page
 * lists first and only then derives the filter from the dictionary they are in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using DevExpress.XtraGrid.Views.Base;

using EltaTor.Common;
using EltaTor.Common.Collections;

using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview;
using NorvoFen.Main.Pages.Select;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MultiplePageSelection
{
    public partial class MultiplePageSelectionMainUserControl : ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Gives access to FieldDef, whose Name is the prefix of every dictionary key read or
        /// written here, such as Name + "Pages".
        /// </summary>
        private MultiplePageSelectionForm _owner;
        private ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonAdd;
        private ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonDelete;
        private MyGridControl includePagesGridControl;
        private MyGridView includePagesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn pageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn withChildrenGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pathGridColumn;

        public MultiplePageSelectionMainUserControl()
        {
            InitializeComponent();
        }

        public void Initialize(MultiplePageSelectionForm owner)
        {
            _owner = owner;

            includePagesGridView.Init();
        }

        /// <summary>
        /// Expects SetValues to have bound a List of Wrapper as the grid's data source, since the
        /// loop casts DataSource to that type.
        /// </summary>
        public void GetValues(StringObjectDictionary valuesToWriteTo)
        {
            var fieldBaseName = _owner.FieldDef.Name;

            string pageIDs = string.Empty;
            string enhancedPageIDs = string.Empty;
            string pageObjectIDs = string.Empty;

            foreach (Wrapper wrapper in (List<Wrapper>)includePagesGridControl.DataSource)
            {
                // A separator is added only once a string is non-empty, so there is no leading
                // ';'. For page 12 with subpages and page 40 without, the result is "12;40" and
                // "12~1;40~0". An empty grid writes empty strings.
                if (!string.IsNullOrEmpty(pageIDs)) pageIDs += ";";
                if (!string.IsNullOrEmpty(enhancedPageIDs)) enhancedPageIDs += ";";
                if (!string.IsNullOrEmpty(pageObjectIDs)) pageObjectIDs += ";";

                pageIDs += wrapper.Page.ID.ToString(CultureInfo.InvariantCulture);
                enhancedPageIDs += string.Format("{0}~{1}", wrapper.Page.ID, wrapper.Deep ? 1 : 0);
                pageObjectIDs += WebHelper.BuildObjectIDString(wrapper.Page.ObjectID, ObjectType.Page);
            }

            valuesToWriteTo[fieldBaseName + "Pages"] = pageIDs;
            valuesToWriteTo[fieldBaseName + "EnhancedPages"] = enhancedPageIDs;
            valuesToWriteTo[fieldBaseName + "PageObjectIDs"] = pageObjectIDs;

            // The calculator is built only after the three page keys are stored, because it is
            // given valuesToWriteTo and so sees the new page lists.
            var calculator = new WebArticleOverviewFilterCalculator(MainHost.Instance.Project, _owner.FieldDef, valuesToWriteTo);

            // Extended field definitions are reset before the SQL filter is generated, so the
            // filter follows the page lists just written.
            calculator.ResetExtendedFieldDefinitions();
            valuesToWriteTo[fieldBaseName + "Filter"] = calculator.GetSqlFilterCode(null);
        }

        public void SetValues(StringObjectDictionary valuesToReadFrom)
        {
            var fieldBaseName = _owner.FieldDef.Name;

            // Splitting an empty or missing value gives one empty entry, which the filters below
            // skip.
            var pageIDs = ConvertHelper.ToString(valuesToReadFrom[fieldBaseName + "Pages"], string.Empty).Split(';');
            var enhancedPageIDs = ConvertHelper.ToString(valuesToReadFrom[fieldBaseName + "EnhancedPages"], string.Empty).Split(';');

            List<MyTuple<int, bool>> tuples = new List<MyTuple<int, bool>>();

            // The EnhancedPages list wins if it has any non-empty entry, since only it carries the
            // subpage flag. Otherwise the plain Pages list is used, and every page gets the flag
            // false.
            if (enhancedPageIDs.Any(sc => !string.IsNullOrEmpty(sc)))
            {
                foreach (var item in enhancedPageIDs)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // Each entry is split at '~' into an ID and a flag. For example, "12~1"
                        // gives ID "12" and flag part "1", and the flag part goes to
                        // ConvertHelper.ToBoolean.
                        var parts = item.Split('~');
                        tuples.Add(new MyTuple<int, bool>(ConvertHelper.ToInt32(parts[0]), ConvertHelper.ToBoolean(parts[1])));
                    }
                }
            }
            else
            {
                tuples.AddRange(pageIDs.Where(sc => !string.IsNullOrEmpty(sc)).Select(sc => new MyTuple<int, bool>(ConvertHelper.ToInt32(sc), false)));
            }

            List<Wrapper> wrappers = new List<Wrapper>();

            foreach (var selectedItem in tuples)
            {
                int selectedItemID;
                bool selectedItemIncludeChildren;

                (selectedItemID, selectedItemIncludeChildren) = selectedItem;

                WebPage page = MainHost.Instance.Project.PageManager.GetPageByID(selectedItemID);
                // IDs that the page manager cannot resolve are dropped without notice, so the grid
                // shows only pages that exist.
                if (!EmptyHelper.IsNullOrEmpty(page))
                {
                    Wrapper wrapper = new Wrapper(page, selectedItemIncludeChildren);

                    wrappers.Add(wrapper);
                }
            }

            // Replaces the bound list with a new instance, and the add and remove handlers later
            // change this instance.
            includePagesGridControl.DataSource = wrappers;
        }

        private void includePagesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Both grid events only refresh the UI state through PerformUpdateUI.
            PerformUpdateUI(null);
        }

        private void includePagesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void buttonAddPage_Click(object sender, EventArgs e)
        {
            using (PageSelectForm selectPageForm = new PageSelectForm())
            {
                if (selectPageForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    var wrappers = (List<Wrapper>)includePagesGridControl.DataSource;

                    // Appends to the bound list without checking for duplicates, so the same page
                    // can appear twice. A plain List raises no change events, so RefreshData is
                    // needed for the grid to show the new row.
                    wrappers.Add(new Wrapper(selectPageForm.SelectedPage, selectPageForm.IncludeChildPages));

                    includePagesGridView.RefreshData();
                    PerformUpdateUI(null);
                }
            }
        }

        private void buttonRemovePage_Click(object sender, EventArgs e)
        {
            // When several rows are selected, only the first one is removed. With no selection,
            // the handler does nothing.
            var selectedRows = includePagesGridView.GetSelectedRows();
            if (selectedRows.Length == 0) return;

            Wrapper wrapper = (Wrapper)includePagesGridView.GetRow(selectedRows[0]);

            var wrappers = (List<Wrapper>)includePagesGridControl.DataSource;

            wrappers.Remove(wrapper);
            includePagesGridView.RefreshData();
        }
    }
}
