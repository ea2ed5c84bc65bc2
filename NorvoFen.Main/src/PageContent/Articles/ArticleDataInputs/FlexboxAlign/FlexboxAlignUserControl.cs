/*
 * Edits one flexbox alignment value for an article field through four toggle buttons for
 * flex-start, center, flex-end and stretch. SetInformation clones the caller's dictionary, fills
 * the buttons from the model stored under the field name and, for a new item, first writes the
 * field's defaults. Button state is written into the working copy by fillToModel and then into the
 * caller's dictionary when GetInformation runs. A delete button, visible only while an alignment
 * is chosen, clears all four buttons.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZetaLongPaths;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.FlexboxAlign;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton;
using DevExpress.Utils.Extensions;


namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FlexboxAlign
{
    public partial class FlexboxAlignUserControl : DevExpressXtraUserControlBase, ISimpleEditControl, IModifyAware
    {
        private ISimpleEditControlOwner _owner = null;
        private object _resetValue = null;
        /// <summary>
        /// Working copy that the buttons edit; because it is a clone, the caller's dictionary
        /// changes only through doFillToModelForOK.
        /// </summary>
        private StringObjectDictionary _values = null;
        private ISimpleLiveNameValueStorage _liveOtherValues = null;
        /// <summary>
        /// The dictionary passed to SetInformation, which receives the final model when
        /// GetInformation is called.
        /// </summary>
        private StringObjectDictionary _originalValues = null;
        private string _fieldName = null;
        private IArticleStyleLike _style = null;
        /// <summary>
        /// Stays false until checkInitialize has run once, so that button changes made during the
        /// first fill raise no change events.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// When set, this overrides any BackColor assigned to the control.
        /// </summary>
        private MySimpleSvgPictureColorMode? _colorMode = null;

        #region Construction
        public FlexboxAlignUserControl()
        {
            this.components = null;
            this.InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                this.BackColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
            }
        }

        private void alignFlexStartButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Events and the UI refresh happen only after setup, so the Checked assignments made
            // in checkInitialize stay silent.
            if (_initialized)
            {
                this.notifyEditControlValueChanged();
                this.notifyEditControlLiveValueChanged();
                this.PerformUpdateUI(null);
            }
        }

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        private void notifyEditControlLiveValueChanged()
        {
            if (this.EditControlLiveValueChanged != null)
            {
                this.EditControlLiveValueChanged(this, new EditControlValueChangedEventArgs());
            }
        }

        private void notifyEditControlValueChanged()
        {
            if (this.EditControlValueChanged != null)
            {
                this.EditControlValueChanged(this, new EditControlValueChangedEventArgs());
            }
        }

        public void SetAllowReset(object resetValue)
        {
            this._resetValue = resetValue;
        }

        internal void SetInformation(StringObjectDictionary values, string fieldName, IArticleStyleLike articleStyle, bool isNew, ISimpleLiveNameValueStorage liveOtherValues)
        {
            this._liveOtherValues = liveOtherValues;
            // Edits go to a clone so that the caller's values stay untouched until GetInformation
            // is called.
            this._values = (StringObjectDictionary)values.Clone();
            this._originalValues = values;
            this._fieldName = fieldName;
            this._style = articleStyle;

            // The first call fills the buttons and runs fillToModel, which normalises the stored
            // alignment to one of the four keywords or an empty string.
            this.checkInitialize();

            if (isNew)
            {
                // First throws if the style has no field definition whose name matches the field
                // name case-insensitively.
                FlexboxAlignSelectModel flexboxAlignSelectModel = FlexboxAlignSelectController.GetDefaults(this._style.FieldDefinitions.First(fd => fd.Name.EqualsNoCase(this._fieldName)).Defaults);
                FlexboxAlignSelectController.PutModel(this._values, this._fieldName, flexboxAlignSelectModel);
            }

            ((IModifyAware)this).IsModified = true;
            // Refills the buttons because the defaults written above may have replaced the model
            // after initialization.
            this.FillItemToControls();
            this.notifyEditControlValueChanged();
        }


        #endregion
        #region Overriding
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            if (NorvoFen.Main.AppHost.MainHost.Instance.IsExiting)
                return;

            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                // For example, with only center checked the delete button is shown; after a delete
                // click clears all four buttons it is hidden.
                this.bottomDeleteHoverButtonControl.Visible =
                this.alignCenterButton.Checked ||
                this.alignStretchButton.Checked ||
                this.alignFlexEndButton.Checked ||
                this.alignFlexStartButton.Checked;
            }
        }

        private void checkInitialize()
        {
            if (!this._initialized)
            {
                this.InitiallyFillLists();
                this.FillItemToControls();
                this.fillToModel();
                this.PerformUpdateUI(null);

                this._initialized = true;
            }
        }

        private void fillToModel()
        {
            FlexboxAlignSelectModel flexboxAlignSelect = FlexboxAlignSelectController.GetModel(this._values, this._fieldName);

            // With no model stored under the field name, nothing is written back.
            if (flexboxAlignSelect == null)
                return;

            // If more than one button is checked, the first one in this order wins; if none is
            // checked, the alignment becomes an empty string.
            if (this.alignFlexStartButton.Checked)
            {
                flexboxAlignSelect.Alignment = "flex-start";
            }
            else if (this.alignCenterButton.Checked)
            {
                flexboxAlignSelect.Alignment = "center";
            }
            else if (this.alignFlexEndButton.Checked)
            {
                flexboxAlignSelect.Alignment = "flex-end";
            }
            else if (this.alignStretchButton.Checked)
            {
                flexboxAlignSelect.Alignment = "stretch";
            }
            else
            {
                flexboxAlignSelect.Alignment = string.Empty;
            }

            FlexboxAlignSelectController.PutModel(this._values, this._fieldName, flexboxAlignSelect);
        }

        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            // This also copies the model into the dictionary given to SetInformation, so that
            // dictionary is updated even when a different one is passed here.
            this.doFillToModelForOK();

            // The copy is skipped when the caller passes the working dictionary itself, since it
            // already holds the model.
            if (!object.ReferenceEquals(values, this._values))
            {
                FlexboxAlignSelectModel flexboxAlignSelect = FlexboxAlignSelectController.GetModel(this._values, this._fieldName);
                FlexboxAlignSelectController.PutModel(values, fieldName, flexboxAlignSelect);
            }
        }

        private void doFillToModelForOK()
        {
            this.fillToModel();

            FlexboxAlignSelectModel flexboxAlignSelect = FlexboxAlignSelectController.GetModel(this._values, this._fieldName);
            FlexboxAlignSelectController.PutModel(this._originalValues, this._fieldName, flexboxAlignSelect);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            FlexboxAlignSelectModel flexboxAlignSelect = FlexboxAlignSelectController.GetModel(this._values, this._fieldName);
            this.SetModel(flexboxAlignSelect);
            this.PerformUpdateUI(null);
        }

        public void SetModel(FlexboxAlignSelectModel model)
        {
            // All four buttons are cleared first, so a null, empty or unknown alignment leaves
            // none checked.
            this.alignFlexStartButton.Checked =
            this.alignCenterButton.Checked =
            this.alignFlexEndButton.Checked =
            this.alignStretchButton.Checked = false;

            if (model != null && !string.IsNullOrEmpty(model.Alignment))
            {
                // Matching ignores case, so "Center" checks the center button; a value such as
                // "baseline" checks none, and a later fillToModel then stores an empty string.
                this.alignFlexStartButton.Checked = model.Alignment.EqualsNoCase("flex-start");
                this.alignCenterButton.Checked = model.Alignment.EqualsNoCase("center");
                this.alignFlexEndButton.Checked = model.Alignment.EqualsNoCase("flex-end");
                this.alignStretchButton.Checked = model.Alignment.EqualsNoCase("stretch");
            }
        }

        #endregion
        #region Interface: ISimpleEditControl
        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            this._owner = owner;
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
        }
        #endregion
        #region Interface: IModifyAware
        bool IModifyAware.IsModified { get; set; }
        #endregion
        #region Place: Color-Mode
        public MySimpleSvgPictureColorMode ColorMode
        {
            set
            {
                // The mode is stored before BackColor is assigned so that the overridden setter
                // picks up the mode's color.
                this._colorMode = value;
                this.BackColor = MySimpleSvgPictureColorModeHelper.GetBackColor(value);
            }
        }
        public override Color BackColor
        {
            get
            {
                // While a color mode is set, the mode's color is reported regardless of what was
                // assigned.
                return
                    this._colorMode.HasValue ?
                    MySimpleSvgPictureColorModeHelper.GetBackColor(this._colorMode.Value) :
                    base.BackColor;
            }
            set
            {
                // While a color mode is set, the assigned value is ignored and the mode's color is
                // used instead.
                base.BackColor =
                    this._colorMode.HasValue ?
                    MySimpleSvgPictureColorModeHelper.GetBackColor(this._colorMode.Value) :
                    value;
            }
        }
        #endregion
        public void Initialize()
        {
        }

        private void bottomDeleteHoverButtonControl_DeleteClick(object sender, System.EventArgs e)
        {
            // Clearing ActiveControl takes focus off the clicked control before the buttons are
            // reset.
            this.ActiveControl = null;
            // Only the buttons change here; the stored model is updated from them the next time
            // fillToModel runs, for example during GetInformation.
            this.alignFlexStartButton.Checked = false;
            this.alignCenterButton.Checked = false;
            this.alignFlexEndButton.Checked = false;
            this.alignStretchButton.Checked = false;
            this.PerformUpdateUI(null);
        }
    }
}
