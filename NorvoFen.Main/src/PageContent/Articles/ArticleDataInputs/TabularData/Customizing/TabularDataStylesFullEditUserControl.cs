/*
 * Edits the six HTML attribute strings of the tabular data stored in a dictionary under a field
 * name. SetInformation reads the model through TabularDataController and fills the text boxes.
 * GetInformation reads the model again, overwrites those six strings with the trimmed box texts
 * and stores it back. Each text box's EditValueChanged goes to notifyChanged, which raises
 * ChangedByUser unless the _ignore flag is set. SetInformation sets that flag while it fills the
 * boxes, so loading values never counts as a user edit.
 */
using System;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing
{
    public partial class TabularDataStylesFullEditUserControl: ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        private WebArticle _article;
        private string _fieldName;
        /// <summary>
        /// True while SetInformation fills the boxes and while ChangedByUser handlers run; any
        /// EditValueChanged raised in that time is swallowed.
        /// </summary>
        private bool _ignore;

        public TabularDataStylesFullEditUserControl()
        {
            InitializeComponent();
        }

        public event EventHandler ChangedByUser;

        private void notifyChanged()
        {
            if (!_ignore && ChangedByUser != null)
            {
                // Set before raising, so a handler that writes to these text boxes does not
                // trigger a nested ChangedByUser.
                _ignore = true;
                ChangedByUser(this, EventArgs.Empty);
                _ignore = false;
            }
        }

        public void SetInformation(StringObjectDictionary values, string fieldName, WebArticle article)
        {
            // Assigning Text fires EditValueChanged for each box; the flag keeps these six
            // programmatic writes from reaching subscribers until it is cleared at the end.
            _ignore = true;
            _article = article;
            _fieldName = fieldName;
            TabularDataModel tabularData = TabularDataController.GetTabularData(values, fieldName);
            htmlTableAttributesTextBox.Text = tabularData.HtmlAttributesTable;
            htmlTableHeadRowAttributesTextBox.Text = tabularData.HtmlAttributesHeadRow;
            htmlTableHeadCellsAttributesTextBox.Text = tabularData.HtmlAttributesHeadCells;
            htmlTableEvenRowsAttributesTextBox.Text = tabularData.HtmlAttributesEvenRows;
            htmlTableOddRowsAttributesTextBox.Text = tabularData.HtmlAttributesOddRows;
            htmlTableCellsAttributesTextBox.Text = tabularData.HtmlAttributesCells;
            _ignore = false;
        }

        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            TabularDataModel value = TabularDataController.GetTabularData(values, fieldName);
            // Trim drops surrounding whitespace, so "  class=\"x\" " is stored as class="x" and a
            // box holding only spaces stores an empty string.
            value.HtmlAttributesTable = htmlTableAttributesTextBox.Text.Trim();
            value.HtmlAttributesHeadRow = htmlTableHeadRowAttributesTextBox.Text.Trim();
            value.HtmlAttributesHeadCells = htmlTableHeadCellsAttributesTextBox.Text.Trim();
            value.HtmlAttributesEvenRows = htmlTableEvenRowsAttributesTextBox.Text.Trim();
            value.HtmlAttributesOddRows = htmlTableOddRowsAttributesTextBox.Text.Trim();
            value.HtmlAttributesCells = htmlTableCellsAttributesTextBox.Text.Trim();
            // Writes the model for fieldName back. Fields this panel does not show keep their
            // earlier stored values.
            TabularDataController.PutTabularData(values, fieldName, value);
        }

        /// <summary>
        /// Every attribute box's handler does only this, so any text change by the user raises
        /// ChangedByUser once.
        /// </summary>
        private void htmlTableCellsAttributesTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyChanged();
        }

        private void htmlTableOddRowsAttributesTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyChanged();
        }

        private void htmlTableEvenRowsAttributesTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyChanged();
        }

        private void htmlTableHeadCellsAttributesTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyChanged();
        }

        private void htmlTableHeadRowAttributesTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyChanged();
        }

        private void htmlTableAttributesTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyChanged();
        }

        private void showTableHeadCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            notifyChanged();
        }
    }
}
