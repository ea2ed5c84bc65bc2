/*
 * The widget page, editing the style's name, display name, root and sub category, editor type,
 * default template name and order position, with an embedded fields editor. The sub category list
 * depends on the root combo and is rebuilt from the chosen root's ChildCategories. While the page
 * fills the root combo itself, a flag silences that handler, so the sub list is rebuilt once,
 * explicitly. The calls run in order: Initialize, then InitiallyFillLists, then
 * FillItemToControls. CanOK and OmitUpdate let the owning form decide about its OK button.
 */
using System;
using DevExpress.XtraEditors.Controls;
using EltaTor.Common.Collections;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Styles.EditStyleField;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
    /// <summary>The widget page: name, categories, editor, order and the style's fields.</summary>
    public class ArticleStyleEditWidgetContentControl : ArticleStyleEditContentControlBase
    {
        private readonly MyTextEdit _nameTextBox;
        private readonly MyTextEdit _uiNameTextEdit;
        private readonly MyComboBoxEdit _rootCategoryComboBox;
        private readonly MyComboBoxEdit _categoryComboBox;
        private readonly MyComboBoxEdit _metaInfoComboBox;
        private readonly MyTextEdit _defaultViewTextName;
        private readonly MySpinEdit _normalOrderPositionControl;
        private readonly ArticleStyleFieldsEditUserControl _styleFieldsEditControl;
        /// <summary>
        /// True while this page sets the root combo itself, so its change handler stays quiet.
        /// </summary>
        private bool _ignoreRootCategoryChanged;

        public ArticleStyleEditWidgetContentControl()
        {
            _nameTextBox = AddRow("Name:", new MyTextEdit());
            _uiNameTextEdit = AddRow("Angezeigter Name:", new MyTextEdit());
            _rootCategoryComboBox = AddRow("Kategorie:", new MyComboBoxEdit());
            _categoryComboBox = AddRow("Unterkategorie:", new MyComboBoxEdit());
            _metaInfoComboBox = AddRow("Editor:", new MyComboBoxEdit());
            _defaultViewTextName = AddRow("Standard-Vorlage:", new MyTextEdit());
            _normalOrderPositionControl = AddRow("Reihenfolge:", new MySpinEdit());
            _styleFieldsEditControl = AddRow("Felder:", new ArticleStyleFieldsEditUserControl());
            _styleFieldsEditControl.Height = 300;

            foreach (var combo in new[] { _rootCategoryComboBox, _categoryComboBox, _metaInfoComboBox })
            {
                combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            }

            _nameTextBox.TextChanged += (s, e) => NotifyNeedUpdateUI();
            _rootCategoryComboBox.SelectedIndexChanged += (s, e) =>
            {
                // While the page fills the root combo, the rebuild is left to the explicit
                // fillChildCategoriesList calls.
                if (_ignoreRootCategoryChanged) return;
                fillChildCategoriesList();
                NotifyNeedUpdateUI();
            };
            _categoryComboBox.SelectedIndexChanged += (s, e) => NotifyNeedUpdateUI();
            _styleFieldsEditControl.NeedUpdateUI += (s, e) => NotifyNeedUpdateUI();
        }

        /// <summary>Whether the fields list is in the middle of a change, so the OK button keeps its state.</summary>
        public bool OmitUpdate => _styleFieldsEditControl.OmitUpdate;

        /// <summary>A style needs a name and a category and sub category.</summary>
        public bool CanOK()
        {
            // A name of only whitespace fails. Both combos need a selection, so the style cannot
            // be confirmed when there are no root categories or the chosen root has no sub
            // categories.
            return !string.IsNullOrEmpty(_nameTextBox.Text.Trim())
                   && _rootCategoryComboBox.SelectedIndex >= 0
                   && _categoryComboBox.SelectedIndex >= 0;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            // Each processed update also refreshes the fields editor's own controls.
            _styleFieldsEditControl.PerformUpdateUI();
        }

        /// <summary>The fields list fills itself from the style when it loads, so it gets the style here, before that.</summary>
        public override void Initialize(ArticleStyleEditForm owner)
        {
            base.Initialize(owner);
            // Style is reached through Owner, so base.Initialize must run first or the fields
            // editor would get null.
            _styleFieldsEditControl.Initialize(Style);
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Set before the combo is cleared and refilled, so neither change triggers the
            // handler.
            _ignoreRootCategoryChanged = true;
            _rootCategoryComboBox.Properties.Items.Clear();
            foreach (var rc in MainHost.Instance.Project.StyleManager.GetCategories())
            {
                _rootCategoryComboBox.Properties.Items.Add(new RootCategoryWrapper { Category = rc });
            }

            // A new style starts on the first root category and its first sub category; -1 when
            // there are none.
            _rootCategoryComboBox.SelectedIndex = _rootCategoryComboBox.Properties.Items.Count > 0 ? 0 : -1;
            fillChildCategoriesList();
            _ignoreRootCategoryChanged = false;

            _metaInfoComboBox.Properties.Items.Clear();
            foreach (ArticleEditorType name in Enum.GetValues(typeof(ArticleEditorType)))
            {
                _metaInfoComboBox.Properties.Items.Add(new MetaInfoWrapper(name));
            }

            // A copied style starts with the name the copy got; a new or copied one names its own folder.
            _nameTextBox.Properties.ReadOnly = Owner._openFor == OpenFor.Normal &&
                                               MainHost.Instance.Project.StyleManager.IsArticleStyleUsed(Style.Name);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            // The fields editor fills its own controls from the style it got in Initialize.
            _styleFieldsEditControl.FillItemToControls();

            _nameTextBox.Text = Style.Name;
            _uiNameTextEdit.Text = Style.UIName;

            _ignoreRootCategoryChanged = true;
            foreach (RootCategoryWrapper wrapper in _rootCategoryComboBox.Properties.Items)
            {
                // Roots are matched by InternalName, ignoring case. With no match, the root and
                // sub selections stay at the first entries that InitiallyFillLists chose.
                if (wrapper.Category != null && string.Equals(wrapper.Category.InternalName, Style.RootCategoryInternalName, StringComparison.OrdinalIgnoreCase))
                {
                    _rootCategoryComboBox.SelectedItem = wrapper;
                    fillChildCategoriesList();
                    break;
                }
            }

            _ignoreRootCategoryChanged = false;

            // The sub category is looked up only among the selected root's children; with no match
            // the first child stays selected.
            foreach (ChildCategoryWrapper wrapper in _categoryComboBox.Properties.Items)
            {
                if (wrapper.Category != null && string.Equals(wrapper.Category.InternalName, Style.ChildCategoryInternalName, StringComparison.OrdinalIgnoreCase))
                {
                    _categoryComboBox.SelectedItem = wrapper;
                    break;
                }
            }

            // With no matching editor type the combo keeps its current selection.
            foreach (MetaInfoWrapper item in _metaInfoComboBox.Properties.Items)
            {
                if (item.Value == Style.EditorType)
                {
                    _metaInfoComboBox.SelectedItem = item;
                    break;
                }
            }

            _defaultViewTextName.Text = Style.DefaultItemTemplateName;
            _normalOrderPositionControl.Value = Style.OrderPosition;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            _styleFieldsEditControl.FillControlsToItem();

            Style.Name = _nameTextBox.Text.Trim();
            Style.UIName = _uiNameTextEdit.Text.Trim();
            // Null when nothing is selected, though CanOK requires both selections before OK.
            Style.RootCategoryInternalName = (_rootCategoryComboBox.SelectedItem as RootCategoryWrapper)?.Category?.InternalName;
            Style.ChildCategoryInternalName = (_categoryComboBox.SelectedItem as ChildCategoryWrapper)?.Category?.InternalName;
            // The editor type stays unchanged if no editor is selected.
            if (_metaInfoComboBox.SelectedItem is MetaInfoWrapper meta)
            {
                Style.EditorType = meta.Value;
            }

            Style.DefaultItemTemplateName = _defaultViewTextName.Text.Trim();
            Style.OrderPosition = (int) _normalOrderPositionControl.Value;
        }

        /// <summary>
        /// Rebuilds the sub category list from the selected root and selects its first entry, or
        /// none. Setting SelectedIndex here also raises the sub combo's change handler and with it
        /// a UI update.
        /// </summary>
        private void fillChildCategoriesList()
        {
            _categoryComboBox.Properties.Items.Clear();
            var root = (_rootCategoryComboBox.SelectedItem as RootCategoryWrapper)?.Category;
            if (root != null)
            {
                foreach (var cc in root.ChildCategories)
                {
                    _categoryComboBox.Properties.Items.Add(new ChildCategoryWrapper { Category = cc });
                }
            }

            _categoryComboBox.SelectedIndex = _categoryComboBox.Properties.Items.Count > 0 ? 0 : -1;
        }
    }
}
