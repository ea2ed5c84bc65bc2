/*
 * Edits a CSS background (color, image, repeat, attachment, size and position) stored under one
 * field of a value dictionary. It works on a clone, so the caller's dictionary changes only when
 * OK is clicked. SetInformation must run before the form loads. Load then starts collapsed, fills
 * the controls from the model that CssBackgroundImageSelectController reads from the clone, writes
 * them straight back and shows a browser preview. Every later edit restarts a 200 ms timer whose
 * tick copies the controls into the model through fillToModel and reloads the preview, while
 * _duringFill stops control updates made by code from starting that cycle.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using MoreLinq;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputs.CssBackgroundImageSelect.Helper;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.EditValidation;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Layouts;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.RandomFarRandom;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;
using NorvoFen.RuntimeGui.Dialogs.Specialized.Color;
using SolsaRel.General;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton.InDialogCheck;

namespace NorvoFen.Main.Articles.ArticleDataInputs.CssBackgroundImageSelect
{
    public class CssBackgroundImageSelectEditForm2 : SolsaRel.Skinning.CustomForm.DevExpressXtraFormBase
    {
        #region Member

        /// <summary>
        /// Color editor put in place of placeholderBackColorActive; it is created in
        /// InitiallyFillLists, so it is null until Load has run that step.
        /// </summary>
        private NorvoFen.Main.ColorSelection.ColorSelectWithFormUserControl _backColorActiveEditor;

        /// <summary>
        /// Working copy cloned from the caller's dictionary; every read and write of the model
        /// while editing goes here.
        /// </summary>
        private StringObjectDictionary _values;
        /// <summary>
        /// The caller's own dictionary, written only in CmdOK_Click.
        /// </summary>
        private StringObjectDictionary _originalValues;
        /// <summary>
        /// Key under which the controller reads and writes the background model in both
        /// dictionaries.
        /// </summary>
        private string _fieldName;
        private IArticleStyleLike _article;

        /// <summary>
        /// The nine position buttons in row order, top-left to bottom-right; each Tag holds "X|Y"
        /// percentages from 0, 50 and 100, so each snap combination has exactly one button.
        /// </summary>
        private readonly MyInDialogCheckButton[] _posButtons;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonSelectImage;
        private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonEditImage;
        private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonDeleteImage;
        private MyInDialogCheckButton buttonTopLeft;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelPosition;
        private MyInDialogCheckButton buttonBottomRight;
        private MyInDialogCheckButton buttonRight;
        private MyInDialogCheckButton buttonTopRight;
        private MyInDialogCheckButton buttonBottom;
        private MyInDialogCheckButton buttonCenterMiddle;
        private MyInDialogCheckButton buttonTop;
        private MyInDialogCheckButton buttonBottomLeft;
        private MyInDialogCheckButton buttonLeft;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl sizeAdditionalPanel;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit repeatYCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit fixCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit repeatXCheckEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit positionXUnitComboBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit positionYUnitComboBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeYUnitComboBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeXUnitComboBox;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit positionYValueSpinEdit;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit positionXValueSpinEdit;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit sizeYSpinEdit;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit sizeXSpinEdit;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit placeholderBackColorActive;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelColor;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl belowPanel;
        private NorvoFen.RuntimeGui.MiscControls.WebBrowserUserControl previewControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl8;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl7;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl imageNameControl;
        /// <summary>
        /// Restarted on each edit; its 200 ms tick applies the edits to the model and refreshes the
        /// preview.
        /// </summary>
        private System.Windows.Forms.Timer changedTimer;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl9;
        private SolsaRel.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonExpandCollapse;

        #endregion


        public CssBackgroundImageSelectEditForm2()
        {
            // Set before InitializeComponent, so the change handlers ignore control updates until
            // the first FillItemToControls has finished.
            _duringFill = true;

            InitializeComponent();

            // In the designer the layout fields and _posButtons stay unset.
            if (DesignMode) return;

            // Where belowPanel sits while the size panel is shown; showHideMovePanels moves it
            // back here.
            _initialBottomPanelY = belowPanel.Top;
            // Gap between the size panel and belowPanel, 281 − (196 + 69) = 16 with the
            // InitializeComponent layout, reused when belowPanel moves up under the size combo.
            _initialDeltaY = belowPanel.Top - sizeAdditionalPanel.Bottom;

            _posButtons = new[] { buttonTopLeft, buttonTop, buttonTopRight, buttonLeft, buttonCenterMiddle, buttonRight, buttonBottomLeft, buttonBottom, buttonBottomRight };

            _expandedWidth = Width;
            // Cuts off the client area from labelPosition rightwards: 792 − 434 = 358 pixels with
            // the InitializeComponent layout.
            _collapsedWidth = Width - (ClientSize.Width - labelPosition.Left);

            // The expand button ends at 380 + 28 = 408, which is 26 pixels left of labelPosition.
            // Removing the 10 pixels beyond the 16-pixel left margin leaves a collapsed client
            // width of 424, so the margin right of the button matches labelColor's left margin.
            int distance = labelPosition.Left - buttonExpandCollapse.Right;
            int excess = distance - labelColor.Left;

            _collapsedWidth -= excess;
        }

        /// <summary>
        /// True while controls are filled from the model; every change handler returns early while
        /// it is set.
        /// </summary>
        private bool _duringFill;

        private readonly int _initialBottomPanelY;
        private readonly int _initialDeltaY;

        /// <summary>
        /// Tells fillToModel where to take the position from: true for the checked grid button,
        /// false for the typed X/Y values, and null for no pending position change, which leaves
        /// model.Position as it is.
        /// </summary>
        private bool? _posButtonsChanged;

        private readonly int _expandedWidth;
        private readonly int _collapsedWidth;

        /// <summary>
        /// Read by the toggle button and by showHideMovePanels.
        /// </summary>
        private bool _isCollapsed;

        #region Collapse/Expand

        private void collapse()
        {
            // Hides every panel1 control from labelPosition's tab index (9) on, which is the
            // position, size, repeat and attachment part; the color, preview and image controls
            // have lower tab indexes and stay visible.
            panel1.Controls.Cast<Control>().ForEach(c =>
            {
                if (c.TabIndex >= labelPosition.TabIndex)
                {
                    c.Visible = false;
                }
            });

            Width = _collapsedWidth;
            buttonExpandCollapse.ToolTip = "Mehr";
            _isCollapsed = true;
        }

        private void expand()
        {
            // Shows the same tab-index range again; sizeAdditionalPanel is in that range, so
            // showHideMovePanels hides it again unless the size mode is "size".
            panel1.Controls.Cast<Control>().ForEach(c =>
            {
                if (c.TabIndex >= labelPosition.TabIndex)
                {
                    c.Visible = true;
                }
            });

            Width = _expandedWidth;
            buttonExpandCollapse.ToolTip = "Weniger";
            // Must be false before showHideMovePanels runs, since it reads this flag to decide
            // whether the size panel is visible.
            _isCollapsed = false;
            showHideMovePanels();
        }

        #endregion

        #region InitiallyFillLists

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Puts the color editor over the placeholder and subscribes to its change event; this
            // must run before FillItemToControls sets the editor's value.
            ColorSelectHelper.CreateColorEditor(placeholderBackColorActive, out _backColorActiveEditor);
            _backColorActiveEditor.ValueChanged += backColorActiveEditor_ValueChanged;
        }

        #endregion

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Blocks the change handlers while the controls are set below; cleared at the end of
            // this method.
            _duringFill = true;

            CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            _backColorActiveEditor.ControlValue = model.Color;

            // Only an attachment of exactly "fixed" (in any case) checks the box; buildAttachment
            // writes it back the same way.
            fixCheckEdit.Checked = model.Attachment.EqualsNoCase("fixed");
            // A plain "repeat" checks both boxes, "repeat-x" or "repeat-y" checks one, and
            // "no-repeat" checks none.
            repeatXCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-x") || model.Repeat.EqualsNoCase("repeat");
            repeatYCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-y") || model.Repeat.EqualsNoCase("repeat");

            switch (model.Size)
            {
                case "cover":
                case "contain":
                    {
                        // Keyword sizes go to the combo unchanged, and both size editors switch to
                        // auto.
                        sizeComboBox.EditValue = model.Size;
                        putSize("auto", sizeXSpinEdit, sizeXUnitComboBox);
                        putSize("auto", sizeYSpinEdit, sizeYUnitComboBox);
                        break;
                    }
                case "":
                    {
                        // An empty size shows as "cover"; the fillToModel call during Load then
                        // writes "cover" into the model.
                        sizeComboBox.EditValue = "cover";

                        var sizeParts = CssBackgroundImageHelper.Split(model.Size, ' ').ToList();
                        while (sizeParts.Count < 2) { sizeParts.Add("auto"); }
                        putSize(sizeParts[0], sizeXSpinEdit, sizeXUnitComboBox);
                        putSize(sizeParts[1], sizeYSpinEdit, sizeYUnitComboBox);
                        break;
                    }
                default:
                    {
                        // Any other text is an explicit size; the combo shows "size", which also
                        // makes showHideMovePanels show sizeAdditionalPanel.
                        sizeComboBox.EditValue = "size";

                        var sizeParts = CssBackgroundImageHelper.Split(model.Size, ' ').ToList();
                        // Pads missing parts with "auto", so a single value such as "200px" sets
                        // only the width and leaves the height auto.
                        while (sizeParts.Count < 2) { sizeParts.Add("auto"); }
                        putSize(sizeParts[0], sizeXSpinEdit, sizeXUnitComboBox);
                        putSize(sizeParts[1], sizeYSpinEdit, sizeYUnitComboBox);
                        break;
                    }
            }

            var positionParts = CssBackgroundImageHelper.Split(model.Position, ' ').ToList();
            // A missing second position part counts as center, so "left" alone becomes "left
            // center".
            while (positionParts.Count < 2) { positionParts.Add("center"); }

            string posY;
            string posX;
            // The first part is read as X and the second as Y, and keywords become percentages
            // before they reach the editors: "right bottom" gives "100%" and "100%", which
            // putPosition shows as 100 with unit %.
            if (!isSnapXFromPredefined(positionParts[0], out posX)) { posX = positionParts[0]; }
            if (!isSnapYFromPredefined(positionParts[1], out posY)) { posY = positionParts[1]; }

            putPosition(posX, positionXValueSpinEdit, positionXUnitComboBox);
            putPosition(posY, positionYValueSpinEdit, positionYUnitComboBox);

            string snapX;
            string snapY;
            // When both positions are 0, 50 or 100 percent, the matching grid button is checked;
            // for example "100|100" selects buttonBottomRight. Every such pair has a tag, so First
            // always finds a button.
            if (isSnapXFromPercentage(posX, out snapX) && isSnapYFromPercentage(posY, out snapY))
            {
                string match = string.Format("{0}|{1}", (int)positionXValueSpinEdit.Value, (int)positionYValueSpinEdit.Value);
                _posButtons.First(b => (string)b.Tag == match).Checked = true;
            }

            _duringFill = false;
        }

        #region put

        /// <summary>
        /// Splits a size such as "200px" into value 200 and unit px by trying the combo's units as
        /// suffixes in list order. "auto" clears the value and selects the auto unit, and text
        /// ending in no known unit is parsed whole with no unit selected.
        /// </summary>
        private static void putSize(string size, DevExpress.XtraEditors.SpinEdit valueControl, SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit unitControl)
        {
            if (size == "auto")
            {
                valueControl.EditValue = null;
                unitControl.EditValue = size;
                return;
            }

            foreach (string unit in unitControl.Properties.Items)
            {
                if (size.EndsWith(unit))
                {
                    valueControl.Value = ConvertHelper.ToDecimal(size.Substring(0, size.Length - unit.Length), CultureInfo.InvariantCulture, NumberStyles.Float | NumberStyles.AllowTrailingSign | NumberStyles.AllowThousands);
                    unitControl.Text = unit;
                    return;
                }
            }

            valueControl.Value = ConvertHelper.ToDecimal(size, CultureInfo.InvariantCulture, NumberStyles.Float | NumberStyles.AllowTrailingSign | NumberStyles.AllowThousands);
            unitControl.Text = null;
        }

        /// <summary>
        /// Same suffix split as putSize but with no auto case; "25%" gives 25 and %.
        /// </summary>
        private static void putPosition(string position, DevExpress.XtraEditors.SpinEdit valueControl, SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit unitControl)
        {
            foreach (string unit in unitControl.Properties.Items)
            {
                if (position.EndsWith(unit))
                {
                    valueControl.Value = ConvertHelper.ToDecimal(position.Substring(0, position.Length - unit.Length), CultureInfo.InvariantCulture, NumberStyles.Float | NumberStyles.AllowTrailingSign | NumberStyles.AllowThousands);
                    unitControl.Text = unit;
                    return;
                }
            }

            valueControl.Value = ConvertHelper.ToDecimal(position, CultureInfo.InvariantCulture, NumberStyles.Float | NumberStyles.AllowTrailingSign | NumberStyles.AllowThousands);
            unitControl.Text = null;
        }

        /// <summary>
        /// Joins value and unit with invariant formatting, so the decimal separator stays a point;
        /// an auto unit yields just "auto" and ignores the value.
        /// </summary>
        private static string getSize(DevExpress.XtraEditors.SpinEdit valueControl, Control unitControl)
        {
            if (unitControl.Text == "auto") { return unitControl.Text; }
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}", valueControl.Value, unitControl.Text);
        }

        /// <summary>
        /// Same as getSize without the auto case.
        /// </summary>
        private static string getPosition(DevExpress.XtraEditors.SpinEdit valueControl, Control unitControl)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}", valueControl.Value, unitControl.Text);
        }

        #endregion

        #region set

        /// <summary>
        /// Must be called before the form loads, because Load reads _values; edits go to the clone,
        /// so Cancel leaves the caller's dictionary as it was.
        /// </summary>
        public void SetInformation(StringObjectDictionary values, string fieldName, IArticleStyleLike article)
        {
            _values = (StringObjectDictionary)values.Clone();
            _originalValues = values;
            _fieldName = fieldName;
            _article = article;
        }

        /// <summary>
        /// Builds a URL from the current working model for the browser preview, then refreshes the
        /// button states.
        /// </summary>
        private void updatePreview()
        {
            CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            previewControl.WebBrowser.Navigate(HtmlPreviewPreparer.MakeUrlToShowInWebbrowser(model));

            PerformUpdateUI(null);
        }

        #endregion

        #region UpdateUI

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode) return;
            if (MainHost.Instance.IsExiting) return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            #region update

            CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            // Edit and delete need an image ID; below, edit also needs the asset to resolve and
            // not be an SVG image.
            buttonEditImage.Enabled = buttonDeleteImage.Enabled = !string.IsNullOrEmpty(model.ImageObjectID);

            // A size editor is disabled while its unit is "auto", because getSize then ignores its
            // value.
            sizeXSpinEdit.Enabled = sizeXUnitComboBox.Text != "auto";
            sizeYSpinEdit.Enabled = sizeYUnitComboBox.Text != "auto";

            if (buttonEditImage.Enabled)
            {
                WebImageAsset imageAsset = MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(model.ImageObjectID);
                buttonEditImage.Enabled = imageAsset != null && !imageAsset.IsSvgImage;
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// The order of steps matters. The color editor must exist before the controls are filled,
        /// and fillToModel with _posButtonsChanged set to true writes the loaded values straight
        /// back, so the working model is normalised (an empty size becomes "cover") before the
        /// first preview.
        /// </summary>
        private void CssBackgroundImageSelectEditForm2_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            // The form opens in the narrow collapsed state.
            collapse();
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();

            // Makes fillToModel take the position from the grid button checked during filling, or
            // leave it unchanged when no button is checked.
            _posButtonsChanged = true;

            fillToModel();

            showHideMovePanels();

            updatePreview();

            handleImageChanged();

            PerformUpdateUI(null);
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Applies edits still waiting on the 200 ms timer before the model is copied into the
            // caller's dictionary.
            fillToModel();

            CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);
            CssBackgroundImageSelectController.PutModel(_originalValues, _fieldName, model);
        }

        private void buttonEditImage_Click(object sender, EventArgs e)
        {
            CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            string imageObjectID = model.ImageObjectID;

            WebImageAsset imageAsset = string.IsNullOrEmpty(imageObjectID) ? null : MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(imageObjectID);

            // The name and preview are refreshed only when the editor reports a change.
            if (AssetManagementImagesUIEditingController.EditImage(imageAsset, null))
            {
                handleImageChanged();
                updatePreview();
            }
        }
    
        private void buttonSelectImage_Click(object sender, EventArgs e)
        {
            WebImageAsset selectedImageAsset = AssetManagementImagesUIHelper.QuickImportImageNew(true, null);
            // A cancelled or empty import leaves everything unchanged.
            if (EmptyHelper.IsNullOrEmpty(selectedImageAsset) || selectedImageAsset == null)
                return;

            // DeleteModel runs on the working copy first and is given the new asset's ID; the
            // model is then read again and gets the new image ID wrapped as an image object ID.
            CssBackgroundImageSelectController.DeleteModel(_values, _fieldName, MainHost.Instance.WebProject, true, selectedImageAsset.ObjectID);
            CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            model.ImageObjectID = WebHelper.BuildObjectIDString(selectedImageAsset.ObjectID, ObjectType.Image);
            CssBackgroundImageSelectController.PutModel(_values, _fieldName, model);

            handleImageChanged();
            updatePreview();
        }

        private void buttonDeleteImage_Click(object sender, EventArgs e)
        {
            // Removes the image through DeleteModel with no replacement ID; the name label then
            // shows empty, and the next UI update disables the edit and delete buttons.
            CssBackgroundImageSelectController.DeleteModel(_values, _fieldName, MainHost.Instance.WebProject, true, null);
            handleImageChanged();
            updatePreview();
        }

        private void handleImageChanged()
        {
            CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            string imageObjectID = model.ImageObjectID;

            WebImageAsset imageAsset = string.IsNullOrEmpty(imageObjectID) ? null : MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(imageObjectID);

            // Shows the resolved asset's name, or nothing when there is no ID or the ID does not
            // resolve.
            imageNameControl.Text = imageAsset == null ? string.Empty : imageAsset.Name;
        }

        private void showHideMovePanels()
        {
            // Only the "size" mode needs the X/Y size editors.
            bool isSize = sizeComboBox.Text.Trim().EqualsNoCase("size");

            // Redrawing is paused so the panel move and the visibility change appear together.
            using (new ControlRedrawPauser(this, true))
            {
                if (isSize)
                {
                    belowPanel.Top = _initialBottomPanelY;
                    sizeAdditionalPanel.Visible = !_isCollapsed;
                }
                else
                {
                    // Moves belowPanel up into the size panel's place: 158 + 30 + 16 = 204 with
                    // the InitializeComponent layout.
                    belowPanel.Top = sizeComboBox.Bottom + _initialDeltaY;
                    sizeAdditionalPanel.Visible = false;
                }
            }
        }

        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made while FillItemToControls runs.
            if (_duringFill) return;

            showHideMovePanels();
            startChangedTimer();
        }

        private void buttonPosition_Click(object sender, EventArgs e)
        {
            if (_duringFill) return;

            // After a click, AllowAllUnchecked is off on all nine buttons, and the next tick takes
            // the position from the checked one.
            _posButtons.ForEach(b => { b.AllowAllUnchecked = false; });

            _posButtonsChanged = true;
            startChangedTimer();
        }

        private void positionXValueSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;

            // A typed X value overrides the grid; the next tick checks a button again only if both
            // values are 0, 50 or 100 percent.
            _posButtonsChanged = false;
            startChangedTimer();
        }

        private void positionXUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;

            // Changing a unit also makes the typed values the position source.
            _posButtonsChanged = false;
            startChangedTimer();
        }

        private void positionYValueSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;

            _posButtonsChanged = false;
            startChangedTimer();
        }

        private void positionYUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;

            _posButtonsChanged = false;
            startChangedTimer();
        }

        private void sizeXSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Size, repeat, attachment and color edits need no flag, because fillToModel rewrites
            // those parts on every call.
            if (_duringFill) return;
            startChangedTimer();
        }

        private void sizeXUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;
            startChangedTimer();
        }

        private void sizeYSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;
            startChangedTimer();
        }

        private void sizeYUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;
            startChangedTimer();
        }

        private void repeatXCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;
            startChangedTimer();
        }

        private void repeatYCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;
            startChangedTimer();
        }

        private void fixCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;
            startChangedTimer();
        }

        private void backColorActiveEditor_ValueChanged(object sender, EventArgs e)
        {
            if (_duringFill) return;
            startChangedTimer();
        }

        private void fillToModel()
        {
            CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            // Repeat, attachment and color are rebuilt from the controls on every call.
            model.Repeat = buildRepeat();
            model.Attachment = buildAttachment();
            model.Color = ConvertHelper.ToString(_backColorActiveEditor.ControlValue);

            // Any combo text other than cover or contain, "size" included, builds "X Y" from the
            // size editors, for example "200px auto".
            switch (sizeComboBox.Text)
            {
                case "cover":
                case "contain":
                    {
                        model.Size = sizeComboBox.Text;
                        break;
                    }
                default:
                    {
                        model.Size = string.Format("{0} {1}", getSize(sizeXSpinEdit, sizeXUnitComboBox), getSize(sizeYSpinEdit, sizeYUnitComboBox));
                        break;
                    }
            }

            // Position is rewritten only when an edit marked it; null keeps what the model holds.
            if (_posButtonsChanged != null)
            {
                if (_posButtonsChanged.Value)
                {
                    // Grid path: tag "100|50" gives "100%" and "50%", which the editors show as
                    // 100 % and 50 %, and the model stores as "right center". With no button
                    // checked, the position stays as it was.
                    MyInDialogCheckButton checkedButton = _posButtons.FirstOrDefault(b => b.Checked);
                    if (checkedButton != null)
                    {
                        string[] tagParts = checkedButton.Tag.ToString().Split('|');
                        string percentX = tagParts[0] + "%";
                        string percentY = tagParts[1] + "%";
                        string posX;
                        isSnapXFromPercentage(percentX, out posX);
                        string posY;
                        isSnapYFromPercentage(percentY, out posY);

                        // These editor changes can raise the position change events, which set the
                        // flag to false and restart the timer; the reset to null below keeps that
                        // next tick from rewriting the position.
                        putPosition(percentX, positionXValueSpinEdit, positionXUnitComboBox);
                        putPosition(percentY, positionYValueSpinEdit, positionYUnitComboBox);

                        model.Position = posX + " " + posY;
                    }
                }
                else
                {
                    // Typed path: "50%" and "0%" snap to "center top" and check buttonTop. A value
                    // that is not 0, 50 or 100 percent, such as "12px", unchecks the whole grid,
                    // and the values are stored as typed.
                    string posX = getPosition(positionXValueSpinEdit, positionXUnitComboBox);
                    string posY = getPosition(positionYValueSpinEdit, positionYUnitComboBox);

                    string snapX;
                    string snapY;
                    if (isSnapXFromPercentage(posX, out snapX) && isSnapYFromPercentage(posY, out snapY))
                    {
                        string match = string.Format("{0}|{1}", (int)positionXValueSpinEdit.Value, (int)positionYValueSpinEdit.Value);
                        _posButtons.ForEach(b => { b.AllowAllUnchecked = false; });
                        _posButtons.First(b => (string)b.Tag == match).Checked = true;

                        model.Position = snapX + " " + snapY;
                    }
                    else
                    {
                        // AllowAllUnchecked is turned on first so that every button can be
                        // cleared.
                        _posButtons.ForEach(b => { b.AllowAllUnchecked = true; b.Checked = false; });

                        model.Position = posX + " " + posY;
                    }
                }
            }

            _posButtonsChanged = null;
            CssBackgroundImageSelectController.PutModel(_values, _fieldName, model);
        }

        /// <summary>
        /// Maps the three snap percentages to X keywords, and isSnapXFromPredefined maps them back;
        /// matching is exact, so "50.5%" or "50px" does not snap.
        /// </summary>
        private static bool isSnapXFromPercentage(string posX, out string snapX)
        {
            switch (posX)
            {
                case "0%":
                    snapX = "left";
                    return true;
                case "50%":
                    snapX = "center";
                    return true;
                case "100%":
                    snapX = "right";
                    return true;
                default:
                    snapX = null;
                    return false;
            }
        }

        private static bool isSnapXFromPredefined(string posX, out string snapX)
        {
            switch (posX)
            {
                case "left":
                    snapX = "0%";
                    return true;
                case "center":
                    snapX = "50%";
                    return true;
                case "right":
                    snapX = "100%";
                    return true;
                default:
                    snapX = null;
                    return false;
            }
        }

        /// <summary>
        /// The Y counterpart, using top and bottom; center is shared with X.
        /// </summary>
        private static bool isSnapYFromPercentage(string posY, out string snapY)
        {
            switch (posY)
            {
                case "0%":
                    snapY = "top";
                    return true;
                case "50%":
                    snapY = "center";
                    return true;
                case "100%":
                    snapY = "bottom";
                    return true;
                default:
                    snapY = null;
                    return false;
            }
        }

        private static bool isSnapYFromPredefined(string posY, out string snapY)
        {
            switch (posY)
            {
                case "top":
                    snapY = "0%";
                    return true;
                case "center":
                    snapY = "50%";
                    return true;
                case "bottom":
                    snapY = "100%";
                    return true;
                default:
                    snapY = null;
                    return false;
            }
        }

        /// <summary>
        /// Both boxes give "repeat", one box gives "repeat-x" or "repeat-y", and none gives
        /// "no-repeat", which is the form FillItemToControls reads back.
        /// </summary>
        private string buildRepeat()
        {
            StringBuilder result = new StringBuilder();

            if (repeatXCheckEdit.Checked && repeatYCheckEdit.Checked)
            {
                result.Append("repeat");
            }
            else if (repeatXCheckEdit.Checked)
            {
                result.Append("repeat-x");
            }
            else if (repeatYCheckEdit.Checked)
            {
                result.Append("repeat-y");
            }

            if (result.Length < 1)
            {
                result.Append("no-repeat");
            }

            return result.ToString().Trim();
        }

        /// <summary>
        /// Returns "fixed" or an empty string and nothing else.
        /// </summary>
        private string buildAttachment()
        {
            StringBuilder result = new StringBuilder();

            if (fixCheckEdit.Checked)
            {
                result.Append("fixed");
            }

            return result.ToString().Trim();
        }

        /// <summary>
        /// Restarting on every call debounces edits: a burst of changes leads to one model update
        /// and one preview 200 ms after the last change.
        /// </summary>
        private void startChangedTimer()
        {
            changedTimer.Stop();
            changedTimer.Start();
        }

        private void changedTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick runs once per burst.
            changedTimer.Stop();

            fillToModel();
            updatePreview();
        }

        private void buttonExpandCollapse_Click(object sender, EventArgs e)
        {
            if (_isCollapsed)
            {
                expand();
            }
            else
            {
                collapse();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container holds the change timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CssBackgroundImageSelectEditForm2));
            panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            buttonExpandCollapse = new SolsaRel.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            myLabelControl9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            placeholderBackColorActive = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            labelColor = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            previewControl = new NorvoFen.RuntimeGui.MiscControls.WebBrowserUserControl();
            positionYValueSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            positionXValueSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            positionYUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            positionXUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            sizeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            belowPanel = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            myLabelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            repeatXCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            fixCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            repeatYCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            sizeAdditionalPanel = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            sizeYSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            sizeXSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            sizeYUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            sizeXUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            myLabelControl8 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            myLabelControl7 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            buttonBottomRight = new MyInDialogCheckButton();
            buttonRight = new MyInDialogCheckButton();
            buttonTopRight = new MyInDialogCheckButton();
            buttonBottom = new MyInDialogCheckButton();
            buttonCenterMiddle = new MyInDialogCheckButton();
            buttonTop = new MyInDialogCheckButton();
            buttonBottomLeft = new MyInDialogCheckButton();
            buttonLeft = new MyInDialogCheckButton();
            buttonTopLeft = new MyInDialogCheckButton();
            myLabelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            myLabelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            myLabelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            imageNameControl = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            labelPosition = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            buttonDeleteImage = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            buttonSelectImage = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            buttonEditImage = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            CmdCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            CmdOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            changedTimer = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)(panel1)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(placeholderBackColorActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(placeholderBackColorActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(previewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(positionYValueSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(positionYValueSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(positionXValueSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(positionXValueSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(positionYUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(positionXUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sizeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(belowPanel)).BeginInit();
            belowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(repeatXCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(fixCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repeatYCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sizeAdditionalPanel)).BeginInit();
            sizeAdditionalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sizeYSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sizeYSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sizeXSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sizeXSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sizeYUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sizeXUnitComboBox.Properties)).BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel1.Controls.Add(buttonExpandCollapse);
            panel1.Controls.Add(myLabelControl9);
            panel1.Controls.Add(placeholderBackColorActive);
            panel1.Controls.Add(labelColor);
            panel1.Controls.Add(previewControl);
            panel1.Controls.Add(positionYValueSpinEdit);
            panel1.Controls.Add(positionXValueSpinEdit);
            panel1.Controls.Add(positionYUnitComboBox);
            panel1.Controls.Add(positionXUnitComboBox);
            panel1.Controls.Add(sizeComboBox);
            panel1.Controls.Add(belowPanel);
            panel1.Controls.Add(sizeAdditionalPanel);
            panel1.Controls.Add(buttonBottomRight);
            panel1.Controls.Add(buttonRight);
            panel1.Controls.Add(buttonTopRight);
            panel1.Controls.Add(buttonBottom);
            panel1.Controls.Add(buttonCenterMiddle);
            panel1.Controls.Add(buttonTop);
            panel1.Controls.Add(buttonBottomLeft);
            panel1.Controls.Add(buttonLeft);
            panel1.Controls.Add(buttonTopLeft);
            panel1.Controls.Add(myLabelControl3);
            panel1.Controls.Add(myLabelControl5);
            panel1.Controls.Add(myLabelControl4);
            panel1.Controls.Add(imageNameControl);
            panel1.Controls.Add(labelPosition);
            panel1.Controls.Add(buttonDeleteImage);
            panel1.Controls.Add(buttonSelectImage);
            panel1.Controls.Add(buttonEditImage);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(16);
            panel1.Size = new System.Drawing.Size(792, 390);
            panel1.TabIndex = 0;
            // 
            // buttonExpandCollapse
            // 
            buttonExpandCollapse.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            buttonExpandCollapse.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonExpandCollapse.Appearance.Options.UseFont = true;
            buttonExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("buttonExpandCollapse.Image")));
            buttonExpandCollapse.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonExpandCollapse.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonExpandCollapse.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonExpandCollapse.Location = new System.Drawing.Point(380, 346);
            buttonExpandCollapse.Name = "buttonExpandCollapse";
            buttonExpandCollapse.Size = new System.Drawing.Size(28, 28);
            buttonExpandCollapse.TabIndex = 8;
            buttonExpandCollapse.ToolTip = "Mehr";
            buttonExpandCollapse.Click += buttonExpandCollapse_Click;
            // 
            // myLabelControl9
            // 
            myLabelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl9.IsGrayed = false;
            myLabelControl9.Location = new System.Drawing.Point(16, 57);
            myLabelControl9.Name = "myLabelControl9";
            myLabelControl9.Size = new System.Drawing.Size(25, 19);
            myLabelControl9.TabIndex = 2;
            myLabelControl9.Text = "Bild:";
            // 
            // placeholderBackColorActive
            // 
            placeholderBackColorActive.EditValue = new decimal(new int[] { 200, 0, 0, 0 });
            placeholderBackColorActive.Location = new System.Drawing.Point(61, 16);
            placeholderBackColorActive.Name = "placeholderBackColorActive";
            placeholderBackColorActive.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            placeholderBackColorActive.Properties.Appearance.Options.UseFont = true;
            placeholderBackColorActive.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            placeholderBackColorActive.Properties.AppearanceDisabled.Options.UseForeColor = true;
            placeholderBackColorActive.Properties.AutoHeight = false;
            placeholderBackColorActive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            placeholderBackColorActive.Properties.IsFloatValue = false;
            placeholderBackColorActive.Properties.Mask.EditMask = "N00";
            placeholderBackColorActive.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            placeholderBackColorActive.Properties.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
            placeholderBackColorActive.Size = new System.Drawing.Size(347, 30);
            placeholderBackColorActive.TabIndex = 1;
            placeholderBackColorActive.ToolTip = "Width";
            // 
            // labelColor
            // 
            labelColor.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelColor.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            labelColor.IsGrayed = false;
            labelColor.Location = new System.Drawing.Point(16, 21);
            labelColor.Name = "labelColor";
            labelColor.Size = new System.Drawing.Size(37, 19);
            labelColor.TabIndex = 0;
            labelColor.Text = "Farbe:";
            // 
            // previewControl
            // 
            previewControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            previewControl.Location = new System.Drawing.Point(61, 54);
            previewControl.Name = "previewControl";
            previewControl.Padding = new System.Windows.Forms.Padding(1);
            previewControl.Size = new System.Drawing.Size(347, 286);
            previewControl.TabIndex = 3;
            // 
            // positionYValueSpinEdit
            // 
            positionYValueSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            positionYValueSpinEdit.Location = new System.Drawing.Point(642, 91);
            positionYValueSpinEdit.Name = "positionYValueSpinEdit";
            positionYValueSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            positionYValueSpinEdit.Properties.Appearance.Options.UseFont = true;
            positionYValueSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            positionYValueSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            positionYValueSpinEdit.Properties.AutoHeight = false;
            positionYValueSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            positionYValueSpinEdit.Properties.Mask.EditMask = "f2";
            positionYValueSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            positionYValueSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            positionYValueSpinEdit.Size = new System.Drawing.Size(73, 30);
            positionYValueSpinEdit.TabIndex = 23;
            positionYValueSpinEdit.EditValueChanged += positionYValueSpinEdit_EditValueChanged;
            // 
            // positionXValueSpinEdit
            // 
            positionXValueSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            positionXValueSpinEdit.Location = new System.Drawing.Point(642, 54);
            positionXValueSpinEdit.Name = "positionXValueSpinEdit";
            positionXValueSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            positionXValueSpinEdit.Properties.Appearance.Options.UseFont = true;
            positionXValueSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            positionXValueSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            positionXValueSpinEdit.Properties.AutoHeight = false;
            positionXValueSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            positionXValueSpinEdit.Properties.Mask.EditMask = "f2";
            positionXValueSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            positionXValueSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            positionXValueSpinEdit.Size = new System.Drawing.Size(73, 30);
            positionXValueSpinEdit.TabIndex = 20;
            positionXValueSpinEdit.EditValueChanged += positionXValueSpinEdit_EditValueChanged;
            // 
            // positionYUnitComboBox
            // 
            positionYUnitComboBox.CueText = null;
            positionYUnitComboBox.DisplayMember = null;
            positionYUnitComboBox.Location = new System.Drawing.Point(716, 91);
            positionYUnitComboBox.Name = "positionYUnitComboBox";
            positionYUnitComboBox.Properties.AllowFocused = false;
            positionYUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            positionYUnitComboBox.Properties.Appearance.Options.UseFont = true;
            positionYUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            positionYUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            positionYUnitComboBox.Properties.AutoHeight = false;
            positionYUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            positionYUnitComboBox.Properties.DropDownRows = 20;
            positionYUnitComboBox.Properties.Items.AddRange(new object[] { "px", "%", "em" });
            positionYUnitComboBox.Properties.NullValuePrompt = null;
            positionYUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            positionYUnitComboBox.Size = new System.Drawing.Size(60, 30);
            positionYUnitComboBox.TabIndex = 24;
            positionYUnitComboBox.SelectedIndexChanged += positionYUnitComboBox_SelectedIndexChanged;
            // 
            // positionXUnitComboBox
            // 
            positionXUnitComboBox.CueText = null;
            positionXUnitComboBox.DisplayMember = null;
            positionXUnitComboBox.Location = new System.Drawing.Point(716, 54);
            positionXUnitComboBox.Name = "positionXUnitComboBox";
            positionXUnitComboBox.Properties.AllowFocused = false;
            positionXUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            positionXUnitComboBox.Properties.Appearance.Options.UseFont = true;
            positionXUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            positionXUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            positionXUnitComboBox.Properties.AutoHeight = false;
            positionXUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            positionXUnitComboBox.Properties.DropDownRows = 20;
            positionXUnitComboBox.Properties.Items.AddRange(new object[] { "px", "%", "em" });
            positionXUnitComboBox.Properties.NullValuePrompt = null;
            positionXUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            positionXUnitComboBox.Size = new System.Drawing.Size(60, 30);
            positionXUnitComboBox.TabIndex = 21;
            positionXUnitComboBox.SelectedIndexChanged += positionXUnitComboBox_SelectedIndexChanged;
            // 
            // sizeComboBox
            // 
            sizeComboBox.CueText = null;
            sizeComboBox.DisplayMember = null;
            sizeComboBox.Location = new System.Drawing.Point(523, 158);
            sizeComboBox.Name = "sizeComboBox";
            sizeComboBox.Properties.AllowFocused = false;
            sizeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            sizeComboBox.Properties.Appearance.Options.UseFont = true;
            sizeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            sizeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            sizeComboBox.Properties.AutoHeight = false;
            sizeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            sizeComboBox.Properties.DropDownRows = 20;
            sizeComboBox.Properties.Items.AddRange(new object[] { "cover", "contain", "size" });
            sizeComboBox.Properties.NullValuePrompt = null;
            sizeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            sizeComboBox.Size = new System.Drawing.Size(157, 30);
            sizeComboBox.TabIndex = 26;
            sizeComboBox.SelectedIndexChanged += sizeComboBox_SelectedIndexChanged;
            // 
            // belowPanel
            // 
            belowPanel.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            belowPanel.Controls.Add(myLabelControl1);
            belowPanel.Controls.Add(myLabelControl2);
            belowPanel.Controls.Add(repeatXCheckEdit);
            belowPanel.Controls.Add(fixCheckEdit);
            belowPanel.Controls.Add(repeatYCheckEdit);
            belowPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            belowPanel.Location = new System.Drawing.Point(434, 281);
            belowPanel.Name = "belowPanel";
            belowPanel.Size = new System.Drawing.Size(337, 60);
            belowPanel.TabIndex = 28;
            belowPanel.Tag = "";
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new System.Drawing.Point(0, 0);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new System.Drawing.Size(80, 19);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Wiederholen:";
            // 
            // myLabelControl2
            // 
            myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl2.IsGrayed = false;
            myLabelControl2.Location = new System.Drawing.Point(0, 33);
            myLabelControl2.Name = "myLabelControl2";
            myLabelControl2.Size = new System.Drawing.Size(43, 19);
            myLabelControl2.TabIndex = 3;
            myLabelControl2.Text = "Attach:";
            // 
            // repeatXCheckEdit
            // 
            repeatXCheckEdit.Location = new System.Drawing.Point(89, 0);
            repeatXCheckEdit.Name = "repeatXCheckEdit";
            repeatXCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            repeatXCheckEdit.Properties.Appearance.Options.UseFont = true;
            repeatXCheckEdit.Properties.AutoWidth = true;
            repeatXCheckEdit.Properties.Caption = "Horizontal";
            repeatXCheckEdit.Size = new System.Drawing.Size(86, 19);
            repeatXCheckEdit.TabIndex = 1;
            repeatXCheckEdit.CheckedChanged += repeatXCheckEdit_CheckedChanged;
            // 
            // fixCheckEdit
            // 
            fixCheckEdit.Location = new System.Drawing.Point(89, 33);
            fixCheckEdit.Name = "fixCheckEdit";
            fixCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            fixCheckEdit.Properties.Appearance.Options.UseFont = true;
            fixCheckEdit.Properties.AutoWidth = true;
            fixCheckEdit.Properties.Caption = "Fix";
            fixCheckEdit.Size = new System.Drawing.Size(39, 19);
            fixCheckEdit.TabIndex = 4;
            fixCheckEdit.CheckedChanged += fixCheckEdit_CheckedChanged;
            // 
            // repeatYCheckEdit
            // 
            repeatYCheckEdit.Location = new System.Drawing.Point(189, 0);
            repeatYCheckEdit.Name = "repeatYCheckEdit";
            repeatYCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            repeatYCheckEdit.Properties.Appearance.Options.UseFont = true;
            repeatYCheckEdit.Properties.AutoWidth = true;
            repeatYCheckEdit.Properties.Caption = "Vertikal";
            repeatYCheckEdit.Size = new System.Drawing.Size(69, 19);
            repeatYCheckEdit.TabIndex = 2;
            repeatYCheckEdit.CheckedChanged += repeatYCheckEdit_CheckedChanged;
            // 
            // sizeAdditionalPanel
            // 
            sizeAdditionalPanel.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            sizeAdditionalPanel.Controls.Add(sizeYSpinEdit);
            sizeAdditionalPanel.Controls.Add(sizeXSpinEdit);
            sizeAdditionalPanel.Controls.Add(sizeYUnitComboBox);
            sizeAdditionalPanel.Controls.Add(sizeXUnitComboBox);
            sizeAdditionalPanel.Controls.Add(myLabelControl8);
            sizeAdditionalPanel.Controls.Add(myLabelControl7);
            sizeAdditionalPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            sizeAdditionalPanel.Location = new System.Drawing.Point(434, 196);
            sizeAdditionalPanel.Name = "sizeAdditionalPanel";
            sizeAdditionalPanel.Size = new System.Drawing.Size(337, 69);
            sizeAdditionalPanel.TabIndex = 27;
            sizeAdditionalPanel.Tag = "";
            // 
            // sizeYSpinEdit
            // 
            sizeYSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            sizeYSpinEdit.Location = new System.Drawing.Point(89, 37);
            sizeYSpinEdit.Name = "sizeYSpinEdit";
            sizeYSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            sizeYSpinEdit.Properties.Appearance.Options.UseFont = true;
            sizeYSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            sizeYSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            sizeYSpinEdit.Properties.AutoHeight = false;
            sizeYSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            sizeYSpinEdit.Properties.Mask.EditMask = "f2";
            sizeYSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            sizeYSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            sizeYSpinEdit.Size = new System.Drawing.Size(76, 30);
            sizeYSpinEdit.TabIndex = 3;
            sizeYSpinEdit.EditValueChanged += sizeYSpinEdit_EditValueChanged;
            // 
            // sizeXSpinEdit
            // 
            sizeXSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            sizeXSpinEdit.Location = new System.Drawing.Point(89, 0);
            sizeXSpinEdit.Name = "sizeXSpinEdit";
            sizeXSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            sizeXSpinEdit.Properties.Appearance.Options.UseFont = true;
            sizeXSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            sizeXSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            sizeXSpinEdit.Properties.AutoHeight = false;
            sizeXSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            sizeXSpinEdit.Properties.Mask.EditMask = "f2";
            sizeXSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            sizeXSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            sizeXSpinEdit.Size = new System.Drawing.Size(76, 30);
            sizeXSpinEdit.TabIndex = 0;
            sizeXSpinEdit.EditValueChanged += sizeXSpinEdit_EditValueChanged;
            // 
            // sizeYUnitComboBox
            // 
            sizeYUnitComboBox.CueText = null;
            sizeYUnitComboBox.DisplayMember = null;
            sizeYUnitComboBox.Location = new System.Drawing.Point(166, 37);
            sizeYUnitComboBox.Name = "sizeYUnitComboBox";
            sizeYUnitComboBox.Properties.AllowFocused = false;
            sizeYUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            sizeYUnitComboBox.Properties.Appearance.Options.UseFont = true;
            sizeYUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            sizeYUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            sizeYUnitComboBox.Properties.AutoHeight = false;
            sizeYUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            sizeYUnitComboBox.Properties.DropDownRows = 20;
            sizeYUnitComboBox.Properties.Items.AddRange(new object[] { "px", "%", "em", "auto" });
            sizeYUnitComboBox.Properties.NullValuePrompt = null;
            sizeYUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            sizeYUnitComboBox.Size = new System.Drawing.Size(80, 30);
            sizeYUnitComboBox.TabIndex = 4;
            sizeYUnitComboBox.SelectedIndexChanged += sizeYUnitComboBox_SelectedIndexChanged;
            // 
            // sizeXUnitComboBox
            // 
            sizeXUnitComboBox.CueText = null;
            sizeXUnitComboBox.DisplayMember = null;
            sizeXUnitComboBox.Location = new System.Drawing.Point(166, 0);
            sizeXUnitComboBox.Name = "sizeXUnitComboBox";
            sizeXUnitComboBox.Properties.AllowFocused = false;
            sizeXUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            sizeXUnitComboBox.Properties.Appearance.Options.UseFont = true;
            sizeXUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            sizeXUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            sizeXUnitComboBox.Properties.AutoHeight = false;
            sizeXUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            sizeXUnitComboBox.Properties.DropDownRows = 20;
            sizeXUnitComboBox.Properties.Items.AddRange(new object[] { "px", "%", "em", "auto" });
            sizeXUnitComboBox.Properties.NullValuePrompt = null;
            sizeXUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            sizeXUnitComboBox.Size = new System.Drawing.Size(80, 30);
            sizeXUnitComboBox.TabIndex = 1;
            sizeXUnitComboBox.SelectedIndexChanged += sizeXUnitComboBox_SelectedIndexChanged;
            // 
            // myLabelControl8
            // 
            myLabelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl8.IsGrayed = false;
            myLabelControl8.Location = new System.Drawing.Point(253, 42);
            myLabelControl8.Name = "myLabelControl8";
            myLabelControl8.Size = new System.Drawing.Size(8, 19);
            myLabelControl8.TabIndex = 5;
            myLabelControl8.Text = "Y";
            // 
            // myLabelControl7
            // 
            myLabelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl7.IsGrayed = false;
            myLabelControl7.Location = new System.Drawing.Point(253, 5);
            myLabelControl7.Name = "myLabelControl7";
            myLabelControl7.Size = new System.Drawing.Size(8, 19);
            myLabelControl7.TabIndex = 2;
            myLabelControl7.Text = "X";
            // 
            // buttonBottomRight
            // 
            buttonBottomRight.AllowFocus = false;
            buttonBottomRight.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonBottomRight.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonBottomRight.Appearance.Options.UseFont = true;
            buttonBottomRight.GroupIndex = 1;
            buttonBottomRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonBottomRight.Image")));
            buttonBottomRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonBottomRight.Location = new System.Drawing.Point(581, 113);
            buttonBottomRight.Name = "buttonBottomRight";
            buttonBottomRight.Size = new System.Drawing.Size(28, 28);
            buttonBottomRight.TabIndex = 18;
            buttonBottomRight.TabStop = false;
            buttonBottomRight.Tag = "100|100";
            buttonBottomRight.WantDrawFocusRectangle = false;
            buttonBottomRight.Click += buttonPosition_Click;
            // 
            // buttonRight
            // 
            buttonRight.AllowFocus = false;
            buttonRight.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonRight.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonRight.Appearance.Options.UseFont = true;
            buttonRight.GroupIndex = 1;
            buttonRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonRight.Image")));
            buttonRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonRight.Location = new System.Drawing.Point(581, 84);
            buttonRight.Name = "buttonRight";
            buttonRight.Size = new System.Drawing.Size(28, 28);
            buttonRight.TabIndex = 15;
            buttonRight.TabStop = false;
            buttonRight.Tag = "100|50";
            buttonRight.WantDrawFocusRectangle = false;
            buttonRight.Click += buttonPosition_Click;
            // 
            // buttonTopRight
            // 
            buttonTopRight.AllowFocus = false;
            buttonTopRight.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonTopRight.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonTopRight.Appearance.Options.UseFont = true;
            buttonTopRight.GroupIndex = 1;
            buttonTopRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonTopRight.Image")));
            buttonTopRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonTopRight.Location = new System.Drawing.Point(581, 55);
            buttonTopRight.Name = "buttonTopRight";
            buttonTopRight.Size = new System.Drawing.Size(28, 28);
            buttonTopRight.TabIndex = 12;
            buttonTopRight.TabStop = false;
            buttonTopRight.Tag = "100|0";
            buttonTopRight.WantDrawFocusRectangle = false;
            buttonTopRight.Click += buttonPosition_Click;
            // 
            // buttonBottom
            // 
            buttonBottom.AllowFocus = false;
            buttonBottom.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonBottom.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonBottom.Appearance.Options.UseFont = true;
            buttonBottom.GroupIndex = 1;
            buttonBottom.Image = ((System.Drawing.Image)(resources.GetObject("buttonBottom.Image")));
            buttonBottom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonBottom.Location = new System.Drawing.Point(552, 113);
            buttonBottom.Name = "buttonBottom";
            buttonBottom.Size = new System.Drawing.Size(28, 28);
            buttonBottom.TabIndex = 17;
            buttonBottom.TabStop = false;
            buttonBottom.Tag = "50|100";
            buttonBottom.WantDrawFocusRectangle = false;
            buttonBottom.Click += buttonPosition_Click;
            // 
            // buttonCenterMiddle
            // 
            buttonCenterMiddle.AllowFocus = false;
            buttonCenterMiddle.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCenterMiddle.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonCenterMiddle.Appearance.Options.UseFont = true;
            buttonCenterMiddle.GroupIndex = 1;
            buttonCenterMiddle.Image = ((System.Drawing.Image)(resources.GetObject("buttonCenterMiddle.Image")));
            buttonCenterMiddle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonCenterMiddle.Location = new System.Drawing.Point(552, 84);
            buttonCenterMiddle.Name = "buttonCenterMiddle";
            buttonCenterMiddle.Size = new System.Drawing.Size(28, 28);
            buttonCenterMiddle.TabIndex = 14;
            buttonCenterMiddle.TabStop = false;
            buttonCenterMiddle.Tag = "50|50";
            buttonCenterMiddle.WantDrawFocusRectangle = false;
            buttonCenterMiddle.Click += buttonPosition_Click;
            // 
            // buttonTop
            // 
            buttonTop.AllowFocus = false;
            buttonTop.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonTop.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonTop.Appearance.Options.UseFont = true;
            buttonTop.GroupIndex = 1;
            buttonTop.Image = ((System.Drawing.Image)(resources.GetObject("buttonTop.Image")));
            buttonTop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonTop.Location = new System.Drawing.Point(552, 55);
            buttonTop.Name = "buttonTop";
            buttonTop.Size = new System.Drawing.Size(28, 28);
            buttonTop.TabIndex = 11;
            buttonTop.TabStop = false;
            buttonTop.Tag = "50|0";
            buttonTop.WantDrawFocusRectangle = false;
            buttonTop.Click += buttonPosition_Click;
            // 
            // buttonBottomLeft
            // 
            buttonBottomLeft.AllowFocus = false;
            buttonBottomLeft.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonBottomLeft.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonBottomLeft.Appearance.Options.UseFont = true;
            buttonBottomLeft.GroupIndex = 1;
            buttonBottomLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonBottomLeft.Image")));
            buttonBottomLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonBottomLeft.Location = new System.Drawing.Point(523, 113);
            buttonBottomLeft.Name = "buttonBottomLeft";
            buttonBottomLeft.Size = new System.Drawing.Size(28, 28);
            buttonBottomLeft.TabIndex = 16;
            buttonBottomLeft.TabStop = false;
            buttonBottomLeft.Tag = "0|100";
            buttonBottomLeft.WantDrawFocusRectangle = false;
            buttonBottomLeft.Click += buttonPosition_Click;
            // 
            // buttonLeft
            // 
            buttonLeft.AllowFocus = false;
            buttonLeft.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonLeft.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonLeft.Appearance.Options.UseFont = true;
            buttonLeft.GroupIndex = 1;
            buttonLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonLeft.Image")));
            buttonLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonLeft.Location = new System.Drawing.Point(523, 84);
            buttonLeft.Name = "buttonLeft";
            buttonLeft.Size = new System.Drawing.Size(28, 28);
            buttonLeft.TabIndex = 13;
            buttonLeft.TabStop = false;
            buttonLeft.Tag = "0|50";
            buttonLeft.WantDrawFocusRectangle = false;
            buttonLeft.Click += buttonPosition_Click;
            // 
            // buttonTopLeft
            // 
            buttonTopLeft.AllowFocus = false;
            buttonTopLeft.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonTopLeft.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonTopLeft.Appearance.Options.UseFont = true;
            buttonTopLeft.GroupIndex = 1;
            buttonTopLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonTopLeft.Image")));
            buttonTopLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonTopLeft.Location = new System.Drawing.Point(523, 55);
            buttonTopLeft.Name = "buttonTopLeft";
            buttonTopLeft.Size = new System.Drawing.Size(28, 28);
            buttonTopLeft.TabIndex = 10;
            buttonTopLeft.TabStop = false;
            buttonTopLeft.Tag = "0|0";
            buttonTopLeft.WantDrawFocusRectangle = false;
            buttonTopLeft.Click += buttonPosition_Click;
            // 
            // myLabelControl3
            // 
            myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl3.IsGrayed = false;
            myLabelControl3.Location = new System.Drawing.Point(434, 164);
            myLabelControl3.Name = "myLabelControl3";
            myLabelControl3.Size = new System.Drawing.Size(41, 19);
            myLabelControl3.TabIndex = 25;
            myLabelControl3.Text = "Größe:";
            // 
            // myLabelControl5
            // 
            myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl5.IsGrayed = false;
            myLabelControl5.Location = new System.Drawing.Point(623, 96);
            myLabelControl5.Name = "myLabelControl5";
            myLabelControl5.Size = new System.Drawing.Size(11, 19);
            myLabelControl5.TabIndex = 22;
            myLabelControl5.Text = "Y:";
            // 
            // myLabelControl4
            // 
            myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            myLabelControl4.IsGrayed = false;
            myLabelControl4.Location = new System.Drawing.Point(623, 59);
            myLabelControl4.Name = "myLabelControl4";
            myLabelControl4.Size = new System.Drawing.Size(11, 19);
            myLabelControl4.TabIndex = 19;
            myLabelControl4.Text = "X:";
            // 
            // imageNameControl
            // 
            imageNameControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            imageNameControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            imageNameControl.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            imageNameControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            imageNameControl.IsGrayed = true;
            imageNameControl.Location = new System.Drawing.Point(161, 350);
            imageNameControl.Name = "imageNameControl";
            imageNameControl.Size = new System.Drawing.Size(204, 19);
            imageNameControl.TabIndex = 7;
            imageNameControl.Text = "<NAME>";
            // 
            // labelPosition
            // 
            labelPosition.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelPosition.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            labelPosition.IsGrayed = false;
            labelPosition.Location = new System.Drawing.Point(434, 55);
            labelPosition.Name = "labelPosition";
            labelPosition.Size = new System.Drawing.Size(52, 19);
            labelPosition.TabIndex = 9;
            labelPosition.Text = "Position:";
            // 
            // buttonDeleteImage
            // 
            buttonDeleteImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonDeleteImage.Appearance.Options.UseFont = true;
            buttonDeleteImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteImage.Image")));
            buttonDeleteImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonDeleteImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonDeleteImage.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonDeleteImage.Location = new System.Drawing.Point(119, 346);
            buttonDeleteImage.Name = "buttonDeleteImage";
            buttonDeleteImage.Size = new System.Drawing.Size(28, 28);
            buttonDeleteImage.TabIndex = 6;
            buttonDeleteImage.ToolTip = "Kein Bild";
            buttonDeleteImage.Click += buttonDeleteImage_Click;
            // 
            // buttonSelectImage
            // 
            buttonSelectImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonSelectImage.Appearance.Options.UseFont = true;
            buttonSelectImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectImage.Image")));
            buttonSelectImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonSelectImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonSelectImage.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonSelectImage.Location = new System.Drawing.Point(90, 346);
            buttonSelectImage.Name = "buttonSelectImage";
            buttonSelectImage.Size = new System.Drawing.Size(28, 28);
            buttonSelectImage.TabIndex = 5;
            buttonSelectImage.ToolTip = "Bild auswählen";
            buttonSelectImage.Click += buttonSelectImage_Click;
            // 
            // buttonEditImage
            // 
            buttonEditImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonEditImage.Appearance.Options.UseFont = true;
            buttonEditImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditImage.Image")));
            buttonEditImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonEditImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonEditImage.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonEditImage.Location = new System.Drawing.Point(61, 346);
            buttonEditImage.Name = "buttonEditImage";
            buttonEditImage.Size = new System.Drawing.Size(28, 28);
            buttonEditImage.TabIndex = 4;
            buttonEditImage.ToolTip = "Bearbeiten";
            buttonEditImage.Click += buttonEditImage_Click;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(CmdCancel);
            formBottomPanel1.Controls.Add(CmdOK);
            formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formBottomPanel1.Location = new System.Drawing.Point(0, 390);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(792, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // CmdCancel
            // 
            CmdCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            CmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            CmdCancel.Appearance.Options.UseFont = true;
            CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            CmdCancel.Location = new System.Drawing.Point(685, 8);
            CmdCancel.Name = "CmdCancel";
            CmdCancel.Size = new System.Drawing.Size(93, 28);
            CmdCancel.TabIndex = 1;
            CmdCancel.Text = "Abbrechen";
            CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            CmdOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            CmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            CmdOK.Appearance.Options.UseFont = true;
            CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            CmdOK.Location = new System.Drawing.Point(587, 8);
            CmdOK.Name = "CmdOK";
            CmdOK.Size = new System.Drawing.Size(93, 28);
            CmdOK.TabIndex = 0;
            CmdOK.Text = "OK";
            CmdOK.WantDrawFocusRectangle = true;
            CmdOK.Click += CmdOK_Click;
            // 
            // changedTimer
            // 
            changedTimer.Interval = 200;
            changedTimer.Tick += changedTimer_Tick;
            // 
            // CssBackgroundImageSelectEditForm2
            // 
            AcceptButton = CmdOK;
            Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = CmdCancel;
            ClientSize = new System.Drawing.Size(792, 434);
            Controls.Add(panel1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CssBackgroundImageSelectEditForm2";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Hintergrundbild";
            Load += CssBackgroundImageSelectEditForm2_Load;
            ((System.ComponentModel.ISupportInitialize)(panel1)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(placeholderBackColorActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(placeholderBackColorActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(previewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(positionYValueSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(positionYValueSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(positionXValueSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(positionXValueSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(positionYUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(positionXUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sizeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(belowPanel)).EndInit();
            belowPanel.ResumeLayout(false);
            belowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(repeatXCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(fixCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repeatYCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sizeAdditionalPanel)).EndInit();
            sizeAdditionalPanel.ResumeLayout(false);
            sizeAdditionalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(sizeYSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sizeYSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sizeXSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sizeXSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sizeYUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sizeXUnitComboBox.Properties)).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
