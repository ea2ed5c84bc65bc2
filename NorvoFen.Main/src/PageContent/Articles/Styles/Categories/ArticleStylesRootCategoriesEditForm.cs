/*
 * Lets the user maintain the list of root categories of article styles as a modal dialog. On load
 * it takes the list from the project's style manager into a working list, and every button works
 * on that list. New and edited entries go through ArticleStyleRootCategoryEditForm. After each
 * change the list box is rebuilt from the sorted list. Only the OK click hands the whole list to
 * StoreCategories; Cancel does not call it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;

namespace NorvoFen.Main.PageContent.Articles.Styles.Categories
{
    /// <summary>
    /// Lists the root categories of the article styles to add, edit (in
    /// <see cref="ArticleStyleRootCategoryEditForm"/>) and delete them; OK stores them all.
    /// </summary>
    public class ArticleStylesRootCategoriesEditForm : DevExpressXtraFormBase
    {
        private readonly MyListBoxControl categoriesListBox;
        private readonly MySimpleButton buttonNew;
        private readonly MySimpleButton buttonEdit;
        private readonly MySimpleButton buttonDelete;
        private readonly MySimpleButton CmdOK;
        private readonly MySimpleButton CmdCancel;
        /// <summary>
        /// The working list, filled in InitiallyFillLists on Load; the list box always shows it and
        /// OK stores it.
        /// </summary>
        private List<WebStyleRootCategory> _categories;

        public ArticleStylesRootCategoriesEditForm()
        {
            Text = "Kategorien der Widgets";
            ClientSize = new System.Drawing.Size(480, 420);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            categoriesListBox = new MyListBoxControl { Location = new System.Drawing.Point(16, 16), Size = new System.Drawing.Size(340, 340) };
            buttonNew = new MySimpleButton { Text = "Neu…", Location = new System.Drawing.Point(368, 16), Size = new System.Drawing.Size(96, 28) };
            buttonEdit = new MySimpleButton { Text = "Bearbeiten…", Location = new System.Drawing.Point(368, 52), Size = new System.Drawing.Size(96, 28) };
            buttonDelete = new MySimpleButton { Text = "Löschen", Location = new System.Drawing.Point(368, 88), Size = new System.Drawing.Size(96, 28) };
            CmdOK = new MySimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(272, 376), Size = new System.Drawing.Size(93, 28) };
            CmdCancel = new MySimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(371, 376), Size = new System.Drawing.Size(93, 28) };
            Controls.AddRange(new Control[] { categoriesListBox, buttonNew, buttonEdit, buttonDelete, CmdOK, CmdCancel });
            AcceptButton = CmdOK;
            CancelButton = CmdCancel;

            // Each selection change re-runs DoUpdateUI so that Edit and Delete follow whether an
            // item is selected.
            categoriesListBox.SelectedIndexChanged += (s, e) => PerformUpdateUI(null);
            // A double-click runs the same handler as the Edit button.
            categoriesListBox.DoubleClick += (s, e) => buttonEdit.PerformClick();
            buttonNew.Click += buttonNew_Click;
            buttonEdit.Click += buttonEdit_Click;
            buttonDelete.Click += buttonDelete_Click;
            // Because CmdOK carries DialogResult.OK, the form still closes with OK after this
            // store.
            CmdOK.Click += (s, e) => MainHost.Instance.Project.StyleManager.StoreCategories(_categories);
            Load += (s, e) =>
            {
                if (NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode) return;
                CenterToParent();
                InitiallyFillLists();
                PerformUpdateUI(null);
            };
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Does nothing while designing, while the application exits, or when the controller
            // filters this update out.
            if (NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            buttonEdit.Enabled = buttonDelete.Enabled = categoriesListBox.SelectedItem != null;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            _categories = MainHost.Instance.Project.StyleManager.GetCategories();
            fillList(null);
        }

        /// <summary>
        /// Sorts the working list in place by the category type's own ordering and refills the list
        /// box in that order. It then selects the given category; with null the rebuilt list is
        /// left without a selection.
        /// </summary>
        private void fillList(WebStyleRootCategory select)
        {
            _categories.Sort();
            categoriesListBox.Items.Clear();
            foreach (var category in _categories)
            {
                categoriesListBox.Items.Add(category);
            }

            if (select != null)
            {
                categoriesListBox.SelectedItem = select;
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // A new category goes after the current last one: with positions 10, 20 and 50 it gets
            // 60, and in an empty list it gets 10.
            var category = new WebStyleRootCategory(MainHost.Instance.Project)
            {
                OrderPosition = _categories.Count == 0 ? 10 : _categories.Max(c => c.OrderPosition) + 10
            };
            // The category joins the list only if the edit dialog closes with OK.
            if (edit(category))
            {
                _categories.Add(category);
                fillList(category);
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (categoriesListBox.SelectedItem is WebStyleRootCategory category)
            {
                // The edit form writes into the category; a copy keeps it unchanged on cancel.
                var copy = JsonConvert.DeserializeObject<WebStyleRootCategory>(JsonConvert.SerializeObject(category));
                // The copy gets the original's project reference, so it points at the same project
                // object rather than at anything rebuilt from JSON.
                copy.WebProject = category.WebProject;
                if (edit(copy))
                {
                    // The edited copy takes the original's place, so the list order and the other
                    // entries stay as they were.
                    _categories[_categories.IndexOf(category)] = copy;
                    fillList(copy);
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (categoriesListBox.SelectedItem is WebStyleRootCategory category)
            {
                // Removed from the working list at once, with no confirmation; the store still
                // waits for OK.
                _categories.Remove(category);
                fillList(null);
                // The list is rebuilt without a selection, so the buttons are refreshed here to
                // disable Edit and Delete.
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Shows the category dialog modally over this form on the given category. It returns true
        /// only on OK, and the dialog is disposed either way.
        /// </summary>
        private bool edit(WebStyleRootCategory category)
        {
            using (var form = new ArticleStyleRootCategoryEditForm())
            {
                form.Initialize(category);
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }
    }
}
