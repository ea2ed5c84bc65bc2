/*
 * Edits a pair of padding values, top and bottom, each made of a number and a unit, stored under
 * one field name in a name/value dictionary. SetInformation clones the caller's dictionary into a
 * working copy and loads the field's model into the editors. User edits are debounced by a 200 ms
 * timer and then written back into the working copy, which marks the control modified and raises
 * EditControlValueChanged. The caller's dictionary changes only when OK is clicked or
 * GetInformation runs. _duringFill and _noChangeTimer decide whether a change event is ignored,
 * saved at once or deferred.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Tb;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;
using NorvoFen.RuntimeGui.MiscControls;
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Tb
{
    /// <summary>
    /// The owner is set through ISimpleEditControl.SetOwner and is told of each saved edit;
    /// IsModified reports whether the user changed anything since the last SetInformation.
    /// </summary>
    public class Padding2TbUserControlContentControl : DevExpressXtraUserControlBase, ISimpleEditControl, IModifyAware
    {
        private ISimpleLiveNameValueStorage _liveOtherValues;
        /// <summary>
        /// Working copy read and written by GetModel, fillToModel and FillItemToControls; it is
        /// replaced on every SetInformation call.
        /// </summary>
        private StringObjectDictionary _values;
        /// <summary>
        /// The caller's dictionary; only doFillToModelForOK writes to it.
        /// </summary>
        private StringObjectDictionary _originalValues;
        private string _fieldName;
        private IArticleStyleLike _style;
        private ISimpleEditControlOwner _owner;
        /// <summary>
        /// Set once by checkInitialize and never cleared, so later loads skip the list filling and
        /// the write-back.
        /// </summary>
        private bool _initialized;

        private MyCheckEdit allSameCheckEdit;
        /// <summary>
        /// True only inside SetModel; it turns the debounced save into an immediate one.
        /// </summary>
        private bool _noChangeTimer;
        /// <summary>
        /// Owned by components, so Dispose also disposes it; its interval is 200 ms.
        /// </summary>
        private Timer changedTimer;
        private MySimpleButton CmdOK;
        private MySpinEdit paddingTopSpinEdit;
        private MyComboBoxEdit paddingTopUnitControl;
        private MyComboBoxEdit paddingBottomUnitControl;
        private MySpinEdit paddingBottomSpinEdit;
        private DeleteHoverButtonControl topDeleteHoverButtonControl;
        private DeleteHoverButtonControl bottomDeleteHoverButtonControl;
        /// <summary>
        /// This starts as true so change events raised by the designer code and the constructor are
        /// not treated as user edits.
        /// </summary>
        private bool _duringFill = true;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl18;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set to false by SetInformation and to true by every save in handleChangeTimerFinished.
        /// </summary>
        bool IModifyAware.IsModified { get; set; }
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        public Padding2TbUserControlContentControl() {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode) {
                CssComboBoxUnitHelper.FillCssUnits(paddingTopUnitControl, true);
                CssComboBoxUnitHelper.FillCssUnits(paddingBottomUnitControl, true);
                // The designer gives each spin edit a value of 10. The fields are cleared here so
                // they start empty until a model is loaded.
                paddingTopSpinEdit.Text = null;
                paddingBottomSpinEdit.Text = null;
                paddingTopUnitControl.Text = null;
                paddingBottomUnitControl.Text = null;
                // Each spin edit is bound to the unit combo on its own row, top with top and
                // bottom with bottom.
                CssComboBoxUnitHelper.BindEnsureUnitHandler(paddingTopSpinEdit, paddingTopUnitControl);
                CssComboBoxUnitHelper.BindEnsureUnitHandler(paddingBottomSpinEdit, paddingBottomUnitControl);
            }
        }

        /// <summary>
        /// With no owner set, notifyEditControlValueChanged still raises the event but marks
        /// nothing modified.
        /// </summary>
        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner) {
            _owner = owner;
        }

        private void notifyEditControlValueChanged() {
            // The owner is marked modified before listeners are told, so handlers of the event see
            // the modified state.
            _owner?.ModificationController.MarkAsModified(false);
            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }

        /// <summary>
        /// values must not be null, since it is cloned. On the first call checkInitialize loads and
        /// writes back the copy before any defaults are applied, and the defaults then overwrite
        /// that field in the copy.
        /// </summary>
        internal void SetInformation(StringObjectDictionary values, string fieldName, IArticleStyleLike articleStyle, bool isNew, ISimpleLiveNameValueStorage liveOtherValues) {
            _liveOtherValues = liveOtherValues;
            // Edits go to this copy. The caller's dictionary, kept in _originalValues, is only
            // written in doFillToModelForOK, so the user can change values without touching the
            // original until OK or GetInformation.
            _values = (StringObjectDictionary)values.Clone();
            _originalValues = values;
            _fieldName = fieldName;
            _style = articleStyle;

            checkInitialize();

            if (isNew) {
                // First throws if the style has no field definition with this name; the name is
                // compared without regard to case.
                var defaults = _style.FieldDefinitions.First(fd => fd.Name.EqualsNoCase(_fieldName)).Defaults;
                // The defaults replace whatever the cloned dictionary held for this field, so a
                // new item never keeps stale padding values.
                Padding2TbSelectModel model = Padding2TbSelectController.GetDefaults(defaults);
                Padding2TbSelectController.PutModel(_values, _fieldName, model);
            }

            // Loaded values are unchanged; a user edit marks them in handleChangeTimerFinished.
            ((IModifyAware)this).IsModified = false;
            // The controls are refilled after the defaults are written, so they show the default
            // model and not the one loaded by checkInitialize.
            FillItemToControls();
            notifyEditControlValueChanged();
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item) { }

        public event EventHandler OKClicked;
        public event EventHandler NeedOpenDropDown;

        /// <summary>
        /// The caller's dictionary is updated before OKClicked is raised, so handlers of that event
        /// read the new values.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e) {
            doFillToModelForOK();
            OKClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The editors are written into the copy first, so the result includes edits whose 200 ms
        /// timer has not fired yet. If the copy holds no model for the field, fillToModel writes
        /// nothing and whatever GetModel finds for the field is returned.
        /// </summary>
        public Padding2TbSelectModel GetModel() {
            fillToModel();
            return Padding2TbSelectController.GetModel(_values, _fieldName);
        }

        /// <summary>
        /// A null model clears both rows. SetModel does not set _duringFill, so when it is called
        /// on its own the change events save each step at once. After it returns, "both same" is
        /// always unchecked.
        /// </summary>
        public void SetModel(Padding2TbSelectModel model) {
            // While _noChangeTimer is set, the change handlers save at once instead of starting
            // the delay timer. The old flag is restored at the end so nested calls keep the outer
            // setting.
            bool oldNo = _noChangeTimer;
            _noChangeTimer = true;
            // "Both same" is unchecked first. Otherwise setting the top value below would copy it
            // over the bottom value before the bottom is loaded.
            allSameCheckEdit.Checked = false;
            Tuple<decimal?, string> paddingTop = Padding4SelectHelper.Split(model?.PaddingTop);
            Tuple<decimal?, string> paddingBottom = Padding4SelectHelper.Split(model?.PaddingBottom);
            if (paddingTop != null) {
                // A part with no number can still carry a unit; the spin edit is then emptied
                // while the unit combo is set.
                if (paddingTop.Item1.HasValue)
                    paddingTopSpinEdit.Value = paddingTop.Item1.Value;
                else
                    paddingTopSpinEdit.Text = null;
                paddingTopUnitControl.Text = paddingTop.Item2;
            }
            else {
                paddingTopSpinEdit.Text = null;
                paddingTopUnitControl.Text = null;
            }
            if (paddingBottom != null) {
                if (paddingBottom.Item1.HasValue)
                    paddingBottomSpinEdit.Value = paddingBottom.Item1.Value;
                else
                    paddingBottomSpinEdit.Text = null;
                paddingBottomUnitControl.Text = paddingBottom.Item2;
            }
            else {
                paddingBottomSpinEdit.Text = null;
                paddingBottomUnitControl.Text = null;
            }

            _noChangeTimer = oldNo;
        }

        #region new form callback stuff

        /// <summary>
        /// The model is read from the working copy and stored under the same field name in the
        /// caller's dictionary.
        /// </summary>
        private void doFillToModelForOK() {
            fillToModel();
            var model = Padding2TbSelectController.GetModel(_values, _fieldName);
            Padding2TbSelectController.PutModel(_originalValues, _fieldName, model);
        }

        /// <summary>
        /// Without _duringFill, setting the top editor would save a model whose bottom still held
        /// the previous item's value.
        /// </summary>
        public override void FillItemToControls() {
            base.FillItemToControls();
            // Setting the controls raises EditValueChanged. The flag makes those handlers skip
            // saving and only refresh the UI.
            _duringFill = true;
            Padding2TbSelectModel model = Padding2TbSelectController.GetModel(_values, _fieldName);
            SetModel(model);
            // This runs while _duringFill is still true, so enabled state and clear buttons follow
            // the loaded values without a save.
            PerformUpdateUI();
            _duringFill = false;
        }

        /// <summary>
        /// The checks run in order: designer, application exit, then UuiController's filter; the
        /// base class refreshes before this control's own state.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if (DesignModeHelper.IsDesignMode)
                return;
            // UI refresh is skipped while the application shuts down.
            if (MainHost.Instance.IsExiting)
                return;
            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // When the box is checked the bottom row is disabled, because makeAllTheSame supplies
            // its values.
            bool allSameIsNotChecked = !allSameCheckEdit.Checked;
            paddingBottomSpinEdit.Enabled = allSameIsNotChecked;
            paddingBottomUnitControl.Enabled = allSameIsNotChecked;

            // The clear button shows when either the number or the unit holds text. The bottom
            // button stays hidden while "both same" is on, because the bottom follows the top.
            topDeleteHoverButtonControl.Visible = !String.IsNullOrEmpty(paddingTopSpinEdit.Text) ||
                                                  !String.IsNullOrEmpty(paddingTopUnitControl.Text);
            bottomDeleteHoverButtonControl.Visible = allSameIsNotChecked &&
                                                     (!String.IsNullOrEmpty(paddingBottomSpinEdit.Text) ||
                                                      !String.IsNullOrEmpty(paddingBottomUnitControl.Text));
        }

        #endregion

        /// <summary>
        /// This runs only once per instance. Later SetInformation calls just refill the controls.
        /// </summary>
        private void checkInitialize() {
            if (!_initialized) {
                _initialized = true;
                InitiallyFillLists();
                FillItemToControls();
                // The controls are written back once, so _values holds the model in the form this
                // control builds.
                fillToModel();
                PerformUpdateUI();
            }
        }

        #region ==================== Events ========================

        /// <summary>
        /// The top value is copied down before the save starts, so the saved model holds equal
        /// sides. The copy raises this handler again for the bottom editor; there the sender is not
        /// the top editor, so no further copy happens and the call only restarts the timer or saves
        /// again.
        /// </summary>
        private void spinEdit_EditValueChanged(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode)
                return;

            if (!_duringFill) {
                // Only edits of the top side are copied down. While "both same" is on, the bottom
                // editors are disabled.
                if (allSameCheckEdit.Checked && sender == paddingTopSpinEdit) {
                    makeAllTheSame();
                }
                if (_noChangeTimer)
                    handleChangeTimerFinished();
                else
                    startChangedTimer();
            }
            // This runs even during a fill, so the clear buttons track text set by SetModel.
            PerformUpdateUI();
        }

        /// <summary>
        /// Works like spinEdit_EditValueChanged but for the unit combos; only a change in the top
        /// unit is copied down.
        /// </summary>
        private void comboBox_EditValueChanged(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode)
                return;
            if (!_duringFill) {
                if (allSameCheckEdit.Checked && sender == paddingTopUnitControl) {
                    makeAllTheSame();
                }
                if (_noChangeTimer)
                    handleChangeTimerFinished();
                else
                    startChangedTimer();
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// The UI is refreshed first so the bottom row is disabled before the copy. Unchecking the
        /// box leaves the copied bottom values in place.
        /// </summary>
        private void allSameCheckEdit_CheckedChanged(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode)
                return;

            if (!_duringFill) {
                PerformUpdateUI();
                if (allSameCheckEdit.Checked) {
                    makeAllTheSame();
                }

                if (_noChangeTimer)
                    handleChangeTimerFinished();
                else
                    startChangedTimer();
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Each assignment raises the bottom editor's change handler, which saves or restarts the
        /// timer.
        /// </summary>
        private void makeAllTheSame() {
            // EditValue is copied and not Value, so an empty top value also empties the bottom.
            paddingBottomSpinEdit.EditValue = paddingTopSpinEdit.EditValue;
            paddingBottomUnitControl.Text = paddingTopUnitControl.Text;
        }

        /// <summary>
        /// The model is taken fresh from the copy, both sides are overwritten from the editors and
        /// the model is stored back, so any other data the model holds is kept.
        /// </summary>
        private void fillToModel() {
            Padding2TbSelectModel model = Padding2TbSelectController.GetModel(_values, _fieldName);
            // With no stored model for the field, nothing is written and the control values are
            // dropped.
            if (model == null)
                return;
            // Text is passed along with Value so BuildOne can tell an empty field from a value of
            // zero.
            model.PaddingTop = Padding4SelectHelper.BuildOne(paddingTopSpinEdit.Text, paddingTopSpinEdit.Value, paddingTopUnitControl.Text);
            model.PaddingBottom = Padding4SelectHelper.BuildOne(paddingBottomSpinEdit.Text, paddingBottomSpinEdit.Value, paddingBottomUnitControl.Text);
            Padding2TbSelectController.PutModel(_values, _fieldName, model);
        }

        #region change timer

        /// <summary>
        /// Stop followed by Start resets the countdown; with two edits 150 ms apart, the save runs
        /// 200 ms after the second edit.
        /// </summary>
        private void startChangedTimer() {
            // Stop followed by Start restarts the 200 ms interval. A burst of edits therefore
            // saves once, 200 ms after the last edit.
            changedTimer.Stop();
            changedTimer.Start();
        }

        /// <summary>
        /// The DesignModeHelper check comes before Stop, so in design mode the timer is not stopped
        /// here.
        /// </summary>
        private void changedTimer_Tick(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode)
                return;
            // The timer is stopped before saving, so one burst of edits gives exactly one save and
            // not a repeat every 200 ms.
            changedTimer.Stop();
            handleChangeTimerFinished();
        }

        /// <summary>
        /// IsModified is set before the save and the event, so listeners see the control as
        /// modified.
        /// </summary>
        private void handleChangeTimerFinished() {
            ((IModifyAware)this).IsModified = true;
            fillToModel();
            notifyEditControlValueChanged();
        }

        #endregion
        #endregion ============== Events ========================

        /// <summary>
        /// doFillToModelForOK writes to the dictionary from SetInformation under _fieldName, and
        /// the copy below writes under the fieldName given here, which may differ. When values is
        /// that same dictionary and the names match, the model is written twice with equal content.
        /// </summary>
        public void GetInformation(StringObjectDictionary values, string fieldName) {
            doFillToModelForOK();
            // If the caller passes our own working dictionary, it already holds the model and
            // copying would be redundant.
            if (!ReferenceEquals(values, _values)) {
                var model = Padding2TbSelectController.GetModel(_values, _fieldName);
                Padding2TbSelectController.PutModel(values, fieldName, model);
            }
        }

        /// <summary>
        /// Clearing raises the normal change handlers, so the emptied side is saved through the
        /// timer. With "both same" checked, clearing the top also empties the bottom through
        /// makeAllTheSame.
        /// </summary>
        private void topDeleteHoverButtonControl_DeleteClick(object sender, EventArgs e) {
            // Focus is taken off the editors before they are cleared, so no focused editor is
            // holding the value being removed.
            this.ActiveControl = null;

            paddingTopSpinEdit.Text = null;
            paddingTopSpinEdit.EditValue = null;
            // The spin edit is marked unmodified so the cleared state is not taken as pending user
            // input.
            paddingTopSpinEdit.IsModified = false;

            paddingTopUnitControl.Text = null;
        }

        /// <summary>
        /// This button is hidden while "both same" is checked, so it only clears an independent
        /// bottom row.
        /// </summary>
        private void bottomDeleteHoverButtonControl_DeleteClick(object sender, EventArgs e) {
            this.ActiveControl = null;

            paddingBottomSpinEdit.Text = null;
            paddingBottomSpinEdit.EditValue = null;
            paddingBottomSpinEdit.IsModified = false;

            paddingBottomUnitControl.Text = null;
        }

        /// <summary>
        /// components owns changedTimer, so disposing it stops any pending save.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Spin edits take -1000 to 1000 with two decimals and allow an empty value; unit combos
        /// have their text editor disabled, so only list entries can be chosen. CmdOK has
        /// DialogResult OK and the control is fixed at 199 by 259 pixels.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.allSameCheckEdit = new MyCheckEdit();
            this.changedTimer = new System.Windows.Forms.Timer(this.components);
            this.CmdOK = new MySimpleButton();
            this.paddingTopSpinEdit = new MySpinEdit();
            this.paddingTopUnitControl = new MyComboBoxEdit();
            this.paddingBottomUnitControl = new MyComboBoxEdit();
            this.paddingBottomSpinEdit = new MySpinEdit();
            this.topDeleteHoverButtonControl = new DeleteHoverButtonControl();
            this.bottomDeleteHoverButtonControl = new DeleteHoverButtonControl();
            this.labelControl18 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl1 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.allSameCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingTopSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingTopSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingTopUnitControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingBottomUnitControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingBottomSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingBottomSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // allSameCheckEdit
            // 
            this.allSameCheckEdit.Location = new System.Drawing.Point(16, 163);
            this.allSameCheckEdit.Name = "allSameCheckEdit";
            this.allSameCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.allSameCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.allSameCheckEdit.Properties.AutoWidth = true;
            this.allSameCheckEdit.Properties.Caption = "Beide gleich";
            this.allSameCheckEdit.Size = new System.Drawing.Size(95, 19);
            this.allSameCheckEdit.TabIndex = 8;
            this.allSameCheckEdit.CheckedChanged += new System.EventHandler(this.allSameCheckEdit_CheckedChanged);
            // 
            // changedTimer
            // 
            this.changedTimer.Interval = 200;
            this.changedTimer.Tick += new System.EventHandler(this.changedTimer_Tick);
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(70, 208);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 26);
            this.CmdOK.TabIndex = 9;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // paddingTopSpinEdit
            // 
            this.paddingTopSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.paddingTopSpinEdit.Location = new System.Drawing.Point(16, 41);
            this.paddingTopSpinEdit.Name = "paddingTopSpinEdit";
            this.paddingTopSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.paddingTopSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paddingTopSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.paddingTopSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.paddingTopSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingTopSpinEdit.Properties.AutoHeight = false;
            this.paddingTopSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.paddingTopSpinEdit.Properties.Mask.EditMask = "f2";
            this.paddingTopSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.paddingTopSpinEdit.Properties.MinValue = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.paddingTopSpinEdit.Size = new System.Drawing.Size(76, 30);
            this.paddingTopSpinEdit.TabIndex = 1;
            this.paddingTopSpinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            // 
            // paddingTopUnitControl
            // 
            this.paddingTopUnitControl.CueText = null;
            this.paddingTopUnitControl.DisplayMember = null;
            this.paddingTopUnitControl.Location = new System.Drawing.Point(93, 41);
            this.paddingTopUnitControl.Name = "paddingTopUnitControl";
            this.paddingTopUnitControl.Properties.AllowFocused = false;
            this.paddingTopUnitControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paddingTopUnitControl.Properties.Appearance.Options.UseFont = true;
            this.paddingTopUnitControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.paddingTopUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingTopUnitControl.Properties.AutoHeight = false;
            this.paddingTopUnitControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.paddingTopUnitControl.Properties.DropDownRows = 20;
            this.paddingTopUnitControl.Properties.NullValuePrompt = null;
            this.paddingTopUnitControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.paddingTopUnitControl.Size = new System.Drawing.Size(70, 30);
            this.paddingTopUnitControl.TabIndex = 2;
            this.paddingTopUnitControl.EditValueChanged += new System.EventHandler(this.comboBox_EditValueChanged);
            // 
            // paddingBottomUnitControl
            // 
            this.paddingBottomUnitControl.CueText = null;
            this.paddingBottomUnitControl.DisplayMember = null;
            this.paddingBottomUnitControl.Location = new System.Drawing.Point(93, 111);
            this.paddingBottomUnitControl.Name = "paddingBottomUnitControl";
            this.paddingBottomUnitControl.Properties.AllowFocused = false;
            this.paddingBottomUnitControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paddingBottomUnitControl.Properties.Appearance.Options.UseFont = true;
            this.paddingBottomUnitControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.paddingBottomUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingBottomUnitControl.Properties.AutoHeight = false;
            this.paddingBottomUnitControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.paddingBottomUnitControl.Properties.DropDownRows = 20;
            this.paddingBottomUnitControl.Properties.NullValuePrompt = null;
            this.paddingBottomUnitControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.paddingBottomUnitControl.Size = new System.Drawing.Size(70, 30);
            this.paddingBottomUnitControl.TabIndex = 6;
            this.paddingBottomUnitControl.EditValueChanged += new System.EventHandler(this.comboBox_EditValueChanged);
            // 
            // paddingBottomSpinEdit
            // 
            this.paddingBottomSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.paddingBottomSpinEdit.Location = new System.Drawing.Point(16, 111);
            this.paddingBottomSpinEdit.Name = "paddingBottomSpinEdit";
            this.paddingBottomSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.paddingBottomSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paddingBottomSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.paddingBottomSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.paddingBottomSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingBottomSpinEdit.Properties.AutoHeight = false;
            this.paddingBottomSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.paddingBottomSpinEdit.Properties.Mask.EditMask = "f2";
            this.paddingBottomSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.paddingBottomSpinEdit.Properties.MinValue = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.paddingBottomSpinEdit.Size = new System.Drawing.Size(76, 30);
            this.paddingBottomSpinEdit.TabIndex = 5;
            this.paddingBottomSpinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            // 
            // topDeleteHoverButtonControl
            // 
            this.topDeleteHoverButtonControl.BackColor = System.Drawing.Color.Transparent;
            this.topDeleteHoverButtonControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.topDeleteHoverButtonControl.Location = new System.Drawing.Point(166, 48);
            this.topDeleteHoverButtonControl.Name = "topDeleteHoverButtonControl";
            this.topDeleteHoverButtonControl.Size = new System.Drawing.Size(16, 16);
            this.topDeleteHoverButtonControl.TabIndex = 3;
            this.topDeleteHoverButtonControl.TabStop = false;
            this.topDeleteHoverButtonControl.DeleteClick += new System.EventHandler(this.topDeleteHoverButtonControl_DeleteClick);
            // 
            // bottomDeleteHoverButtonControl
            // 
            this.bottomDeleteHoverButtonControl.BackColor = System.Drawing.Color.Transparent;
            this.bottomDeleteHoverButtonControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bottomDeleteHoverButtonControl.Location = new System.Drawing.Point(166, 118);
            this.bottomDeleteHoverButtonControl.Name = "bottomDeleteHoverButtonControl";
            this.bottomDeleteHoverButtonControl.Size = new System.Drawing.Size(16, 16);
            this.bottomDeleteHoverButtonControl.TabIndex = 7;
            this.bottomDeleteHoverButtonControl.TabStop = false;
            this.bottomDeleteHoverButtonControl.DeleteClick += new System.EventHandler(this.bottomDeleteHoverButtonControl_DeleteClick);
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl18.Appearance.Options.UseFont = true;
            this.labelControl18.Appearance.Options.UseForeColor = true;
            this.labelControl18.IsGrayed = false;
            this.labelControl18.Location = new System.Drawing.Point(16, 19);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(37, 19);
            this.labelControl18.TabIndex = 0;
            this.labelControl18.Text = "Oben:";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(16, 89);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(41, 19);
            this.myLabelControl1.TabIndex = 4;
            this.myLabelControl1.Text = "Unten:";
            // 
            // Padding2TbUserControlContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myLabelControl1);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.bottomDeleteHoverButtonControl);
            this.Controls.Add(this.topDeleteHoverButtonControl);
            this.Controls.Add(this.paddingBottomUnitControl);
            this.Controls.Add(this.paddingBottomSpinEdit);
            this.Controls.Add(this.paddingTopSpinEdit);
            this.Controls.Add(this.paddingTopUnitControl);
            this.Controls.Add(this.allSameCheckEdit);
            this.Controls.Add(this.CmdOK);
            this.MaximumSize = new System.Drawing.Size(199, 259);
            this.MinimumSize = new System.Drawing.Size(199, 259);
            this.Name = "Padding2TbUserControlContentControl";
            this.Padding = new System.Windows.Forms.Padding(16);
            this.Size = new System.Drawing.Size(199, 259);
            ((System.ComponentModel.ISupportInitialize)(this.allSameCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingTopSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingTopSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingTopUnitControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingBottomUnitControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingBottomSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paddingBottomSpinEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
