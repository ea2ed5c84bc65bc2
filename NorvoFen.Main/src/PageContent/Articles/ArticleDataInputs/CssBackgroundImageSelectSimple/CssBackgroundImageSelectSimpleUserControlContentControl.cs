/*
 * Edits a CSS background-image setting: the chosen image plus its size, position, repeat and
 * attachment. The setting is kept as a CssBackgroundImageSelectSimpleModel inside a
 * StringObjectDictionary. SetInformation clones the caller's dictionary, and every edit goes into
 * that working copy. Control edits restart a 200 ms timer, and its tick runs fillToModel, which
 * writes the controls back into the model and also keeps the nine position buttons in step with
 * the position spin/unit editors. doFillToModelForOK copies the working model into the caller's
 * dictionary. That copy runs on OK, on GetInformation and on GetModel, and GetModel is itself
 * called on every notification.
 */
#region Using directives

using DevExpress.Utils;
using DevExpress.XtraEditors;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect.Helper;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImageSimple;
using NorvoFen.RuntimeGui.MiscControls;

#endregion

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple
{
    public partial class CssBackgroundImageSelectSimpleUserControlContentControl :
        DevExpressXtraUserControlBase, ISimpleEditControl, IModifyAware
    {
        #region Fields

        /// <summary>
        /// Asked by checkParentIfNew whether the surrounding item is new. That only works when the
        /// object also implements IIsNew.
        /// </summary>
        private ISimpleLiveNameValueStorage _liveOtherValues;
        /// <summary>
        /// Working copy cloned in SetInformation. Every edit, preview and lookup reads or writes
        /// the model here.
        /// </summary>
        private StringObjectDictionary _values;

        /// <summary>
        /// The caller's own dictionary. The only place that writes it is doFillToModelForOK, which
        /// runs on OK, GetInformation, GetModel and each notification.
        /// </summary>
        private StringObjectDictionary _originalValues;
        private string _fieldName;
        private IArticleStyleLike _style;

        /// <summary>
        /// Designer-time top of belowPanel. It is restored when the size panel is visible.
        /// </summary>
        private readonly int _initialBottomPanelY;
        /// <summary>
        /// Gap kept between sizeAdditionalPanel and belowPanel. With the designer layout it is 243
        /// - (158 + 69) = 16.
        /// </summary>
        private readonly int _initialDeltaY;

        /// <summary>
        /// Tri-state hint for the next fillToModel. true takes the position from the checked
        /// button, false takes it from the spin/unit editors, and null leaves the model's position
        /// alone. fillToModel resets it to null.
        /// </summary>
        private bool? _posButtonsChanged;
        /// <summary>
        /// The nine position buttons, which share GroupIndex 1. Each Tag holds "x|y" percentages,
        /// such as "100|50" for right-middle.
        /// </summary>
        private readonly MyInDialogCheckButton[] _posButtons;

        private ISimpleEditControlOwner _owner;

        /// <summary>
        /// Set by the first checkInitialize, so the full first-time setup runs once per instance.
        /// </summary>
        private bool _initialized;

        private bool _isNew;

        /// <summary>
        /// Callback from SetInformation. On every notification it receives GetModel(), which also
        /// commits to _originalValues.
        /// </summary>
        private Action<CssBackgroundImageSelectSimpleModel> _valueChanged;
        /// <summary>
        /// Starts true, so every change handler ignores control events until the first
        /// FillItemToControls has finished.
        /// </summary>
        private bool _duringFill = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the designer layout and links each value spin edit to its unit combo. Model data
        /// arrives later through SetInformation.
        /// </summary>
        public CssBackgroundImageSelectSimpleUserControlContentControl()
        {
            InitializeComponent();

            // In the designer the constructor stops here, so _posButtons stays null and the layout
            // offsets stay 0.
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            _initialBottomPanelY = belowPanel.Top;
            _initialDeltaY = belowPanel.Top - sizeAdditionalPanel.Bottom;
            // Row-major order from top-left to bottom-right, matching the "0|0" … "100|100" tags.
            _posButtons = new[]
            {
                buttonTopLeft,
                buttonTop,
                buttonTopRight,
                buttonLeft,
                buttonCenterMiddle,
                buttonRight,
                buttonBottomLeft,
                buttonBottom,
                buttonBottomRight,
            };

            // The size combos get true as the last argument and the position combos get false. The
            // designer also lists "auto" only for size units.
            CssComboBoxUnitHelper.FillCssUnits(
                sizeXUnitComboBox,
                false,
                true);
            CssComboBoxUnitHelper.FillCssUnits(
                sizeYUnitComboBox,
                false,
                true);
            CssComboBoxUnitHelper.FillCssUnits(
                positionXUnitComboBox,
                false,
                false);
            CssComboBoxUnitHelper.FillCssUnits(
                positionYUnitComboBox,
                false,
                false);

            // Each spin edit is paired with the unit combo that getSize/getPosition and
            // putSize/putPosition read and write together.
            CssComboBoxUnitHelper.BindEnsureUnitHandler(
                sizeXSpinEdit,
                sizeXUnitComboBox);
            CssComboBoxUnitHelper.BindEnsureUnitHandler(
                sizeYSpinEdit,
                sizeYUnitComboBox);
            CssComboBoxUnitHelper.BindEnsureUnitHandler(
                positionXValueSpinEdit,
                positionXUnitComboBox);
            CssComboBoxUnitHelper.BindEnsureUnitHandler(
                positionYValueSpinEdit,
                positionYUnitComboBox);
        }

        #endregion

        #region ISimpleEditControl Members

        /// <summary>
        /// The owner is used only in notifyEditControlValueChanged, to mark the document modified.
        /// </summary>
        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
        }

        #endregion

        #region IModifyAware Members

        bool IModifyAware.IsModified { get; set; }

        #endregion

        #region Other Members

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        /// <summary>
        /// Marks the owner modified on every call. EditControlValueChanged fires only for major
        /// changes: the image buttons pass true and the debounce timer passes false. The
        /// _valueChanged callback fires every time. Its GetModel() call runs fillToModel and copies
        /// the model into _originalValues.
        /// </summary>
        private void notifyEditControlValueChanged(bool somethingMajorChanged)
        {
            if (_owner != null)
            {
                _owner.ModificationController.MarkAsModified(false);
            }

            if (somethingMajorChanged)
            {
                EventHandler<EditControlValueChangedEventArgs> handler = EditControlValueChanged;

                if (handler != null)
                {
                    handler(
                        this,
                        new CssBackgroundImageSelectSimpleEditControlValueChangedEventArgs(
                            true));
                }
            }

            if (_valueChanged != null)
            {
                _valueChanged(GetModel());
            }
        }

        public event EventHandler OKClicked;

        public event EventHandler NeedOpenDropDown;

        #endregion

        #region Methods

        /// <summary>
        /// Called each time the editor is shown for a field. On the first call checkInitialize does
        /// the whole setup. Later calls refill the controls from the fresh clone and refresh
        /// panels, preview and image name.
        /// </summary>
        internal void SetInformation(
            StringObjectDictionary values,
            string fieldName,
            IArticleStyleLike articleStyle,
            bool isNew,
            ISimpleLiveNameValueStorage liveOtherValues,
            bool showOKButton,
            Action<CssBackgroundImageSelectSimpleModel> valueChanged)
        {
            _liveOtherValues = liveOtherValues;
            // Edits go to a clone, so the caller's dictionary changes only when doFillToModelForOK
            // runs.
            _values = (StringObjectDictionary)values.Clone();
            _originalValues = values;
            _fieldName = fieldName;
            _style = articleStyle;
            _valueChanged = valueChanged;

            if (!showOKButton)
            {
                CmdOK.Visible = false;
            }

            _isNew = isNew;

            if (isNew)
            {
                // First throws if the style has no field definition whose name matches _fieldName
                // (case-insensitive).
                WebStyleFieldDefinitionBase fieldDefinition =
                    _style.FieldDefinitions.First(
                        (fd) => fd.Name.EqualsNoCase(_fieldName));

                CssBackgroundImageSelectSimpleModel model =
                    CssBackgroundImageSelectSimpleController
                        .GetDefaults(fieldDefinition.Defaults);

                // Defaults are written into the working clone only. The caller's dictionary
                // receives them at the next commit.
                CssBackgroundImageSelectSimpleController
                    .PutModel(_values, _fieldName, model);
            }

            // Returns true only on the first call, and that call has already filled controls,
            // preview and image name. The refresh below then only runs on later calls.
            bool firstCall = checkInitialize();

            if (!firstCall)
            {
                FillItemToControls();
                showHideMovePanels();
                updatePreview();

                handleImageChanged();
            }

            ((IModifyAware)this).IsModified = true;
        }

        /// <summary>
        /// Ignores the item. This control works only from the dictionary given to SetInformation.
        /// </summary>
        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
        }

        /// <summary>
        /// Commits to the caller's dictionary before raising OKClicked, so listeners read the final
        /// values.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            doFillToModelForOK();

            EventHandler eventHandler = OKClicked;

            if (eventHandler == null)
            {
                return;
            }

            eventHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Brings the working model up to date from the controls, then writes that same model into
        /// _originalValues under _fieldName. It returns the model.
        /// </summary>
        private CssBackgroundImageSelectSimpleModel doFillToModelForOK()
        {
            fillToModel();

            CssBackgroundImageSelectSimpleModel model =
                CssBackgroundImageSelectSimpleController.GetModel(
                    _values,
                    _fieldName);

            CssBackgroundImageSelectSimpleController.PutModel(
                _originalValues,
                _fieldName,
                model);

            return model;
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Setting the controls below raises their change events. This flag keeps those
            // handlers from starting the timer or changing _posButtonsChanged.
            _duringFill = true;

            CssBackgroundImageSelectSimpleModel model =
                CssBackgroundImageSelectSimpleController.GetModel(
                    _values,
                    _fieldName);

            fixCheckEdit.Checked =
                model != null && model.Attachment.EqualsNoCase("fixed");
            // && binds tighter than ||, so each side is a full null-checked test. "repeat" checks
            // both boxes, "repeat-x" only X, and "no-repeat" neither.
            repeatXCheckEdit.Checked =
                model != null && model.Repeat.ContainsNoCase("repeat-x") ||
                    model != null && model.Repeat.EqualsNoCase("repeat");
            repeatYCheckEdit.Checked =
                model != null && model.Repeat.ContainsNoCase("repeat-y") ||
                    model != null && model.Repeat.EqualsNoCase("repeat");

            // Exact, case-sensitive match. Keywords other than "cover" and "contain" (in any other
            // casing) fall to default and are parsed as two size values.
            switch (model?.Size ?? string.Empty)
            {
                case "cover":
                case "contain":
                {
                    sizeComboBox.EditValue = model != null ? model.Size : null;
                    putSize("auto", sizeXSpinEdit, sizeXUnitComboBox);
                    putSize("auto", sizeYSpinEdit, sizeYUnitComboBox);
                }
                    break;
                // With no size stored, the combo shows "cover", and the X/Y editors are padded to
                // "auto" as far as the split leaves entries.
                case "":
                {
                    sizeComboBox.EditValue = "cover";
                    string s = model != null
                        ? model.Size
                        : null;

                    if (s == null)
                    {
                        s = string.Empty;
                    }

                    List<string> sizes = CssBackgroundImageHelper.Split(s, ' ')
                        .ToList();

                    // Pads to two entries, so a single value such as "100px" becomes X = "100px"
                    // and Y = "auto".
                    while (sizes.Count < 2)
                    {
                        sizes.Add("auto");
                    }

                    putSize(
                        sizes[0],
                        sizeXSpinEdit,
                        sizeXUnitComboBox);
                    putSize(
                        sizes[1],
                        sizeYSpinEdit,
                        sizeYUnitComboBox);
                }
                    break;
                default:
                {
                    // A stored size such as "50% auto" selects "size", with X = "50%" and Y =
                    // "auto".
                    sizeComboBox.EditValue = "size";
                    string s = model != null
                        ? model.Size
                        : null;

                    if (s == null)
                    {
                        s = string.Empty;
                    }

                    List<string> sizes = CssBackgroundImageHelper.Split(s, ' ')
                        .ToList();

                    while (sizes.Count < 2)
                    {
                        sizes.Add("auto");
                    }

                    putSize(
                        sizes[0],
                        sizeXSpinEdit,
                        sizeXUnitComboBox);
                    putSize(
                        sizes[1],
                        sizeYSpinEdit,
                        sizeYUnitComboBox);
                }
                    break;
            }

            // A missing or one-word position is padded with "center". The first entry is always
            // read as X and the second as Y, so a pair written as "top left" reaches the editors
            // as raw text.
            List<string> positions = CssBackgroundImageHelper.Split(
                    model?.Position ?? string.Empty,
                    ' ')
                .ToList();

            while (positions.Count < 2)
            {
                positions.Add("center");
            }

            string xSnapValue;

            // Turns X keywords into percentages: left → 0%, center → 50%, right → 100%. Anything
            // else goes to the editor unchanged.
            if (!isSnapXFromPredefined(positions[0], out xSnapValue))
            {
                xSnapValue = positions[0];
            }

            string ySnapValue;

            if (!isSnapYFromPredefined(positions[1], out ySnapValue))
            {
                ySnapValue = positions[1];
            }

            putPosition(
                xSnapValue,
                positionXValueSpinEdit,
                positionXUnitComboBox);
            putPosition(
                ySnapValue,
                positionYValueSpinEdit,
                positionYUnitComboBox);

            string dummy;
            // Only when both axes are 0%, 50% or 100% is the matching button checked. The key is
            // built from the integer spin values in the tags' "x|y" format. For example, "right
            // bottom" gives "100|100", which is buttonBottomRight.
            if (isSnapXFromPercentage(xSnapValue, out dummy) &&
                isSnapYFromPercentage(ySnapValue, out dummy))
            {
                string match = $"{(int)positionXValueSpinEdit.Value}|{(int)positionYValueSpinEdit.Value}";

                _posButtons.First((b) => (string)b.Tag == match)
                    .Checked = true;
            }

            _duringFill = false;
        }

        /// <summary>
        /// "auto" clears the numeric editor and puts "auto" in the unit combo. DoUpdateUI then
        /// disables that spin edit.
        /// </summary>
        private static void putSize(
            string value,
            MySpinEdit valueControl,
            MyComboBoxEdit unitControl)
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

        private static void putPosition(
            string value,
            MySpinEdit valueControl,
            MyComboBoxEdit unitControl)
        {
            CssComboBoxUnitHelper.SetValue(valueControl, unitControl, value);
        }

        /// <summary>
        /// Inverse of putSize. An "auto" unit yields just "auto", so "100px" and "auto" combine
        /// into "100px auto" in fillToModel.
        /// </summary>
        private static string getSize(
            MySpinEdit valueControl,
            MyComboBoxEdit unitControl)
        {
            return unitControl.Text == "auto"
                ? unitControl.Text
                : CssComboBoxUnitHelper.GetValue(valueControl, unitControl);
        }

        private static string getPosition(
            MySpinEdit valueControl,
            MyComboBoxEdit unitControl)
        {
            return CssComboBoxUnitHelper.GetValue(valueControl, unitControl);
        }

        /// <summary>
        /// Renders the current working model in the embedded browser. It then refreshes enabled
        /// states through PerformUpdateUI, because an image or size change can alter them.
        /// </summary>
        private void updatePreview()
        {
            CssBackgroundImageSelectSimpleModel model =
                CssBackgroundImageSelectSimpleController.GetModel(
                    _values,
                    _fieldName);

            previewControl.Navigate(
                HtmlPreviewPreparer.MakeUrlToShowInWebbrowser(model));

            PerformUpdateUI(null);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the updates in the designer, while the host is exiting, or when UuiController
            // rejects this update request.
            if (DesignModeHelper.IsDesignMode ||
                    MainHost.Instance.IsExiting ||
                    !UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            CssBackgroundImageSelectSimpleModel model =
                CssBackgroundImageSelectSimpleController.GetModel(
                    _values,
                    _fieldName);

            // Edit and delete are possible only once the model holds an image ID.
            buttonEditImage.Enabled =
                buttonDeleteImage.Enabled =
                    !string.IsNullOrEmpty(model?.ImageObjectID);

            // A spin edit is disabled while its unit combo shows "auto", because getSize ignores
            // the number in that case.
            sizeXSpinEdit.Enabled =
                sizeXUnitComboBox.Text != "auto";
            sizeYSpinEdit.Enabled =
                sizeYUnitComboBox.Text != "auto";

            // Editing is further limited to assets that can be found and are not SVG.
            if (buttonEditImage.Enabled)
            {
                WebImageAsset asset = MainHost.Instance.Project
                    .AssetManager.GetImageAssetByObjectID(
                        model?.ImageObjectID);

                buttonEditImage.Enabled = asset != null &&
                    !asset.IsSvgImage;
            }
        }

        /// <summary>
        /// The first-time path fills the lists and controls. It then forces _posButtonsChanged to
        /// true, so fillToModel rewrites a snapped position from the checked button as keywords
        /// such as "left top". If no button is checked, the stored position is left unchanged.
        /// </summary>
        private bool checkInitialize()
        {
            if (!_initialized)
            {
                _initialized = true;
                InitiallyFillLists();
                FillItemToControls();

                _posButtonsChanged = true;

                fillToModel();
                showHideMovePanels();
                updatePreview();

                handleImageChanged();

                PerformUpdateUI(null);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Edits the current asset. The image name, notification and preview are refreshed only
        /// when EditImage returns true. NeedOpenDropDown is raised either way.
        /// </summary>
        private void buttonEditImage_Click(object sender, EventArgs e)
        {
            CssBackgroundImageSelectSimpleModel model =
                CssBackgroundImageSelectSimpleController.GetModel(
                    _values,
                    _fieldName);

            string objectId = model?.ImageObjectID;

            WebImageAsset imageAsset = string.IsNullOrEmpty(objectId) ? null :
                MainHost.Instance.Project.AssetManager
                    .GetImageAssetByObjectID(objectId);

            if (AssetManagementImagesUIEditingController.EditImage(
                    imageAsset))
            {
                handleImageChanged();
                notifyEditControlValueChanged(true);
                updatePreview();
            }

            notifyNeedOpenDropDown();
        }

        /// <summary>
        /// Runs only when the import dialog returned an asset. DeleteModel first runs with the new
        /// asset's ObjectID and the new-item flag. The model then read back from _values, if any,
        /// gets the image ID built for ObjectType.Image.
        /// </summary>
        private void buttonSelectImage_Click(object sender, EventArgs e)
        {
            WebImageAsset imageAsset =
                AssetManagementImagesUIHelper.QuickImportImageNew(
                    true,
                    null);

            if (!EmptyHelper.IsNullOrEmpty(imageAsset) && imageAsset != null)
            {
                CssBackgroundImageSelectSimpleController.DeleteModel(
                    _values,
                    _fieldName,
                    MainHost.Instance.Project,
                    true,
                    imageAsset.ObjectID,
                    (_isNew || checkParentIfNew()));

                CssBackgroundImageSelectSimpleModel model =
                    CssBackgroundImageSelectSimpleController.GetModel(
                        _values,
                        _fieldName);

                if (model != null)
                {
                    model.ImageObjectID = WebHelper.BuildObjectIDString(
                        imageAsset.ObjectID,
                        ObjectType.Image);

                    CssBackgroundImageSelectSimpleController.PutModel(
                        _values,
                        _fieldName,
                        model);
                }

                handleImageChanged();
                notifyEditControlValueChanged(true);
                updatePreview();
            }

            notifyNeedOpenDropDown();
        }

        /// <summary>
        /// True only when _liveOtherValues implements IIsNew and CheckIsNew reports true. It is
        /// OR-ed with _isNew wherever DeleteModel is called.
        /// </summary>
        private bool checkParentIfNew()
        {
            return _liveOtherValues is IIsNew isNew && isNew.CheckIsNew();
        }

        private void notifyNeedOpenDropDown()
        {
            NeedOpenDropDown?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Calls DeleteModel with no replacement ID, then refreshes name, notification and preview.
        /// Unlike select and edit, it does not raise NeedOpenDropDown.
        /// </summary>
        private void buttonDeleteImage_Click(object sender, EventArgs e)
        {
            CssBackgroundImageSelectSimpleController.DeleteModel(
                _values,
                _fieldName,
                MainHost.Instance.Project,
                true,
                null,
                (_isNew || checkParentIfNew()));

            handleImageChanged();
            notifyEditControlValueChanged(true);
            updatePreview();
        }

        private void handleImageChanged()
        {
            CssBackgroundImageSelectSimpleModel model =
                CssBackgroundImageSelectSimpleController.GetModel(
                    _values,
                    _fieldName);

            string objectId = model?.ImageObjectID;

            WebImageAsset imageAsset = string.IsNullOrEmpty(objectId) ? null :
                MainHost.Instance.Project.AssetManager
                    .GetImageAssetByObjectID(objectId);

            // A missing or unknown image ID leaves the name label empty.
            imageNameControl.Text = imageAsset == null
                ? string.Empty
                : imageAsset.Name;
        }

        /// <summary>
        /// Shows the size panel only for "size" (trimmed, case-insensitive). Otherwise it moves
        /// belowPanel up into the freed space, with redrawing paused during the move. Example:
        /// sizeComboBox.Bottom = 120 + 30 = 150, plus the 16 px gap, gives belowPanel.Top = 166.
        /// </summary>
        private void showHideMovePanels()
        {
            bool visible = sizeComboBox.Text
                .Trim()
                .EqualsNoCase("size");

            using (
                new ControlRedrawPauser(
                    this,
                    true))
            {
                if (visible)
                {
                    belowPanel.Top = _initialBottomPanelY;
                    sizeAdditionalPanel.Visible = true;
                }
                else
                {
                    belowPanel.Top = sizeComboBox.Bottom + _initialDeltaY;
                    sizeAdditionalPanel.Visible = false;
                }
            }
        }

        private void sizeComboBox_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            // The layout change is immediate, while the model update waits for the debounce tick.
            if (!_duringFill)
            {
                showHideMovePanels();
                startChangedTimer();
            }
        }

        private void buttonPosition_Click(object sender, EventArgs e)
        {
            if (!_duringFill)
            {
                // Once a button is pressed, the group cannot return to having none checked.
                // fillToModel sets this back to true when the typed position does not snap.
                _posButtons.ForEach((b) => b.AllowAllUnchecked = false);

                // Tells the next fillToModel to take the position from the checked button rather
                // than from the editors.
                _posButtonsChanged = true;
                startChangedTimer();
            }
        }

        private void positionXValueSpinEdit_EditValueChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                // A typed X value makes the editors the source of the next position update. The
                // same holds for the three position handlers below.
                _posButtonsChanged = false;
                startChangedTimer();
            }
        }

        private void positionXUnitComboBox_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                _posButtonsChanged = false;
                startChangedTimer();
            }
        }

        private void positionYValueSpinEdit_EditValueChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                _posButtonsChanged = false;
                startChangedTimer();
            }
        }

        private void positionYUnitComboBox_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                _posButtonsChanged = false;
                startChangedTimer();
            }
        }

        /// <summary>
        /// Size, repeat and attachment edits only restart the timer. They leave _posButtonsChanged
        /// alone, so the position is not recomputed unless it was flagged earlier.
        /// </summary>
        private void sizeXSpinEdit_EditValueChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                startChangedTimer();
            }
        }

        private void sizeXUnitComboBox_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                startChangedTimer();
            }
        }

        private void sizeYSpinEdit_EditValueChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                startChangedTimer();
            }
        }

        private void sizeYUnitComboBox_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                startChangedTimer();
            }
        }

        private void repeatXCheckEdit_CheckedChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                startChangedTimer();
            }
        }

        private void repeatYCheckEdit_CheckedChanged(
            object sender,
            EventArgs e)
        {
            if (!_duringFill)
            {
                startChangedTimer();
            }
        }

        private void fixCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (!_duringFill)
            {
                startChangedTimer();
            }
        }

        /// <summary>
        /// Copies every control into the working model and stores it back with PutModel. If no
        /// model exists it returns early, and _posButtonsChanged keeps its value.
        /// </summary>
        private void fillToModel()
        {
            CssBackgroundImageSelectSimpleModel model =
                CssBackgroundImageSelectSimpleController.GetModel(
                    _values,
                    _fieldName);

            if (model == null)
            {
                return;
            }

            model.Repeat = buildRepeat();
            model.Attachment = buildAttachment();

            // "size" falls to default, so the X and Y editors are combined, for example "100px" +
            // " " + "auto" = "100px auto".
            switch (sizeComboBox.Text)
            {
                case "cover":
                case "contain":
                    model.Size = sizeComboBox.Text;
                    break;
                default:
                    model.Size = getSize(
                            sizeXSpinEdit,
                            sizeXUnitComboBox) +
                        " " +
                        getSize(sizeYSpinEdit, sizeYUnitComboBox);
                    break;
            }

            if (_posButtonsChanged.HasValue)
            {
                if (_posButtonsChanged.Value)
                {
                    // With no checked button, the position stays as it was.
                    MyInDialogCheckButton checkedButton =
                        _posButtons.FirstOrDefault((b) => b.Checked);

                    if (checkedButton != null)
                    {
                        // Example: the Tag "100|50" gives "100%" and "50%". These snap to "right"
                        // and "center", the editors are set to the percentages, and the model
                        // stores "right center".
                        string[] parts = ((string)checkedButton.Tag)
                            .Split('|');

                        string x = parts[0] + "%";
                        string y = parts[1] + "%";

                        string xCompare;
                        isSnapXFromPercentage(x, out xCompare);

                        string yCompare;
                        isSnapYFromPercentage(y, out yCompare);

                        putPosition(
                            x,
                            positionXValueSpinEdit,
                            positionXUnitComboBox);
                        putPosition(
                            y,
                            positionYValueSpinEdit,
                            positionYUnitComboBox);

                        model.Position = xCompare + " " +
                                yCompare;
                    }
                }
                else
                {
                    // The editors are the source here, and the buttons are brought in line with
                    // them.
                    string x = getPosition(
                        positionXValueSpinEdit,
                        positionXUnitComboBox);
                    string y = getPosition(
                        positionYValueSpinEdit,
                        positionYUnitComboBox);

                    string xCompare, yCompare;
                    // Example: "50%" and "0%" both snap, so button "50|0" is checked and the model
                    // stores "center top".
                    if (isSnapXFromPercentage(x, out xCompare) &&
                            isSnapYFromPercentage(y, out yCompare))
                    {
                        string match = $"{(int)positionXValueSpinEdit.Value}|{(int)positionYValueSpinEdit.Value}";

                        _posButtons.ForEach(
                            (b) => b.AllowAllUnchecked = false);
                        _posButtons.First((b) => (string)b.Tag == match)
                            .Checked = true;

                        model.Position = xCompare + " " +
                                yCompare;
                    }
                    else
                    {
                        // A non-snapping position such as "12px 30%" clears every button (allowing
                        // an empty group) and is stored as typed.
                        _posButtons.ForEach(
                            (b) =>
                            {
                                b.AllowAllUnchecked = true;
                                b.Checked = false;
                            });

                        model.Position = x + " " +
                                y;
                    }
                }
            }

            // Cleared, so later ticks caused only by size or repeat edits leave the position
            // untouched.
            _posButtonsChanged = null;

            CssBackgroundImageSelectSimpleController.PutModel(
                _values,
                _fieldName,
                model);
        }

        /// <summary>
        /// Exact, case-sensitive string match against the three snap percentages. Any other text
        /// returns false with a null snap value. The three helpers below work the same way.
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

        private static bool isSnapXFromPredefined(
            string posX,
            out string snapX)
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

        private static bool isSnapYFromPredefined(
            string posY,
            out string snapY)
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
        /// Maps the two checkboxes to one CSS value: both give "repeat", X only "repeat-x", Y only
        /// "repeat-y", neither "no-repeat". This is the inverse of the checks in
        /// FillItemToControls.
        /// </summary>
        private string buildRepeat()
        {
            StringBuilder repeat = new StringBuilder();

            if (repeatXCheckEdit.Checked)
            {
                if (repeatYCheckEdit.Checked)
                {
                    repeat.Append("repeat");
                }
                else
                {
                    repeat.Append("repeat-x");
                }
            }
            else
            {
                if (repeatYCheckEdit.Checked)
                {
                    repeat.Append("repeat-y");
                }
            }

            if (repeat.Length <= 0)
            {
                repeat.Append("no-repeat");
            }

            return repeat.ToString()
                .Trim();
        }

        /// <summary>
        /// Returns "fixed" or an empty string. FillItemToControls reads anything other than "fixed"
        /// as unchecked.
        /// </summary>
        private string buildAttachment()
        {
            StringBuilder attachment = new StringBuilder();

            if (fixCheckEdit.Checked)
            {
                attachment.Append("fixed");
            }

            return attachment.ToString()
                .Trim();
        }

        /// <summary>
        /// Restarts the 200 ms interval, so a burst of edits spaced less than 200 ms apart produces
        /// a single tick after the last one.
        /// </summary>
        private void startChangedTimer()
        {
            changedTimer.Stop();
            changedTimer.Start();
        }

        private void changedTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first, so each restart gives exactly one tick.
            changedTimer.Stop();

            fillToModel();
            // false keeps routine edits from raising EditControlValueChanged. The owner is still
            // marked modified, and _valueChanged still commits and receives the model.
            notifyEditControlValueChanged(false);
            updatePreview();
        }

        /// <summary>
        /// Commits to _originalValues first. If the caller passes a different dictionary, the
        /// working model is copied there under the given field name. When the model reports
        /// IsEmpty, the entry is deleted from the caller's dictionary.
        /// </summary>
        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            doFillToModelForOK();

            if (!ReferenceEquals(values, _values))
            {
                CssBackgroundImageSelectSimpleModel mNew =
                    CssBackgroundImageSelectSimpleController.GetModel(
                        _values,
                        _fieldName);
                CssBackgroundImageSelectSimpleController.PutModel(
                    values,
                    fieldName,
                    mNew);
            }

            CssBackgroundImageSelectSimpleModel model =
                CssBackgroundImageSelectSimpleController.GetModel(
                    _values,
                    _fieldName);

            if (model != null && model.IsEmpty())
            {
                CssBackgroundImageSelectSimpleController.DeleteModel(
                    values,
                    fieldName,
                    MainHost.Instance.Project,
                    true,
                    null,
                    (_isNew || checkParentIfNew()));
            }
        }

        /// <summary>
        /// Looks up the asset for the working model's image ID each time it is read. No asset is
        /// cached.
        /// </summary>
        public WebImageAsset SelectedImage
        {
            get
            {
                CssBackgroundImageSelectSimpleModel model =
                    CssBackgroundImageSelectSimpleController.GetModel(
                        _values,
                        _fieldName);

                return
                    MainHost.Instance.Project.AssetManager
                        .GetImageAssetByObjectID(model?.ImageObjectID);
            }
        }

        /// <summary>
        /// Not a pure read: it runs fillToModel and commits the result to _originalValues before
        /// returning it.
        /// </summary>
        public CssBackgroundImageSelectSimpleModel GetModel()
        {
            return doFillToModelForOK();
        }

        /// <summary>
        /// Replaces the working model and refills the controls (with _duringFill guarding the
        /// handlers) and the preview. It raises no notification and leaves _originalValues
        /// untouched until the next commit.
        /// </summary>
        public void SetModel(CssBackgroundImageSelectSimpleModel model)
        {
            CssBackgroundImageSelectSimpleController.PutModel(
                _values,
                _fieldName,
                model);

            FillItemToControls();
            updatePreview();
        }

        #endregion
    }
}
