/*
 * Edits the left and right padding of one field, each side as a number plus a CSS unit chosen from
 * a combo box. Change events from the four editors are debounced through a 200 ms timer. When the
 * timer fires, the editors are written into the working dictionary, IsModified is set and
 * EditControlValueChanged is raised. The _duringFill flag mutes these handlers while controls are
 * filled from code, and _noChangeTimer makes them apply each change at once. A check box mirrors
 * left-side edits onto the right side and locks the right editors.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Lr;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core;
using ZetaLongPaths;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Lr
{
    /// <summary>
    /// Editor for one field's left/right padding. Edits go to a cloned working copy (_values) and
    /// reach the caller's dictionary only through OK or GetInformation.
    /// </summary>
    public class Padding2LrUserControlContentControl : DevExpressXtraUserControlBase, ISimpleEditControl, IModifyAware
    {
        private ISimpleLiveNameValueStorage _liveOtherValues;
        /// <summary>
        /// Working copy that fillToModel writes into and that GetModel, FillItemToControls and
        /// doFillToModelForOK read the model from.
        /// </summary>
        private StringObjectDictionary _values;
        private StringObjectDictionary _originalValues;
        private string _fieldName;
        private IArticleStyleLike _style;
        private ISimpleEditControlOwner _owner;
        /// <summary>
        /// Guards checkInitialize, so the one-time list filling and first fill run once per control
        /// instance, even when SetInformation is called again.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// When true, the change handlers apply an edit immediately instead of starting the timer.
        /// SetModel sets it while loading, so a SetModel call from outside a fill reports each
        /// changed editor at once.
        /// </summary>
        private bool _noChangeTimer;

        private MyCheckEdit allSameCheckEdit;
        private System.Windows.Forms.Timer changedTimer;
        private MySimpleButton CmdOK;
        private MyComboBoxEdit paddingRightUnitControl;
        private MySpinEdit paddingRightSpinEdit;
        private MyComboBoxEdit paddingLeftUnitControl;
        private MySpinEdit paddingLeftSpinEdit;
        private DeleteHoverButtonControl leftDeleteHoverButtonControl;
        private DeleteHoverButtonControl rightDeleteHoverButtonControl;
        private MyLabelControl labelControl18;
        private MyLabelControl myLabelControl1;
        private IContainer components = null;

        /// <summary>
        /// Fills both unit combos with CSS units, then clears all four editors. The designer's
        /// default of 10 therefore never shows before a model is loaded. _duringFill is still true
        /// here, so the resulting change events only refresh the UI.
        /// </summary>
        public Padding2LrUserControlContentControl()
        {
            InitializeComponent();
            // In the designer the layout stays as InitializeComponent left it, with its sample
            // values.
            if (DesignModeHelper.IsDesignMode) return;
            CssComboBoxUnitHelper.FillCssUnits(paddingLeftUnitControl, true, false);
            CssComboBoxUnitHelper.FillCssUnits(paddingRightUnitControl, true, false);
            paddingLeftSpinEdit.Text = null;
            paddingRightSpinEdit.Text = null;
            paddingLeftUnitControl.Text = null;
            paddingRightUnitControl.Text = null;
            CssComboBoxUnitHelper.BindEnsureUnitHandler(paddingLeftSpinEdit, paddingLeftUnitControl);
            CssComboBoxUnitHelper.BindEnsureUnitHandler(paddingRightSpinEdit, paddingRightUnitControl);
        }
        /// <summary>
        /// False after SetInformation loads, and set to true by every applied edit in
        /// handleChangeTimerFinished.
        /// </summary>
        bool IModifyAware.IsModified { get; set; }
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        /// <summary>
        /// The stored owner is used only by notifyEditControlValueChanged. Before SetOwner is
        /// called, notifications still raise the event but mark nothing on an owner.
        /// </summary>
        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Starts true so that events raised by InitializeComponent and the constructor's resets
        /// are ignored. It becomes false only after the first FillItemToControls.
        /// </summary>
        private bool _duringFill = true;

        /// <summary>
        /// Runs once after each load and once after each applied edit. The owner is marked before
        /// the event is raised.
        /// </summary>
        private void notifyEditControlValueChanged()
        {
            _owner?.ModificationController.MarkAsModified(false);

            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }

        /// <summary>
        /// values must not be null because it is cloned. On a repeated call the control is reloaded
        /// from the new dictionary without repeating the one-time setup in checkInitialize.
        /// </summary>
        internal void SetInformation(
    StringObjectDictionary values,
    string fieldName,
    IArticleStyleLike articleStyle,
    bool isNew,
    ISimpleLiveNameValueStorage liveOtherValues)
        {
            _liveOtherValues = liveOtherValues;

            // Work on a clone so that edits made before OK leave the caller's dictionary
            // untouched. The original is kept so doFillToModelForOK can write back into it.
            _values = (StringObjectDictionary)values.Clone();
            _originalValues = values;
            _fieldName = fieldName;
            _style = articleStyle;

            // This runs only on the first call. It fills the controls from _values and writes them
            // back through fillToModel, so the rest of this method sees a consistent model.
            checkInitialize();

            if (isNew)
            {
                // First() throws if the style has no field definition with this name, matched
                // case-insensitively. A new item needs that definition to exist.
                var model = Padding2LrSelectController.GetDefaults(_style.FieldDefinitions.First((fd) => fd.Name.EqualsNoCase(_fieldName)).Defaults);
                // The defaults replace what checkInitialize just wrote for this field, so the
                // FillItemToControls below shows them.
                Padding2LrSelectController.PutModel(_values, _fieldName, model);

            }

            // Loaded values are unchanged; a user edit marks them in handleChangeTimerFinished.
            ((IModifyAware)this).IsModified = false;

            // _duringFill is true while the controls are filled, so the change handlers skip the
            // mirroring and the timer. Otherwise loading would look like a user edit.
            FillItemToControls();
            // Notifies once after loading, even though no user change happened, so listeners see
            // the loaded state.
            notifyEditControlValueChanged();
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
        }

        /// <summary>
        /// Raised after the working values have been written into the original dictionary, so
        /// handlers read the committed result.
        /// </summary>
        public event EventHandler OKClicked;
        public event EventHandler NeedOpenDropDown;

        /// <summary>
        /// CmdOK also carries DialogResult.OK. The values are committed before OKClicked is raised.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            doFillToModelForOK();

            var handler = OKClicked;
            handler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pulls the current editor state into the working copy first, so the result matches the
        /// screen even while a debounce is still pending. The pending timer still fires later and
        /// reports the change.
        /// </summary>
        public Padding2LrSelectModel GetModel()
        {
            fillToModel();

            return Padding2LrSelectController.GetModel(_values, _fieldName);
        }

        /// <summary>
        /// _noChangeTimer is saved and restored instead of forced to false, so a nested or outer
        /// suppression is kept.
        /// </summary>
        public void SetModel(Padding2LrSelectModel model)
        {
            var saved = _noChangeTimer;
            _noChangeTimer = true;

            // The check box is cleared before the values are set. Otherwise setting the left side
            // would copy it over the right while the model is loading.
            allSameCheckEdit.Checked = false;


            // A null model or a null side gives cleared editors. A side with a unit but no number
            // keeps the unit and leaves the number blank.
            var left = Padding4SelectHelper.Split(model?.PaddingLeft);
            var right = Padding4SelectHelper.Split(model?.PaddingRight);

            if (left != null)
            {
                // Assigning Value can raise EditValueChanged. Outside a fill, with _noChangeTimer
                // set, each such assignment is applied and reported immediately rather than
                // debounced.
                if (left.Item1.HasValue)
                    paddingLeftSpinEdit.Value = left.Item1.Value;
                else
                    paddingLeftSpinEdit.Text = null;
                paddingLeftUnitControl.Text = left.Item2;
            }
            else
            {
                paddingLeftSpinEdit.Text = null;
                paddingLeftUnitControl.Text = null;
            }

            if (right != null)
            {
                if (right.Item1.HasValue)
                    paddingRightSpinEdit.Value = right.Item1.Value;
                else
                    paddingRightSpinEdit.Text = null;
                paddingRightUnitControl.Text = right.Item2;
            }
            else
            {
                paddingRightSpinEdit.Text = null;
                paddingRightUnitControl.Text = null;
            }


            _noChangeTimer = saved;
        }

        /// <summary>
        /// Data path: editors, then _values through fillToModel, then the model read back, then
        /// _originalValues. The original therefore receives exactly what GetModel would return.
        /// </summary>
        private void doFillToModelForOK()
        {
            fillToModel();
            var model = Padding2LrSelectController.GetModel(_values, _fieldName);
            Padding2LrSelectController.PutModel(_originalValues, _fieldName, model);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Set here as well, because every fill after the first starts with the flag already
            // false.
            _duringFill = true;

            var model = Padding2LrSelectController.GetModel(_values, _fieldName);
            SetModel(model);

            // Refreshes the right side's enabled state and the delete buttons for the values just
            // loaded.
            PerformUpdateUI();

            // From here on, editor changes count as user edits and go through mirroring and the
            // timer.
            _duringFill = false;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing is updated in the designer or while the main host is exiting.
            if (DesignModeHelper.IsDesignMode) return;
            if (MainHost.Instance.IsExiting) return;
            if (!UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            // While "both the same" is checked, the right side is driven from the left and cannot
            // be edited. Its delete button is hidden as well.
            var enabled = !allSameCheckEdit.Checked;

            paddingRightSpinEdit.Enabled = enabled;
            paddingRightUnitControl.Enabled = enabled;

            // The delete button shows only when the side has a number or a unit, so there is
            // something to clear.
            leftDeleteHoverButtonControl.Visible = (
              !String.IsNullOrEmpty(paddingLeftSpinEdit.Text)
              || !String.IsNullOrEmpty(paddingLeftUnitControl.Text));
            // Example: with the option checked and the right side showing 10 px, enabled is false,
            // so the right button stays hidden even though the side has text. The left button
            // ignores the option.
            rightDeleteHoverButtonControl.Visible = enabled && (
              !String.IsNullOrEmpty(paddingRightSpinEdit.Text)
              || !String.IsNullOrEmpty(paddingRightUnitControl.Text));
        }




        private void checkInitialize()
        {
            if (!_initialized)
            {
                // The flag is set before the steps below, so a re-entrant call made while they run
                // does not repeat the setup.
                _initialized = true;

                InitiallyFillLists();
                FillItemToControls();
                fillToModel();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Shared by both spin edits. The sender tells the left editor from the right one.
        /// </summary>
        private void spinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;
            if (!_duringFill)
            {
                // Only edits on the left side are mirrored. Edits on the right can only arrive
                // while it is enabled, which means the option is unchecked.
                if (allSameCheckEdit.Checked && sender == paddingLeftSpinEdit)
                {
                    makeAllTheSame();
                }

                // When the timer is suppressed, the change is applied and reported at once instead
                // of after the 200 ms pause.
                if (_noChangeTimer)
                {
                    handleChangeTimerFinished();
                }
                else
                {
                    startChangedTimer();
                }
            }
            // Runs even during a fill, so the delete buttons also follow values set from code.
            PerformUpdateUI();
        }

        private void comboBox_EditValueChanged(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;
            if (!_duringFill)
            {
                // After mirroring, the right editors raise their own change events with the right
                // editor as sender. Those events are not mirrored again, but they restart the
                // timer, or are applied at once when _noChangeTimer is set.
                if (allSameCheckEdit.Checked && sender == paddingLeftUnitControl)
                {
                    makeAllTheSame();
                }

                if (_noChangeTimer)
                {
                    handleChangeTimerFinished();
                }
                else
                {
                    startChangedTimer();
                }
            }
            PerformUpdateUI();
        }

        private void allSameCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;
            if (!_duringFill)
            {
                // The UI is updated before mirroring so the right side is disabled first. It is
                // updated again at the end to reflect the copied values.
                PerformUpdateUI();

                // Unchecking copies nothing back. The right side keeps the mirrored values and
                // simply becomes editable again.
                if (allSameCheckEdit.Checked)
                {
                    makeAllTheSame();
                }

                if (_noChangeTimer)
                {
                    handleChangeTimerFinished();
                }
                else
                {
                    startChangedTimer();
                }
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Called only while the option is checked, after a left-side edit or when the box is
        /// checked. Example: left 12 em sets the right side to 12 em. An empty left side clears the
        /// right side.
        /// </summary>
        private void makeAllTheSame()
        {
            // EditValue is copied rather than Value, so an empty left number stays empty on the
            // right instead of turning into zero.
            paddingRightSpinEdit.EditValue = paddingLeftSpinEdit.EditValue;
            paddingRightUnitControl.Text = paddingLeftUnitControl.Text;
        }

        private void fillToModel()
        {
            var model = Padding2LrSelectController.GetModel(_values, _fieldName);
            // Without a model for this field there is nothing to write into, and the controls are
            // ignored.
            if (model == null)
                return;

            // Text is passed along with Value so that BuildOne can tell an empty box from a real
            // zero.
            model.PaddingLeft = Padding4SelectHelper.BuildOne(paddingLeftSpinEdit.Text, paddingLeftSpinEdit.Value, paddingLeftUnitControl.Text);
            model.PaddingRight = Padding4SelectHelper.BuildOne(paddingRightSpinEdit.Text, paddingRightSpinEdit.Value, paddingRightUnitControl.Text);

            // The model is read, changed and put back, so any other members it carries for this
            // field keep the values read from _values.
            Padding2LrSelectController.PutModel(_values, _fieldName, model);
        }

        ///////////////////////////////////////////////
        // Changed-Timer
        ///////////////////////////////////////////////
        private void startChangedTimer()
        {
            // Stop then Start restarts the 200 ms interval. Steady typing therefore gives one
            // report after the last keystroke.
            changedTimer.Stop();
            changedTimer.Start();

        }

        private void changedTimer_Tick(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;
            // Stops first, so one pause produces exactly one report and the timer does not repeat.
            changedTimer.Stop();
            handleChangeTimerFinished();
        }

        private void handleChangeTimerFinished()
        {
            ((IModifyAware)this).IsModified = true;
            // The working copy is updated before listeners are notified. Handlers that call
            // GetModel or read the values therefore see the new edit.
            fillToModel();
            notifyEditControlValueChanged();
        }

        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            // Always writes into the original dictionary. The copy to the target dictionary is
            // skipped when it is the working copy itself.
            doFillToModelForOK();

            if (values == _values)
                return;

            // Example: when given a dictionary and field name other than those passed to
            // SetInformation, the edited model is copied under the new fieldName.
            var model = Padding2LrSelectController.GetModel(_values, _fieldName);
            Padding2LrSelectController.PutModel(values, fieldName, model);
        }
        private void rightDeleteHoverButtonControl_DeleteClick(object sender, EventArgs e)
        {
            // Focus is moved away first, so an editor that still has focus does not write its old
            // text back after it is cleared.
            ActiveControl = null;
            paddingRightSpinEdit.Text = null;
            paddingRightSpinEdit.EditValue = null;
            // IsModified is reset so the cleared spin edit is not treated as holding a pending
            // typed value.
            paddingRightSpinEdit.IsModified = false;
            // Clearing the unit as well leaves the side fully empty, so DoUpdateUI hides this
            // button on the next update.
            paddingRightUnitControl.Text = null;
        }

        private void leftDeleteHoverButtonControl_DeleteClick(object sender, EventArgs e)
        {
            // Clears the left side in the same way. While the option is checked, any change events
            // these assignments raise also clear the right side through makeAllTheSame.
            ActiveControl = null;
            paddingLeftSpinEdit.Text = null;
            paddingLeftSpinEdit.EditValue = null;
            paddingLeftSpinEdit.IsModified = false;
            paddingLeftUnitControl.Text = null;
        }

        /// <summary>
        /// components owns changedTimer, so disposing it also disposes the timer, and no further
        /// Tick is delivered to a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires every change handler and sets the 200 ms debounce interval. Both spin edits allow
        /// null input, which the clearing code relies on. They accept -1000 to 1000 with a
        /// two-decimal mask and start at 10 until the constructor clears them. The unit combos
        /// disable typing, so units come only from the filled list.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            allSameCheckEdit = new MyCheckEdit();
            changedTimer = new System.Windows.Forms.Timer(components);
            CmdOK = new MySimpleButton();
            paddingRightUnitControl = new MyComboBoxEdit();
            paddingRightSpinEdit = new MySpinEdit();
            paddingLeftUnitControl = new MyComboBoxEdit();
            paddingLeftSpinEdit = new MySpinEdit();
            leftDeleteHoverButtonControl = new DeleteHoverButtonControl();
            rightDeleteHoverButtonControl = new DeleteHoverButtonControl();
            labelControl18 = new MyLabelControl();
            myLabelControl1 = new MyLabelControl();
            ((ISupportInitialize)allSameCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)paddingRightUnitControl.Properties).BeginInit();
            ((ISupportInitialize)paddingRightSpinEdit).BeginInit();
            ((ISupportInitialize)paddingRightSpinEdit.Properties).BeginInit();
            ((ISupportInitialize)paddingLeftUnitControl.Properties).BeginInit();
            ((ISupportInitialize)paddingLeftSpinEdit).BeginInit();
            ((ISupportInitialize)paddingLeftSpinEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // allSameCheckEdit
            // 
            allSameCheckEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            allSameCheckEdit.Location = new Point(16, 99);
            allSameCheckEdit.Name = "allSameCheckEdit";
            allSameCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            allSameCheckEdit.Properties.Appearance.Options.UseFont = true;
            allSameCheckEdit.Properties.AutoWidth = true;
            allSameCheckEdit.Properties.Caption = "Beide gleich";
            allSameCheckEdit.Size = new Size(95, 19);
            allSameCheckEdit.TabIndex = 9;
            allSameCheckEdit.CheckedChanged += allSameCheckEdit_CheckedChanged;
            // 
            // changedTimer
            // 
            changedTimer.Interval = 200;
            changedTimer.Tick += changedTimer_Tick;
            // 
            // CmdOK
            // 
            CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            CmdOK.Appearance.Options.UseFont = true;
            CmdOK.DialogResult = DialogResult.OK;
            CmdOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            CmdOK.ImeMode = ImeMode.NoControl;
            CmdOK.InternalCaptionOffset = new Point(0, 0);
            CmdOK.InternalImageOffset = new Point(0, 0);
            CmdOK.Location = new Point(295, 95);
            CmdOK.Name = "CmdOK";
            CmdOK.Size = new Size(93, 26);
            CmdOK.TabIndex = 8;
            CmdOK.Text = "OK";
            CmdOK.WantDrawFocusRectangle = true;
            CmdOK.Click += CmdOK_Click;
            // 
            // paddingRightUnitControl
            // 
            paddingRightUnitControl.CueText = null;
            paddingRightUnitControl.DisplayMember = null;
            paddingRightUnitControl.Location = new Point(318, 41);
            paddingRightUnitControl.Name = "paddingRightUnitControl";
            paddingRightUnitControl.Properties.AllowFocused = false;
            paddingRightUnitControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            paddingRightUnitControl.Properties.Appearance.Options.UseFont = true;
            paddingRightUnitControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            paddingRightUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            paddingRightUnitControl.Properties.AutoHeight = false;
            paddingRightUnitControl.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            paddingRightUnitControl.Properties.DropDownRows = 20;
            paddingRightUnitControl.Properties.NullValuePrompt = null;
            paddingRightUnitControl.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            paddingRightUnitControl.Size = new Size(70, 30);
            paddingRightUnitControl.TabIndex = 6;
            paddingRightUnitControl.EditValueChanged += comboBox_EditValueChanged;
            // 
            // paddingRightSpinEdit
            // 
            paddingRightSpinEdit.EditValue = 10m;
            paddingRightSpinEdit.Location = new Point(241, 41);
            paddingRightSpinEdit.Name = "paddingRightSpinEdit";
            paddingRightSpinEdit.Properties.AllowNullInput = DefaultBoolean.True;
            paddingRightSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            paddingRightSpinEdit.Properties.Appearance.Options.UseFont = true;
            paddingRightSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            paddingRightSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            paddingRightSpinEdit.Properties.AutoHeight = false;
            paddingRightSpinEdit.Properties.Buttons.AddRange(new[] { new EditorButton() });
            paddingRightSpinEdit.Properties.Mask.EditMask = "f2";
            paddingRightSpinEdit.Properties.MaxValue = 1000m;
            paddingRightSpinEdit.Properties.MinValue = -1000m;
            paddingRightSpinEdit.Size = new Size(76, 30);
            paddingRightSpinEdit.TabIndex = 5;
            paddingRightSpinEdit.EditValueChanged += spinEdit_EditValueChanged;
            // 
            // paddingLeftUnitControl
            // 
            paddingLeftUnitControl.CueText = null;
            paddingLeftUnitControl.DisplayMember = null;
            paddingLeftUnitControl.Location = new Point(93, 41);
            paddingLeftUnitControl.Name = "paddingLeftUnitControl";
            paddingLeftUnitControl.Properties.AllowFocused = false;
            paddingLeftUnitControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            paddingLeftUnitControl.Properties.Appearance.Options.UseFont = true;
            paddingLeftUnitControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            paddingLeftUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            paddingLeftUnitControl.Properties.AutoHeight = false;
            paddingLeftUnitControl.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            paddingLeftUnitControl.Properties.DropDownRows = 20;
            paddingLeftUnitControl.Properties.NullValuePrompt = null;
            paddingLeftUnitControl.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            paddingLeftUnitControl.Size = new Size(70, 30);
            paddingLeftUnitControl.TabIndex = 2;
            paddingLeftUnitControl.EditValueChanged += comboBox_EditValueChanged;
            // 
            // paddingLeftSpinEdit
            // 
            paddingLeftSpinEdit.EditValue = 10m;
            paddingLeftSpinEdit.Location = new Point(16, 41);
            paddingLeftSpinEdit.Name = "paddingLeftSpinEdit";
            paddingLeftSpinEdit.Properties.AllowNullInput = DefaultBoolean.True;
            paddingLeftSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            paddingLeftSpinEdit.Properties.Appearance.Options.UseFont = true;
            paddingLeftSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            paddingLeftSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            paddingLeftSpinEdit.Properties.AutoHeight = false;
            paddingLeftSpinEdit.Properties.Buttons.AddRange(new[] { new EditorButton() });
            paddingLeftSpinEdit.Properties.Mask.EditMask = "f2";
            paddingLeftSpinEdit.Properties.MaxValue = 1000m;
            paddingLeftSpinEdit.Properties.MinValue = -1000m;
            paddingLeftSpinEdit.Size = new Size(76, 30);
            paddingLeftSpinEdit.TabIndex = 1;
            paddingLeftSpinEdit.EditValueChanged += spinEdit_EditValueChanged;
            // 
            // leftDeleteHoverButtonControl
            // 
            leftDeleteHoverButtonControl.BackColor = Color.Transparent;
            leftDeleteHoverButtonControl.Cursor = Cursors.Hand;
            leftDeleteHoverButtonControl.Location = new Point(167, 48);
            leftDeleteHoverButtonControl.Name = "leftDeleteHoverButtonControl";
            leftDeleteHoverButtonControl.Size = new Size(16, 16);
            leftDeleteHoverButtonControl.TabIndex = 3;
            leftDeleteHoverButtonControl.TabStop = false;
            leftDeleteHoverButtonControl.DeleteClick += leftDeleteHoverButtonControl_DeleteClick;
            // 
            // rightDeleteHoverButtonControl
            // 
            rightDeleteHoverButtonControl.BackColor = Color.Transparent;
            rightDeleteHoverButtonControl.Cursor = Cursors.Hand;
            rightDeleteHoverButtonControl.Location = new Point(391, 48);
            rightDeleteHoverButtonControl.Name = "rightDeleteHoverButtonControl";
            rightDeleteHoverButtonControl.Size = new Size(16, 16);
            rightDeleteHoverButtonControl.TabIndex = 7;
            rightDeleteHoverButtonControl.TabStop = false;
            rightDeleteHoverButtonControl.DeleteClick += rightDeleteHoverButtonControl_DeleteClick;
            // 
            // labelControl18
            // 
            labelControl18.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl18.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            labelControl18.Appearance.Options.UseFont = true;
            labelControl18.Appearance.Options.UseForeColor = true;
            labelControl18.IsGrayed = false;
            labelControl18.Location = new Point(16, 19);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new Size(34, 19);
            labelControl18.TabIndex = 0;
            labelControl18.Text = "Links:";
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl1.Appearance.Options.UseFont = true;
            myLabelControl1.Appearance.Options.UseForeColor = true;
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new Point(241, 19);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(43, 19);
            myLabelControl1.TabIndex = 4;
            myLabelControl1.Text = "Rechts:";
            // 
            // Padding2LrUserControlContentControl
            // 
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(myLabelControl1);
            Controls.Add(labelControl18);
            Controls.Add(rightDeleteHoverButtonControl);
            Controls.Add(leftDeleteHoverButtonControl);
            Controls.Add(paddingRightUnitControl);
            Controls.Add(paddingLeftSpinEdit);
            Controls.Add(paddingRightSpinEdit);
            Controls.Add(paddingLeftUnitControl);
            Controls.Add(allSameCheckEdit);
            Controls.Add(CmdOK);
            MaximumSize = new Size(424, 142);
            MinimumSize = new Size(424, 142);
            Name = "Padding2LrUserControlContentControl";
            Padding = new Padding(16);
            Size = new Size(424, 142);
            ((ISupportInitialize)allSameCheckEdit.Properties).EndInit();
            ((ISupportInitialize)paddingRightUnitControl.Properties).EndInit();
            ((ISupportInitialize)paddingRightSpinEdit.Properties).EndInit();
            ((ISupportInitialize)paddingRightSpinEdit).EndInit();
            ((ISupportInitialize)paddingLeftUnitControl.Properties).EndInit();
            ((ISupportInitialize)paddingLeftSpinEdit.Properties).EndInit();
            ((ISupportInitialize)paddingLeftSpinEdit).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
