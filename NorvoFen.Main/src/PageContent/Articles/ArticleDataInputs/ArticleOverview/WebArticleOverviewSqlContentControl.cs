/*
 * The "SQL" tab of the article overview dialog: a hand-written filter (WHERE part) and sort
 * (ORDER BY part), stored under the owner form's field name plus "SqlFilter" and "SqlSort".
 * WebArticleOverviewFilterCalculator uses them when the "Filter" tab lists no pages.
 * Initialize must set the owner before GetValues or SetValues run.
 */
using System;
using DevExpress.XtraEditors.Controls;
using EltaTor.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview
{
    public partial class WebArticleOverviewSqlContentControl : DevExpressXtraUserControlBase
    {
        private WebArticleOverviewForm _owner;

        public WebArticleOverviewSqlContentControl()
        {
            InitializeComponent();
        }

        public void Initialize(WebArticleOverviewForm owner)
        {
            _owner = owner;
        }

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

        public void GetValues(StringObjectDictionary valuesToWriteTo)
        {
            var name = _owner.FieldDef.Name;

            valuesToWriteTo[name + "SqlFilter"] = sqlFilterTextBox.Text;
            valuesToWriteTo[name + "SqlSort"] = sqlSortTextBox.Text;
        }

        public void SetValues(StringObjectDictionary valuesToReadFrom)
        {
            var name = _owner.FieldDef.Name;

            valuesToReadFrom.TryGetValue(name + "SqlFilter", out var filter);
            valuesToReadFrom.TryGetValue(name + "SqlSort", out var sort);
            sqlFilterTextBox.Text = ConvertHelper.ToString(filter, string.Empty);
            sqlSortTextBox.Text = ConvertHelper.ToString(sort, string.Empty);
        }

        private void linkLabelInsertExample_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            sqlFilterTextBox.Text = string.Format("[DateCreated]>#05/23/{0} 23:59:59# " + Environment.NewLine + "AND ([PageID]=6 OR [PageID]=209)", DateTime.Now.Year);
            sqlSortTextBox.Text = "[Name] DESC";
        }
    }
}
