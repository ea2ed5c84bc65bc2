/*
 * Hosts three editors for one tabular field: the column structure, a full style editor and a
 * simple style editor, all read from and written to one values dictionary. SetInformation loads
 * the three editors and links the two style editors, so a user change in one is written into the
 * dictionary and reloaded into the other. It also removes the columns, styles or HTML tabs when
 * the field's style definition hides them. GetInformation writes all three editors back. The OK
 * button follows the columns editor's validity and is refreshed whenever that editor signals a
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing
{
    public partial class TabularConfigurationForm : DevExpressXtraFormBase
    {
        #region Constructor

        public TabularConfigurationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed through from the columns editor, which compares its current columns with the
        /// snapshot taken when they were loaded.
        /// </summary>
        public bool HasChangedStructure => tabularDataColumnsEditControl.HasChangedStructure;

        #endregion

        #region EventMethods

        #region Dialog Standars

        public void SetInformation(StringObjectDictionary values, string fieldName, WebArticle article)
        {
            // The handlers capture the caller's values, fieldName and article, so each user change
            // goes through that dictionary. A change in the full editor is read into it and then
            // reloaded into the simple editor, with true as the last argument.
            tabularDataStylesFullEditUserControl1.ChangedByUser += (a, b) =>
            {
                tabularDataStylesFullEditUserControl1.GetInformation(values, fieldName);
                tabularDataStylesSimpleEditUserControl1.SetInformation(values, fieldName, article, true);
            };
            // The reverse direction reads the simple editor through GetInformationShared and then
            // reloads the full editor.
            tabularDataStylesSimpleEditUserControl1.ChangedByUser += (a, b) =>
            {
                tabularDataStylesSimpleEditUserControl1.GetInformationShared(values, fieldName);
                tabularDataStylesFullEditUserControl1.SetInformation(values, fieldName, article);
            };

            // The initial loads all come from the same dictionary. The simple editor gets false
            // here, unlike the true passed by the handler above.
            tabularDataColumnsEditControl.SetInformation(values, fieldName);
            tabularDataStylesFullEditUserControl1.SetInformation(values, fieldName, article);
            tabularDataStylesSimpleEditUserControl1.SetInformation(values, fieldName, article, false);

            IArticleStyleLike style = article.ArticleStyle;
            // Matches the field definition by name, ignoring case, across the flattened
            // definitions. The result is null when the article has no style or no definition has
            // that name.
            var myFieldDefinition = style?.FieldDefinitions.GetAllFlat().FirstOrDefault(fd => fd.Name.EqualsNoCase(fieldName));
            // This is a direct cast, so a match of another definition type throws here. A null
            // result stays null and leaves every tab in place.
            var tabularFieldDefinition = (WebStyleFieldDefinitionTabularData)myFieldDefinition;

            // A tab is removed only when the definition was found and its flag is false.
            if (tabularFieldDefinition != null && !tabularFieldDefinition.ColumnStructureEditorVisible)
                tabControl.TabPages.Remove(columnsTabPage);
            if (tabularFieldDefinition != null && !tabularFieldDefinition.TableStylesEditorVisible)
                tabControl.TabPages.Remove(stylesTabPage);
            if (tabularFieldDefinition != null && !tabularFieldDefinition.TableHtmlAttributesEditorVisible)
                tabControl.TabPages.Remove(htmlTabPage);

        }

        /// <summary>
        /// Columns are written first with reorderColumnData true, so cell data is moved to the new
        /// column order before the style values are stored.
        /// </summary>
        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            tabularDataColumnsEditControl.GetInformation(values, fieldName, true);
            tabularDataStylesFullEditUserControl1.GetInformation(values, fieldName);
            tabularDataStylesSimpleEditUserControl1.GetInformationUnique(values, fieldName);
        }

    #endregion

    #region Dialog Specials

    /// <summary>
    /// The first UI update sets the OK button's state before the user acts. The selector list is
    /// then bound to the tab control so it follows the tabs that remain.
    /// </summary>
    private void TabularDataColumnsEditForm_Load(object sender, EventArgs e)
    {
        this.CenterToParent();
        this.PerformUpdateUI(null);

        ConnectTabControlInitializingEvents(this.tabControl);
        this.selectorControl.EffectiveListBox.BindToTabControl(this.tabControl);
    }

    #endregion

    #region Update UI

    /// <summary>
    /// Skipped in the designer, while the application is exiting, or when the controller declines
    /// this update.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
        if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && this.UuiController.ShouldProcess(information))
        {
            base.DoUpdateUI(information);
            this.buttonOK.Enabled = this.tabularDataColumnsEditControl.IsValidToStore();
        }
    }

    #endregion Update UI

        #endregion

        /// <summary>
        /// Called when the columns editor signals a change, so the OK button's state is recomputed.
        /// </summary>
        private void tabularDataColumnsEditControl_NeedUpdatUI(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }
    }
}
