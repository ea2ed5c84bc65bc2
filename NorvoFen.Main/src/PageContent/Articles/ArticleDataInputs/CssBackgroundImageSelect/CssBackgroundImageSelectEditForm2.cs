/*
 * Edits one CSS background entry (color, image, size, position, repeat, attachment) with a live
 * browser preview. SetInformation must run before the form loads: it clones the caller's
 * dictionary into a working copy, and every edit goes into that copy through
 * CssBackgroundImageSelectController.GetModel/PutModel under the given field name. Control changes
 * only restart a short timer; each tick calls fillToModel to write the control state into the
 * working copy, then updatePreview to navigate the preview browser. doStore copies the model back
 * into the caller's dictionary, either on OK or when a form without a Cancel button closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MoreLinq;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect.Helper;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect
{
    public partial class CssBackgroundImageSelectEditForm2 : DevExpressXtraFormBase
    {
        /// <summary>
        /// The nine grid position buttons in row order (top-left to bottom-right). Their Tags hold
        /// "x|y" percentages, and all nine combinations of 0, 50 and 100 are present, so any
        /// snapped pair finds a button.
        /// </summary>
        private MyInDialogCheckButton[] _posButtons;
        /// <summary>
        /// Color editor built from the placeholderBackColorActive control in InitiallyFillLists;
        /// FillItemToControls and fillToModel read and write it, so it must exist before either
        /// runs.
        /// </summary>
        private ColorSelectWithFormUserControl _backColorActiveEditor;
        /// <summary>
        /// Working copy that all edits, image selection and deletion write to; the caller's
        /// dictionary stays untouched until doStore.
        /// </summary>
        private StringObjectDictionary _values;
        /// <summary>
        /// The caller's own dictionary, which only doStore writes to.
        /// </summary>
        private StringObjectDictionary _originalValues;

        private string _fieldName;
        private IArticleStyleLike _article;

        /// <summary>
        /// Starts true so change events raised during construction and the first fill do not start
        /// the timer; FillItemToControls sets it again and clears it at its end.
        /// </summary>
        private bool _duringFill = true;
        /// <summary>
        /// belowPanel's designer Top (281), restored whenever the explicit size inputs are shown.
        /// </summary>
        private readonly int _initialBottomPanelY;
        /// <summary>
        /// Gap between the size inputs panel and belowPanel: 281 - (196 + 69) = 16, reused when
        /// belowPanel moves up under the size combo.
        /// </summary>
        private readonly int _initialDeltaY;

        /// <summary>
        /// Decides where fillToModel gets the position from: true means the checked grid button,
        /// false means the X/Y spin and unit inputs, and null leaves model.Position as it is.
        /// fillToModel resets it to null each time.
        /// </summary>
        private bool? _posButtonsChanged;

        private int _expandedWidth;
        private int _collapsedWidth;
        bool _isCollapsed;
        /// <summary>
        /// False when the form runs in single "close" mode; FormClosing then stores the edits
        /// instead of discarding them.
        /// </summary>
        private bool _haveCancelButton;

        public CssBackgroundImageSelectEditForm2()
        {
            InitializeComponent();

            // The designer creates the form too, and the layout maths and unit helpers below are
            // skipped there.
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            _initialBottomPanelY = belowPanel.Top;
            _initialDeltaY = belowPanel.Top - sizeAdditionalPanel.Bottom;

            _posButtons = new[]{this.buttonTopLeft,this.buttonTop,this.buttonTopRight,
                this.buttonLeft,this.buttonCenterMiddle,this.buttonRight,
                this.buttonBottomLeft,this.buttonBottom,this.buttonBottomRight };

            _expandedWidth = Width;
            // With the designer sizes this computes the collapsed width. Width minus (792 - 434)
            // cuts off everything from the Position label rightward. collapsedOffset = 434 - 406 =
            // 28 and expandedOffset = 28 - 16 = 12, so 12 more is trimmed. The collapsed client
            // width becomes 422, which leaves the same 16 px margin right of the expand button as
            // left of the Color label.
            _collapsedWidth = Width - (ClientSize.Width - labelPosition.Left);
            var collapsedOffset = labelPosition.Left - buttonExpandCollapse.Right;
            var expandedOffset = collapsedOffset - labelColor.Left;
            _collapsedWidth -= expandedOffset;

            CssComboBoxUnitHelper.FillCssUnits(this.sizeXUnitComboBox, false, true);
            CssComboBoxUnitHelper.FillCssUnits(this.sizeYUnitComboBox, false, true);
            CssComboBoxUnitHelper.FillCssUnits(this.positionXUnitComboBox, false, false);
            CssComboBoxUnitHelper.FillCssUnits(this.positionYUnitComboBox, false, false);

            // Each value spin edit is paired with its unit combo; the same pairs are used by
            // putSize/putPosition and getSize/getPosition.
            CssComboBoxUnitHelper.BindEnsureUnitHandler(sizeXSpinEdit, sizeXUnitComboBox);
            CssComboBoxUnitHelper.BindEnsureUnitHandler(sizeYSpinEdit, sizeYUnitComboBox);
            CssComboBoxUnitHelper.BindEnsureUnitHandler(positionXValueSpinEdit, positionXUnitComboBox);
            CssComboBoxUnitHelper.BindEnsureUnitHandler(positionYValueSpinEdit, positionYUnitComboBox);
        }

        private void collapse()
        {
            // Everything in panel1 whose TabIndex is at least labelPosition's (9) is treated as
            // the right-hand column. A control's tab order therefore decides whether collapsing
            // hides it, so renumbering tab stops changes this.
            panel1.Controls.Cast<Control>().ForEach(c => { if (c.TabIndex >= labelPosition.TabIndex) c.Visible = false; });
            this.Width = _collapsedWidth;
            this.buttonExpandCollapse.ToolTip = "Mehr";
            _isCollapsed = true;
        }

        private void expand()
        {
            // Shows every right-column control, including the size inputs panel.
            // showHideMovePanels then hides that panel again unless the size mode is "size".
            panel1.Controls.Cast<Control>().ForEach(c => { if (c.TabIndex >= labelPosition.TabIndex) c.Visible = true; });
            this.Width = _expandedWidth;
            this.buttonExpandCollapse.ToolTip = "Weniger";
            _isCollapsed = false;
            showHideMovePanels();
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Must precede FillItemToControls, which writes model.Color into this editor.
            ColorSelectHelper.CreateColorEditor(this.placeholderBackColorActive, out _backColorActiveEditor);
            _backColorActiveEditor.ValueChanged += backColorActiveEditor_ValueChanged;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            _duringFill = true;

            // Reads from the working copy, so the form reflects the caller's values as they stood
            // when SetInformation cloned them.
            var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            _backColorActiveEditor.ControlValue = model.Color;

            fixCheckEdit.Checked = model.Attachment.EqualsNoCase("fixed");
            // "repeat" checks both boxes, and "repeat-x"/"repeat-y" each check one box. Any other
            // value, such as "no-repeat", checks neither, which buildRepeat turns back into
            // "no-repeat".
            repeatXCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-x") || model.Repeat.EqualsNoCase("repeat");
            repeatYCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-y") || model.Repeat.EqualsNoCase("repeat");

            switch (model.Size)
            {
                case "cover":
                case "contain":
                    sizeComboBox.EditValue = model.Size;
                    putSize("auto", sizeXSpinEdit, sizeXUnitComboBox);
                    putSize("auto", sizeYSpinEdit, sizeYUnitComboBox);
                    break;
                // Any value other than the two keywords is treated as "X Y" lengths, and a missing
                // second part is padded with "auto". For example, "50%" becomes X = 50% and Y =
                // auto.
                default:
                    sizeComboBox.EditValue = "size";
                    var sizeList = CssBackgroundImageHelper.Split(model.Size, ' ').ToList();
                    while (sizeList.Count < 2) sizeList.Add("auto");
                    putSize(sizeList[0], sizeXSpinEdit, sizeXUnitComboBox);
                    putSize(sizeList[1], sizeYSpinEdit, sizeYUnitComboBox);
                    break;
                // An empty size shows the "cover" mode, and the size inputs are still filled with
                // padded "auto" values so they are ready if the user switches to "size".
                case "":
                    sizeComboBox.EditValue = "cover";
                    var posList = CssBackgroundImageHelper.Split(model.Size, ' ').ToList();
                    while (posList.Count < 2) posList.Add("auto");
                    putSize(posList[0], sizeXSpinEdit, sizeXUnitComboBox);
                    putSize(posList[1], sizeYSpinEdit, sizeYUnitComboBox);
                    break;
            }

            // A missing Y part is padded with "center". For example, "left" becomes "left center".
            var posFields = CssBackgroundImageHelper.Split(model.Position, ' ').ToList();
            while (posFields.Count < 2) posFields.Add("center");

            string snapX;
            // Keywords become percentages for the spin edits ("left" becomes 0%, "center" becomes
            // 50%); anything else, such as "12px", is shown as is.
            if (!isSnapXFromPredefined(posFields[0], out snapX)) snapX = posFields[0];

            string snapY;
            if (!isSnapYFromPredefined(posFields[1], out snapY)) snapY = posFields[1];

            putPosition(snapX, positionXValueSpinEdit, positionXUnitComboBox);
            putPosition(snapY, positionYValueSpinEdit, positionYUnitComboBox);

            string dummy;
            // Only when both parts are 0, 50 or 100 percent is a grid button checked. For example,
            // "right top" becomes "100|0", which selects buttonTopRight.
            if (isSnapXFromPercentage(snapX, out dummy) && isSnapYFromPercentage(snapY, out dummy))
            {
                var match = string.Format("{0}|{1}", (int)positionXValueSpinEdit.Value, (int)positionYValueSpinEdit.Value);

                var btn = _posButtons.First(b => (string)b.Tag == match);
                btn.Checked = true;
            }

            _duringFill = false;
        }

        /// <summary>
        /// "auto" has no number: the spin edit is emptied and the unit combo shows "auto", which
        /// makes DoUpdateUI disable the spin edit.
        /// </summary>
        private static void putSize(string value,
            MySpinEdit valueControl, MyComboBoxEdit unitControl)
        {
            if (value == "auto")
            {
                valueControl.EditValue = null;
                unitControl.EditValue = value;
            }
            else
            {
                CssComboBoxUnitHelper.SetValue(valueControl, unitControl, value);
            }
        }

        private static void putPosition(string value,
         MySpinEdit valueControl, MyComboBoxEdit unitControl)
        {
            CssComboBoxUnitHelper.SetValue(valueControl, unitControl, value);
        }

        /// <summary>
        /// Inverse of putSize: an "auto" unit yields "auto" whatever the spin edit holds.
        /// </summary>
        private static string getSize(MySpinEdit valueControl, MyComboBoxEdit unitControl)
        {
            return unitControl.Text == "auto"
                ? unitControl.Text
                : CssComboBoxUnitHelper.GetValue(valueControl, unitControl);
        }

        private static string getPosition(MySpinEdit valueControl, MyComboBoxEdit unitControl)
        {
            return CssComboBoxUnitHelper.GetValue(valueControl, unitControl);
        }

        public void SetInformation(StringObjectDictionary values, string fieldName, IArticleStyleLike article, bool haveCancelButton)
        {
            // Edits go to a clone so Cancel can discard them; the original is only written by
            // doStore.
            _values = (StringObjectDictionary)values.Clone();
            _originalValues = values;

            _fieldName = fieldName;

            _article = article;

            _haveCancelButton = haveCancelButton;
            // Single-button mode: OK is hidden, and both Enter and Escape go to the renamed Cancel
            // button, which now returns OK.
            if (!haveCancelButton)
            {
                CancelButton = CmdCancel;
                AcceptButton = CmdCancel;

                CmdOK.Visible = false;
                CmdCancel.Text = "Schließen";
                CmdCancel.DialogResult = DialogResult.OK;
            }
        }

        private void updatePreview()
        {
            var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            this.previewControl.Navigate(HtmlPreviewPreparer.MakeUrlToShowInWebbrowser(model));
            // Refreshes the enabled states, since an image change alters which image buttons
            // apply.
            PerformUpdateUI(null);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            if (MainHost.Instance.IsExiting)
            {
                return;
            }

            if (!UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            // Edit and delete need an image reference; edit is narrowed further below.
            buttonEditImage.Enabled = buttonDeleteImage.Enabled = !string.IsNullOrEmpty(model.ImageObjectID);

            // An "auto" unit leaves no number to type, so the matching spin edit is disabled.
            sizeXSpinEdit.Enabled = sizeXUnitComboBox.Text != "auto";
            sizeYSpinEdit.Enabled = sizeYUnitComboBox.Text != "auto";

            if (buttonEditImage.Enabled)
            {
                var imageAsset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(model.ImageObjectID);

                // Edit stays enabled only when the referenced asset is found and is not an SVG
                // image.
                buttonEditImage.Enabled = imageAsset != null && !imageAsset.IsSvgImage;
            }
        }

        private void CssBackgroundImageSelectEditForm2_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            // Collapsing before CenterToParent centers the narrower window.
            collapse();

            this.CenterToParent();
            InitiallyFillLists();
            FillItemToControls();

            // Makes the first fillToModel take the position from the grid button that
            // FillItemToControls may have checked. Keyword and percentage forms are thereby
            // normalized to keywords, and a custom position with no checked button stays as it
            // was.
            _posButtonsChanged = true;

            fillToModel();
            showHideMovePanels();
            updatePreview();
            handleImageChanged();
            PerformUpdateUI(null);
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            doStore();
        }

        private void doStore()
        {
            // Captures edits whose timer has not ticked yet, so the last change made within the
            // timer interval is not lost.
            fillToModel();

            var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            CssBackgroundImageSelectController.PutModel(_originalValues, _fieldName, model);
        }

        private void buttonEditImage_Click(object sender, EventArgs e)
        {
            var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            var objectId = model.ImageObjectID;
            var imageAsset = string.IsNullOrEmpty(objectId)
                ? null
                : MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(objectId);

            // Preview and name are refreshed only when EditImage reports true.
            if (AssetManagementImagesUIEditingController.EditImage(imageAsset, null))
            {
                handleImageChanged();

                updatePreview();
            }
        }

        private void buttonSelectImage_Click(object sender, EventArgs e)
        {
            var asset = AssetManagementImagesUIHelper.QuickImportImageNew(true, null);

            if (EmptyHelper.IsNullOrEmpty(asset) || asset == null)
            {
                return;
            }

            // The current entry is deleted through the controller before the model is read again,
            // with the new asset's ObjectID passed along. The image reference is then rebuilt as
            // an object ID string of the image asset type.
            CssBackgroundImageSelectController.DeleteModel(_values, _fieldName,
                MainHost.Instance.Project, true, asset.ObjectID);

            var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            model.ImageObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, ObjectType.ImageAssetObjectType);
            CssBackgroundImageSelectController.PutModel(_values, _fieldName, model);

            handleImageChanged();

            updatePreview();
        }

        private void buttonDeleteImage_Click(object sender, EventArgs e)
        {
            // Image changes bypass the timer and update the preview at once. Pending control edits
            // still wait for their own tick.
            CssBackgroundImageSelectController.DeleteModel(_values, _fieldName,
                MainHost.Instance.Project, true, null);

            handleImageChanged();

            updatePreview();
        }

        private void handleImageChanged()
        {
            var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            var objectId = model.ImageObjectID;
            var imageAsset = string.IsNullOrEmpty(objectId)
                ? null
                : MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(objectId);

            // Shows an empty name when there is no reference or the asset cannot be found.
            this.imageNameControl.Text = imageAsset == null ? string.Empty : imageAsset.Name;
        }

        private void showHideMovePanels()
        {
            // Only the "size" mode needs the X/Y size inputs.
            bool showSizes = sizeComboBox.Text.Trim().EqualsNoCase("size");

            using (new ControlRedrawPauser(this, true))
            {
                if (showSizes)
                {
                    // The size panel stays hidden while collapsed, even in "size" mode, so
                    // collapse and this method agree.
                    belowPanel.Top = _initialBottomPanelY;
                    sizeAdditionalPanel.Visible = !_isCollapsed;
                }
                else
                {
                    // Moves the repeat and attach block up to sizeComboBox.Bottom + 16 = 188 + 16
                    // = 204, closing the gap left by the hidden size panel.
                    belowPanel.Top = sizeComboBox.Bottom + _initialDeltaY;
                    sizeAdditionalPanel.Visible = false;
                }
            }
        }

        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            showHideMovePanels();
            startChangedTimer();
        }

        private void buttonPosition_Click(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            // Once a grid button is chosen, clicking it again cannot leave the group with no
            // button checked.
            _posButtons.ForEach(b => b.AllowAllUnchecked = false);
            _posButtonsChanged = true;
            startChangedTimer();
        }

        private void positionXValueSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            // Typing a position overrides the grid; fillToModel then re-derives which button, if
            // any, matches.
            _posButtonsChanged = false;
            startChangedTimer();
        }

        private void positionXUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            _posButtonsChanged = false;
            startChangedTimer();
        }

        private void positionYValueSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            _posButtonsChanged = false;
            startChangedTimer();
        }

        private void positionYUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            _posButtonsChanged = false;
            startChangedTimer();
        }

        private void sizeXSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            // Size values are read directly by fillToModel each time, so they need no flag, only a
            // restarted timer.
            startChangedTimer();
        }

        private void sizeXUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            startChangedTimer();
        }

        private void sizeYSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            startChangedTimer();
        }

        private void sizeYUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            startChangedTimer();
        }

        private void repeatXCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            startChangedTimer();
        }

        private void repeatYCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            startChangedTimer();
        }

        private void fixCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            startChangedTimer();
        }

        private void backColorActiveEditor_ValueChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }

            startChangedTimer();
        }

        private void fillToModel()
        {
            var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

            model.Repeat = buildRepeat();
            model.Attachment = buildAttachment();

            model.Color = ConvertHelper.ToString(_backColorActiveEditor.ControlValue);

            // For example, "size" with X = 50% and Y = auto gives "50% auto", while "cover" or
            // "contain" are stored as the keyword.
            switch (sizeComboBox.Text)
            {
                case "cover":
                case "contain":
                    model.Size = sizeComboBox.Text;
                    break;
                default:
                    model.Size = getSize(sizeXSpinEdit, sizeXUnitComboBox)
                                 + " " + getSize(sizeYSpinEdit, sizeYUnitComboBox);
                    break;
            }

            if (_posButtonsChanged.HasValue)
            {
                if (_posButtonsChanged.Value)
                {
                    // With no button checked (a custom position) this branch leaves model.Position
                    // unchanged.
                    MyInDialogCheckButton posButton = _posButtons.FirstOrDefault(b => b.Checked);
                    if (posButton != null)
                    {
                        // A tag such as "100|0" becomes "100%" and "0%", which are stored as
                        // "right top".
                        var fields = ((string)posButton.Tag).Split(new[] { '|' });
                        var snapX = fields[0] + "%";
                        var snapY = fields[1] + "%";

                        string snapXOut;
                        isSnapXFromPercentage(snapX, out snapXOut);
                        string snapYOut;
                        isSnapYFromPercentage(snapY, out snapYOut);

                        // The chosen percentages are copied into the spin edits. If this changes
                        // their values, their change handlers set the flag to false and restart
                        // the timer, so a later tick re-derives the position from the spin edits.
                        putPosition(snapX, positionXValueSpinEdit, positionXUnitComboBox);
                        putPosition(snapY, positionYValueSpinEdit, positionYUnitComboBox);

                        model.Position = snapXOut + " " + snapYOut;
                    }
                }
                else
                {
                    var snapX = getPosition(positionXValueSpinEdit, positionXUnitComboBox);
                    var snapY = getPosition(positionYValueSpinEdit, positionYUnitComboBox);

                    string snapXOut;
                    string snapYOut;
                    // Only exact "0%", "50%" or "100%" text on both axes snaps back to keywords
                    // and a grid button.
                    if (isSnapXFromPercentage(snapX, out snapXOut) && isSnapYFromPercentage(snapY, out snapYOut))
                    {
                        var match = string.Format("{0}|{1}", (int)positionXValueSpinEdit.Value, (int)positionYValueSpinEdit.Value);

                        _posButtons.ForEach(b => b.AllowAllUnchecked = false);
                        // The truncated spin values form the tag, for example 50 and 100 give
                        // "50|100" (buttonBottom). Since all nine tags exist, First finds a button
                        // once both axes snapped.
                        var btn = _posButtons.First(b => (string)b.Tag == match);
                        btn.Checked = true;

                        model.Position = snapXOut + " " + snapYOut;
                    }
                    else
                    {
                        // A custom position can match no button, so the group is allowed to be
                        // empty and every button is cleared. The raw text, such as "10px 20em", is
                        // stored.
                        _posButtons.ForEach(b => { b.AllowAllUnchecked = true; b.Checked = false; });

                        model.Position = snapX + " " + snapY;
                    }
                }
            }
            // Later ticks caused only by size, repeat or color changes then leave the position
            // untouched.
            _posButtonsChanged = null;

            CssBackgroundImageSelectController.PutModel(_values, _fieldName, model);
        }

        /// <summary>
        /// Maps the three grid percentages to CSS X keywords. Other text, including "50.0%",
        /// returns false with a null keyword.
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

        /// <summary>
        /// Inverse of isSnapXFromPercentage, used when loading so keywords can be shown in the spin
        /// edits and matched to a button.
        /// </summary>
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
        /// Same as the X variant but yields "top"/"bottom". "center" is shared by both axes.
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

        /// <summary>
        /// Because "center" maps to 50% on either axis, a position such as "center center" loads as
        /// 50%/50% and checks buttonCenterMiddle.
        /// </summary>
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

        private string buildRepeat()
        {
            StringBuilder repeat = new StringBuilder();

            bool repeatX = repeatXCheckEdit.Checked;
            if (repeatX)
            {
                // Both boxes give "repeat", which FillItemToControls reads back as both checked.
                if (repeatYCheckEdit.Checked) repeat.Append("repeat");
                else repeat.Append("repeat-x");
            }
            else
            {
                if (repeatYCheckEdit.Checked) repeat.Append("repeat-y");
            }

            // With neither box checked the result is "no-repeat", never an empty string.
            if (repeat.Length <= 0) repeat.Append("no-repeat");

            return repeat.ToString().Trim();
        }

        private string buildAttachment()
        {
            StringBuilder attach = new StringBuilder();

            if (fixCheckEdit.Checked) attach.Append("fixed");

            // Unchecked yields an empty string rather than "scroll"; FillItemToControls only tests
            // for "fixed".
            return attach.ToString().Trim();
        }

        private void startChangedTimer()
        {
            // Stop then Start restarts the 200 ms interval, so a burst of changes produces one
            // update 200 ms after the last one.
            changedTimer.Stop();
            changedTimer.Start();
        }

        private void changedTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot until the next change restarts it.
            changedTimer.Stop();
            fillToModel();
            updatePreview();
        }

        private void buttonExpandCollapse_Click(object sender, EventArgs e)
        {
            if (_isCollapsed) expand();
            else collapse();
        }

        private void CssBackgroundImageSelectEditForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In single-button mode, closing by any route that reports Cancel, such as the title
            // bar close box, still stores the edits and reports OK.
            if (!_haveCancelButton && DialogResult == DialogResult.Cancel)
            {
                doStore();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
