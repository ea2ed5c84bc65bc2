/*
 * Edits a web article style on a clone, so the style passed in stays unchanged until a save
 * succeeds. Initialize must be called before the form loads, because the Load handler, DoUpdateUI
 * and the fill methods all read the working copy and the tooltip controller it sets up. On Load
 * the form fills the combo lists, copies the working copy into the controls, binds the left-hand
 * list to the tab control and sets the info tooltip for the selected editor type. Most control
 * events then call PerformUpdateUI, which ends in DoUpdateUI and recomputes which controls are
 * enabled. OK copies the controls back into the clone, stores it through ArticleStyleStorer and,
 * only on success, copies the clone onto the original.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using EltaTor.Common.Collections;
using EltaTor.Tools;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.Styles.EditStyleField;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomDropDownButton.Normal;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox.ArrowImage;
using SolsaRel.Skinning.CustomMemoEdit;
using SolsaRel.Skinning.CustomPictureBox;
using SolsaRel.Skinning.CustomSpinEdit;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using SolsaRel.Skinning.CustomToolTip;

namespace NorvoFen.Main.Articles.Styles.EditStyle
{
    public partial class ArticleStyleEditForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Image holder taken from the working copy in FillItemToControls; it is disposed in
        /// PageItemStyleEditForm_FormClosed.
        /// </summary>
        private MemoryStreamImageHolder _holderLarge;
        /// <summary>
        /// Set to true while code changes the root category selection itself. This keeps
        /// rootCategoryComboBox_SelectedIndexChanged from refilling the child list in the middle of
        /// that step; the code then calls fillChildCategoriesList directly.
        /// </summary>
        private bool _ignoreRootCategoryChanged;
        /// <summary>
        /// Mode passed to Initialize. It decides the Copy renaming and the New default image in
        /// InitiallyFillLists and is handed on to ArticleStyleStorer.Store.
        /// </summary>
        private OpenFor _openFor;
        /// <summary>
        /// Receives the edits through CopyFrom only after Store returns true, so a cancelled or
        /// failed save leaves it as it was.
        /// </summary>
        private WebArticleStyle _styleOriginal;
        /// <summary>
        /// Clone that all controls read from and write to.
        /// </summary>
        private WebArticleStyle _styleWorkingCopy;
        private MyToolTipController _toolTipController;
        /// <summary>
        /// Vertical gap between the bottom of the info icon and the bottom of the defaults memo,
        /// taken from the designer layout. With the icon at 569 plus 16 and the memo at 299 plus
        /// 263, this is 585 - 562 = 23. The memo grows or shrinks by this amount when the icon is
        /// hidden or shown.
        /// </summary>
        private int _delta;


        public ArticleStyleEditForm()
        {
            InitializeComponent();
            // Tag acts as the icon's visibility flag for checkSetInfoToolTip and starts as true to
            // match the visible icon. checkSetInfoToolTip unboxes it with a bool cast, so it must
            // be set before Initialize runs. The icon's own tooltip is turned off because
            // checkSetInfoToolTip assigns one through _toolTipController.
            if (!DesignMode)
            {
                defaultsInfoPictureBox.EnableOwnToolTip = false;
                defaultsInfoPictureBox.Tag = true;
            }
        }

        /// <summary>
        /// style must not be null, since Clone is called on it. The fields control receives the
        /// working copy, so its edits land in the same clone.
        /// </summary>
        public void Initialize(WebArticleStyle style, OpenFor openFor)
        {
            _styleOriginal = style;
            _styleWorkingCopy = style.Clone();

            _openFor = openFor;

            // submit item to control
            styleFieldsEditControl.Initialize(_styleWorkingCopy);

            _toolTipController = ArticleStyleFieldEditForm.CreateToolTipController();

            // Measured here, after InitializeComponent has placed the controls and before
            // checkSetInfoToolTip can first resize the memo.
            _delta = defaultsInfoPictureBox.Bottom - defaultsMemoEdit.Bottom;

            var infos = _styleWorkingCopy.PageItemMetaInfoInternalInformation;
            // Sets the first tooltip from the style's own information. The Load handler replaces
            // it with the information for the editor type selected in the combo.
            checkSetInfoToolTip(infos);
        }

        /// <summary>
        /// Returns early in the designer, while the application exits, or when the controller skips
        /// this update. The fields control is refreshed first, and its OmitUpdate flag can stop the
        /// rest.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode)
                return;

            if (MainHost.Instance.IsExiting)
                return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            styleFieldsEditControl.PerformUpdateUI();

            if (styleFieldsEditControl.OmitUpdate)
                return;

            // OK is enabled only when the name and the child category text are not blank after
            // trimming and both category combos have a selection.
            buttonOK.Enabled = !string.IsNullOrEmpty(nameTextBox.Text.Trim())
                               && !string.IsNullOrEmpty(categoryComboBox.Text.Trim())
                               && rootCategoryComboBox.SelectedIndex >= 0
                               && categoryComboBox.SelectedIndex >= 0;

            buttonNoLargeImage.Enabled = largeImagePreviewControl.Image != null;

            // The chained assignment gives the spin edit and its size-type combo the same enabled
            // state as the checkbox.
            dialogWidthSpinEdit.Enabled = dialogWidthTypeComboBox.Enabled = setDialogWidthCheckEdit.Checked;
            dialogHeightSpinEdit.Enabled = dialogHeightTypeComboBox.Enabled = setDialogHeightCheckEdit.Checked;
        }

        /// <summary>
        /// Base and fields-control lists are filled first. The root list is then filled with the
        /// flag raised, so setting index 0 does not trigger the handler, and the child list is
        /// filled explicitly for that first root.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            styleFieldsEditControl.InitiallyFillLists();

            // categories

            _ignoreRootCategoryChanged = true;

            rootCategoryComboBox.Properties.Items.Clear();
            var categories = MainHost.Instance.WebProject.StyleManager.GetCategories();
            foreach (var rc in categories)
            {
                rootCategoryComboBox.Properties.Items.Add(new RootCategoryWrapper {Category = rc});
            }
            rootCategoryComboBox.SelectedIndex = 0;
            fillChildCategoriesList();

            _ignoreRootCategoryChanged = false;

            // Prefixes both names with the CopyOf format. FillItemToControls runs after this in
            // the Load handler, so the new names appear in the text boxes.
            if (_openFor == OpenFor.Copy)
            {
                _styleWorkingCopy.Name = string.Format(Resources.CopyOf, _styleWorkingCopy.Name);
                _styleWorkingCopy.UIName = string.Format(Resources.CopyOf, _styleWorkingCopy.UIName);
                setNameReadOnly(false);
            }
            else if (_openFor == OpenFor.New)
            {
                // A new style starts with the default widget image, which FillItemToControls then
                // shows in the preview.
                _styleWorkingCopy.SetCoreLargeImage(WebArticleStyle.DefaultWidgetImage);
                setNameReadOnly(false);
            }

            if (!MainHost.Instance.WebProject.StyleManager.IsArticleStyleUsed(_styleWorkingCopy.Name))
            {
                setNameReadOnly(false);
            }

            setNameReadOnly(false);

            dialogWidthTypeComboBox.Properties.Items.Clear();
            // Each DialogSizeType value becomes a tuple of its description and the value itself.
            // Selection is matched by Item2 when loading and read from Item2 when saving.
            foreach (DialogSizeType name in Enum.GetValues(typeof(DialogSizeType)))
            {
                dialogWidthTypeComboBox.Properties.Items.Add(
                    new MyTuple<string, DialogSizeType>(name.GetEnumDescription(true), name));
            }

            dialogHeightTypeComboBox.Properties.Items.Clear();
            foreach (DialogSizeType name in Enum.GetValues(typeof(DialogSizeType)))
            {
                dialogHeightTypeComboBox.Properties.Items.Add(
                    new MyTuple<string, DialogSizeType>(name.GetEnumDescription(true), name));
            }

            // meta info
            foreach (ArticleEditorType name in Enum.GetValues(typeof(ArticleEditorType)))
            {
                // One wrapper is added per editor type. FillItemToControls matches the wrapper's
                // Value against the style's EditorType.
                metaInfoComboBox.Properties.Items.Add(new MetaInfoWrapper(name));
            }
        }

        /// <summary>
        /// Requires InitiallyFillLists to have run first, since every combo selection here is
        /// chosen from items already in the lists.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            styleFieldsEditControl.FillItemToControls();

            nameTextBox.Text = _styleWorkingCopy.Name;
            uiNameTextEdit.Text = _styleWorkingCopy.UIName;

            includeInRssFeedByDefaultCheckBox.Checked = _styleWorkingCopy.IncludeArticleInRssFeed;

            canEntailCheckBox.Checked = _styleWorkingCopy.CanEntail;

            isInlineEditingStyleCheckEdit.Checked = _styleWorkingCopy.IsExplicitInlineEditingStyle;

            _ignoreRootCategoryChanged = true;

            // First root is selected by default. The root list is then searched case-insensitively
            // by internal name, skipping wrappers without a category. On a match, the child list
            // is refilled for that root. If nothing matches, the first root stays selected with
            // the children filled earlier.
            rootCategoryComboBox.SelectedIndex = 0;
            if (!string.IsNullOrEmpty(_styleWorkingCopy.RootCategoryInternalName))
            {
                foreach (RootCategoryWrapper rootCategoryWrapper in rootCategoryComboBox.Properties.Items)
                {
                    if (rootCategoryWrapper.Category == null)
                        continue;

                    if (string.Equals(rootCategoryWrapper.Category.InternalName,
                        _styleWorkingCopy.RootCategoryInternalName, StringComparison.OrdinalIgnoreCase))
                    {
                        rootCategoryComboBox.SelectedItem = rootCategoryWrapper;
                        fillChildCategoriesList();
                        break;
                    }
                }
            }

            // Cleared before the child selection, because the child combo handlers do not check
            // this flag.
            _ignoreRootCategoryChanged = false;

            // Same pattern as the root combo: first child by default, then a case-insensitive
            // match on the stored child internal name.
            categoryComboBox.SelectedIndex = 0;
            if (!string.IsNullOrEmpty(_styleWorkingCopy.ChildCategoryInternalName))
            {
                foreach (ChildCategoryWrapper childCategoryWrapper in categoryComboBox.Properties.Items)
                {
                    if (childCategoryWrapper.Category == null)
                        continue;

                    if (string.Equals(childCategoryWrapper.Category.InternalName,
                        _styleWorkingCopy.ChildCategoryInternalName, StringComparison.OrdinalIgnoreCase))
                    {
                        categoryComboBox.SelectedItem = childCategoryWrapper;
                        break;
                    }
                }
            }

            // other stuff
            defaultViewTextName.Text = _styleWorkingCopy.DefaultItemTemplateName;
            hideHeadlineCheckEdit.Checked = _styleWorkingCopy.ShowHeadlineControl;
            hideMainLabelCheckEdit.Checked = _styleWorkingCopy.ShowHeadlineLabel;
            nameRequiredCheckEdit.Checked = _styleWorkingCopy.HeadlineRequired;

            // large image
            _holderLarge = _styleWorkingCopy.GetCoreLargeImage();
            // With no stored image the preview is left as it is.
            if (_holderLarge != null)
                largeImagePreviewControl.DisplayImage(_holderLarge.Image);

            normalOrderPositionControl.Value = _styleWorkingCopy.OrderPosition;

            defaultsMemoEdit.Text = _styleWorkingCopy.RawDefaults;

            canResizeDialogCheckEdit.Checked = _styleWorkingCopy.UserCanResizeDialog;
            setDialogWidthCheckEdit.Checked = _styleWorkingCopy.UseDialogWidth;
            dialogWidthSpinEdit.Value = _styleWorkingCopy.DialogWidthValue;
            // Falls back to the first size type when no item has the stored DialogWidthType. The
            // height combo below works the same way.
            dialogWidthTypeComboBox.SelectedIndex = 0;
            foreach (MyTuple<string, DialogSizeType> item in dialogWidthTypeComboBox.Properties.Items)
            {
                if (item.Item2 == _styleWorkingCopy.DialogWidthType)
                {
                    dialogWidthTypeComboBox.SelectedItem = item;
                    break;
                }
            }

            setDialogHeightCheckEdit.Checked = _styleWorkingCopy.UseDialogHeight;
            dialogHeightSpinEdit.Value = _styleWorkingCopy.DialogHeightValue;
            dialogHeightTypeComboBox.SelectedIndex = 0;
            foreach (MyTuple<string, DialogSizeType> item in dialogHeightTypeComboBox.Properties.Items)
            {
                if (item.Item2 == _styleWorkingCopy.DialogHeightType)
                {
                    dialogHeightTypeComboBox.SelectedItem = item;
                    break;
                }
            }

            // meta
            metaInfoComboBox.SelectedIndex = 0;
            foreach (MetaInfoWrapper item in metaInfoComboBox.Properties.Items)
            {
                if (item.Value == _styleWorkingCopy.EditorType)
                {
                    metaInfoComboBox.SelectedItem = item;
                    break;
                }
            }

            includeInSiteSearchIndexCheckEdit.Checked = _styleWorkingCopy.IncludeInSearchIndex;
            showCssInputFieldsCheckEdit.Checked = _styleWorkingCopy.ShowCssInputFields;
        }

        /// <summary>
        /// Writes the controls back into the working copy and trims text values. The size-type and
        /// editor-type combos are cast without a check, so each needs a selected item. A
        /// ValidationException raised during this call is handled in buttonOK_Click.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            styleFieldsEditControl.FillControlsToItem();

            _styleWorkingCopy.RawDefaults = defaultsMemoEdit.Text.Trim();

            _styleWorkingCopy.UserCanResizeDialog = canResizeDialogCheckEdit.Checked;

            _styleWorkingCopy.UseDialogWidth = setDialogWidthCheckEdit.Checked;
            // The decimal spin value is cast to int. The spin edits are set up as integer-only
            // with a maximum of 10000.
            _styleWorkingCopy.DialogWidthValue = (int) dialogWidthSpinEdit.Value;
            _styleWorkingCopy.DialogWidthType =
                ((MyTuple<string, DialogSizeType>) dialogWidthTypeComboBox.SelectedItem).Item2;

            _styleWorkingCopy.UseDialogHeight = setDialogHeightCheckEdit.Checked;
            _styleWorkingCopy.DialogHeightValue = (int) dialogHeightSpinEdit.Value;
            _styleWorkingCopy.DialogHeightType =
                ((MyTuple<string, DialogSizeType>) dialogHeightTypeComboBox.SelectedItem).Item2;

            _styleWorkingCopy.OrderPosition = (int) normalOrderPositionControl.Value;

            _styleWorkingCopy.ShowHeadlineControl = hideHeadlineCheckEdit.Checked;
            _styleWorkingCopy.ShowHeadlineLabel = hideMainLabelCheckEdit.Checked;
            _styleWorkingCopy.HeadlineRequired = nameRequiredCheckEdit.Checked;

            // Null when nothing is selected, otherwise the internal name of the wrapped category.
            _styleWorkingCopy.RootCategoryInternalName = rootCategoryComboBox.SelectedIndex < 0
                ? null
                : ((RootCategoryWrapper) rootCategoryComboBox.SelectedItem).Category.InternalName;
            _styleWorkingCopy.ChildCategoryInternalName = categoryComboBox.SelectedIndex < 0
                ? null
                : ((ChildCategoryWrapper) categoryComboBox.SelectedItem).Category.InternalName;

            _styleWorkingCopy.UIName = uiNameTextEdit.Text.Trim();

            _styleWorkingCopy.IncludeArticleInRssFeed = includeInRssFeedByDefaultCheckBox.Checked;

            _styleWorkingCopy.CanEntail = canEntailCheckBox.Checked;

            _styleWorkingCopy.IsExplicitInlineEditingStyle = isInlineEditingStyleCheckEdit.Checked;

            _styleWorkingCopy.DefaultItemTemplateName = defaultViewTextName.Text.Trim();

            // Stores whatever image the preview currently holds, whether loaded from the style,
            // picked from a file or hidden through the menu.
            _styleWorkingCopy.SetCoreLargeImage(largeImagePreviewControl.Image);

            _styleWorkingCopy.Name = nameTextBox.Text.Trim();

            _styleWorkingCopy.EditorType = ((MetaInfoWrapper) metaInfoComboBox.SelectedItem).Value;

            _styleWorkingCopy.IncludeInSearchIndex = includeInSiteSearchIndexCheckEdit.Checked;

            _styleWorkingCopy.ShowCssInputFields = showCssInputFieldsCheckEdit.Checked;

            _styleWorkingCopy.Name = nameTextBox.Text.Trim();
        }

        /// <summary>
        /// When the field becomes editable, it gets focus and the first 100 characters are
        /// selected, so typing replaces the current name.
        /// </summary>
        private void setNameReadOnly(bool readOnly)
        {
            if (readOnly)
            {
                nameTextBox.Properties.ReadOnly = true;
            }
            else
            {
                nameTextBox.Properties.ReadOnly = false;

                nameTextBox.Focus();
                nameTextBox.Select(0, 100);
            }
        }

        /// <summary>
        /// The last folder is saved under a key that ends with the small flag, so calls with and
        /// without small remember separate folders. My Pictures is the default. Returns null when
        /// the dialog is not confirmed.
        /// </summary>
        internal static ZlpFileInfo BrowseForImageFile(IWin32Window owner, bool small = false)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Resources.Str_UIPageItems_ImageFiles + "|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
                ofd.FilterIndex = 0;
                ofd.InitialDirectory =
                    (string)
                        EltaTor.Tools.Storage.PersistanceHelper.RestoreValue(
                            "PageItemStyleEditForm.InitialDirectory." + small,
                            Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
                if (ofd.ShowDialog(owner) == DialogResult.OK)
                {
                    EltaTor.Tools.Storage.PersistanceHelper.SaveValue(
                        "PageItemStyleEditForm.InitialDirectory." + small,
                        ZlpPathHelper.GetDirectoryPathNameFromFilePath(ofd.FileName));
                    return new ZlpFileInfo(ofd.FileName);
                }

                return null;
            }
        }


        /// <summary>
        /// Order matters here. The lists must exist before FillItemToControls selects from them.
        /// The editor-type handler runs after the selection is set, so the tooltip matches that
        /// type. PerformUpdateUI comes last, once every control holds its value.
        /// </summary>
        private void PageItemStyleEditForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();

            pageConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(tabControl);

            metaInfoComboBox_SelectedIndexChanged(null, null);

            PerformUpdateUI();
        }

        private void PageItemStyleEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The designer sets this button's DialogResult to OK. On a ValidationException it is reset
        /// to None so the form stays open, and the exception is rethrown.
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

            FolderScope scope;

            // A false result closes the form as cancelled, and the original style keeps its old
            // values.
            if (!ArticleStyleStorer.Store(_styleWorkingCopy, _openFor, out scope))
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                _styleOriginal.CopyFrom(_styleWorkingCopy);
            }

            // Set from the out value of Store whether or not the save succeeded.
            StoreLocation = scope;
        }

        public FolderScope StoreLocation { get; private set; }

        public WebArticleStyle OriginalStyle
        {
            get { return _styleOriginal; }
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Rebuilds the child list for the selected root and selects its first entry. A root
        /// wrapper without a category leaves the list empty.
        /// </summary>
        private void fillChildCategoriesList()
        {
            categoryComboBox.Properties.Items.Clear();

            var cat = ((RootCategoryWrapper) rootCategoryComboBox.SelectedItem).Category;

            if (cat != null)
            {
                var childs = cat.ChildCategories;
                foreach (var c in childs)
                {
                    categoryComboBox.Properties.Items.Add(new ChildCategoryWrapper {Category = c});
                }
            }

            categoryComboBox.SelectedIndex = 0;
        }

        private void categoryComboBox_TextUpdate(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void largeImageOptionsContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            PerformUpdateUI();
        }

        private void largeImageSelectImageToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            var selectedFile = BrowseForImageFile(this);
            // Only a confirmed file that exists is shown in the preview.
            if (selectedFile != null && ZlpSafeFileOperations.SafeFileExists(selectedFile.FullName))
            {
                largeImagePreviewControl.DisplayFile(selectedFile);
                PerformUpdateUI();
            }
        }

        private void largeImageNoImageToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            largeImagePreviewControl.HideImage();
            PerformUpdateUI();
        }

        /// <summary>
        /// Releases the holder taken in FillItemToControls. The null check covers a form that never
        /// loaded.
        /// </summary>
        private void PageItemStyleEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _holderLarge?.Dispose();
        }

        private void rootCategoryComboBox_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Skipped while code sets the selection under the flag. A change by the user refills the
        /// child list for the new root.
        /// </summary>
        private void rootCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreRootCategoryChanged)
                return;

            fillChildCategoriesList();
            PerformUpdateUI();
        }

        private void metaInfoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores an index outside the item list. The same check covers the direct call from
            // the Load handler with null arguments.
            if (metaInfoComboBox.SelectedIndex < 0 || metaInfoComboBox.SelectedIndex >= metaInfoComboBox.Properties.Items.Count)
                return;

            var editorType = ((MetaInfoWrapper) metaInfoComboBox.SelectedItem).Value;
            var attr = ArticleEditorTypeDetailsAttribute.Get(editorType);

            var infos = attr.InternalInformation;

            checkSetInfoToolTip(infos);
        }

        /// <summary>
        /// Uses Tag to track whether the icon is shown and changes layout only on a transition, so
        /// the memo height shifts by _delta once each time. With _delta 23, hiding turns a memo
        /// height of 263 into 286, and showing turns it back into 263. When the information is not
        /// blank, a fresh HTML-enabled tooltip replaces the previous one.
        /// </summary>
        private void checkSetInfoToolTip(string infos)
        {
            if (string.IsNullOrWhiteSpace(infos))
            {
                if ((bool) defaultsInfoPictureBox.Tag)
                {
                    defaultsInfoPictureBox.Visible = false;
                    defaultsInfoPictureBox.Tag = false;

                    defaultsMemoEdit.Height = defaultsMemoEdit.Height + _delta;
                }
            }
            else
            {
                if (!(bool) defaultsInfoPictureBox.Tag)
                {
                    // ist versteckt
                    defaultsMemoEdit.Height = defaultsMemoEdit.Height - _delta;
                    defaultsInfoPictureBox.Visible = true;
                    defaultsInfoPictureBox.Tag = true;
                }

                var tip = new SuperToolTip {AllowHtmlText = DefaultBoolean.True};
                tip.Items.Add(new ToolTipItem
                {
                    AllowHtmlText = DefaultBoolean.True,
                    Text = infos
                });

                _toolTipController.SetSuperTip(defaultsInfoPictureBox, tip);
            }
        }

        /// <summary>
        /// Rerunning the UI update enables or disables the paired spin edit and type combo, and the
        /// height handler below does the same.
        /// </summary>
        private void setDialogWidthCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void setDialogHeightCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }
    }
}
