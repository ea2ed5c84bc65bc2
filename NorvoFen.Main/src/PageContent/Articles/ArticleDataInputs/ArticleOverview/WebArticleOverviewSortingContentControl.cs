/*
 * Lets the user pick the field and direction for sorting an article overview, and moves those
 * choices to and from a settings dictionary whose keys are prefixed with the owner form's field
 * definition name. Initialize must set the owner before GetValues or SetValues run.
 * InitiallyFillLists must fill the combo box before SetValues, which selects index 0 and then
 * searches the items.
 */
using System;
using EltaTor.Common;
using EltaTor.Common.Collections;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using DevExpress.Utils;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview
{
    public partial class WebArticleOverviewSortingContentControl : DevExpressXtraUserControlBase
    {
        #region fields

        private WebArticleOverviewForm _owner;

        #endregion

        public WebArticleOverviewSortingContentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the owner whose FieldDef name prefixes every settings key read or written below.
        /// </summary>
        public void Initialize(WebArticleOverviewForm owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// UI updates are skipped in the designer and while the application exits; otherwise
        /// UuiController decides whether the base update runs.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                }
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Clearing first stops repeated calls from adding duplicate items; Item1 is the shown
            // caption, Item2 the key stored in settings.
            sortArticlesByComboBox.Properties.Items.Clear();
            sortArticlesByComboBox.Properties.Items.Add(new MyTuple<string, string>(Resources.CreationDate, "DateCreated"));
            sortArticlesByComboBox.Properties.Items.Add(new MyTuple<string, string>(Resources.Name, "Name"));
            sortArticlesByComboBox.Properties.Items.Add(new MyTuple<string, string>(Resources.Position, "Position"));
            sortArticlesByComboBox.Properties.Items.Add(new MyTuple<string, string>(Resources.Creator, "Creator"));
        }

        /// <summary>
        /// For a field named "X" sorted by name ascending, this writes "XSortField" = "Name" and
        /// "XSortDescending" = false. SelectedItem must be one of the tuples added in
        /// InitiallyFillLists.
        /// </summary>
        public void GetValues(StringObjectDictionary valuesToWriteTo)
        {
            var sortNameDict = _owner.FieldDef.Name;

            var t = (MyTuple<string, string>) sortArticlesByComboBox.SelectedItem;
            valuesToWriteTo[sortNameDict + "SortField"] = t.Item2;
            valuesToWriteTo[sortNameDict + "SortDescending"] = sortDescendingRadioButton.Checked;
        }

        public void SetValues(StringObjectDictionary valuesToReadFrom)
        {
            var sortNameDict = _owner.FieldDef.Name;

            // A missing, empty or unknown key keeps the first item (creation date); matching is
            // case-insensitive, so "name" selects the Name item.
            var sortField = ConvertHelper.ToString(valuesToReadFrom[sortNameDict + "SortField"], String.Empty);
            // select first item by default
            sortArticlesByComboBox.SelectedIndex = 0;
            if (!String.IsNullOrEmpty(sortField))
            {
                foreach (MyTuple<string, string> orderByComboBoxItem in sortArticlesByComboBox.Properties.Items)
                {
                    var value = orderByComboBoxItem.Item2;
                    if (value.EqualsNoCase(sortField))
                    {
                        sortArticlesByComboBox.SelectedItem = orderByComboBoxItem;
                        break;
                    }
                }
            }

            // A missing flag falls back to descending; both radio buttons are set so exactly one
            // is checked.
            var sortDescending = ConvertHelper.ToBoolean(valuesToReadFrom[sortNameDict + "SortDescending"], true);
            sortDescendingRadioButton.Checked = sortDescending;
            sortAscendingRadioButton.Checked = !sortDescending;
        }
    }
}
