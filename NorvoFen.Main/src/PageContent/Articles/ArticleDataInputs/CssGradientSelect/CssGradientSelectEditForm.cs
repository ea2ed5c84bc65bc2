/*
 * A modal dialog that edits a CSS gradient background stored under one field name in a
 * string-object dictionary. SetInformation must run before the form loads: it keeps the caller's
 * dictionary and gives the dialog a clone to work on. On load, the model is read from the clone
 * and spread over the color editor, the repeat check boxes, the size editors, the stop-mark strip
 * and the angle controls. The OK handler gathers the controls back into the clone through
 * fillToModel and then copies the model into the caller's dictionary. UI updates enable OK only
 * while the gradient has at least two stop marks.
 */
using System;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using System.Linq;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Frontend;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ColorSelection;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient.Parsing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssGradientSelect
{
    public partial class CssGradientSelectEditForm : DevExpressXtraFormBase
    {
        private ColorSelectWithFormUserControl _backColorActiveEditor;
        /// <summary>
        /// Working copy that the dialog edits, cloned from the caller's dictionary in
        /// SetInformation.
        /// </summary>
        private StringObjectDictionary _values;
        /// <summary>
        /// Caller's dictionary, which only the OK handler writes to.
        /// </summary>
        private StringObjectDictionary _originalValues;
        private string _fieldName;
        /// <summary>
        /// Set while one angle control pushes its value into the other, so the change event this
        /// raises on the other control returns early instead of echoing back.
        /// </summary>
        private bool _ignoreAngleChange;

        /// <summary>
        /// True while FillItemToControls loads the model, so the angle change events caused by that
        /// loading are ignored.
        /// </summary>
        private bool _duringFill;

        public CssGradientSelectEditForm()
        {
            this.InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                CssComboBoxUnitHelper.FillCssUnits(sizeXUnitComboBox, showPixels: true, showEm: false);
                CssComboBoxUnitHelper.FillCssUnits(sizeYUnitComboBox, showPixels: true, showEm: false);

                // Each spin edit is bound to the unit combo next to it, so the value and its unit
                // are handled as a pair.
                CssComboBoxUnitHelper.BindEnsureUnitHandler(sizeXSpinEdit, sizeXUnitComboBox);
                CssComboBoxUnitHelper.BindEnsureUnitHandler(sizeYSpinEdit, sizeYUnitComboBox);
            }
        }

        private void CssGradientSelectEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                CheckDoPositionAtRecommendedPositionOrCenterToParent();

                // Lists are filled before the controls because FillItemToControls writes to
                // _backColorActiveEditor, which InitiallyFillLists creates; the UI update comes
                // last so the OK button reflects the loaded stop marks.
                this.InitiallyFillLists();
                this.FillItemToControls();

                this.PerformUpdateUI();
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The color editor is built over the placeholder spin edit and returned through the
            // out parameter.
            ColorSelectHelper.CreateColorEditor(placeholderBackColorActive, out _backColorActiveEditor);
            _backColorActiveEditor.ValueChanged += this.backColorActiveEditor_ValueChanged;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            _duringFill = true;

            var model = CssGradientController.GetModel(_values, _fieldName);

            this._backColorActiveEditor.ControlValue = model.Color;

            // "repeat" checks both boxes, while "repeat-x" or "repeat-y" checks one; "no-repeat"
            // contains neither token and leaves both unchecked.
            repeatXCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-x") || model.Repeat.EqualsNoCase("repeat");
            repeatYCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-y") || model.Repeat.EqualsNoCase("repeat");

            // The size is split on spaces and padded with "%" to two parts, so a single value such
            // as "50%" gives "50%" for the width and a bare "%" for the height.
            var parts = CssBackgroundImageHelper.Split(model.Size, ' ').ToList();
            while (parts.Count < 2) parts.Add("%");

            putSize(parts[0], sizeXSpinEdit, sizeXUnitComboBox);
            putSize(parts[1], sizeYSpinEdit, sizeYUnitComboBox);

            var parsed = ParsedCssGradientStopMarkController.ParseStopMarks(model.Gradient);

            this.gradientControl.AddStopMarks(parsed.StopMarks.Select(s => new GradientStopMark
            {
                Color = s.Color,
                PercentagePosition = s.PercentagePosition,
            }).ToArray());

            // The dial takes a truncated int and the spin edit takes the decimal; _duringFill
            // keeps these two writes from syncing each other.
            this.angleSelectControl.Angle = (int) parsed.Angle;

            this.angleSpinEdit.Value = (decimal) parsed.Angle;

            _duringFill = false;
        }

        private static void putSize(string value, MySpinEdit valueControl, MyComboBoxEdit unitControl)
        {
            CssComboBoxUnitHelper.SetValue(valueControl, unitControl, value);
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            this.fillToModel();

            // The model is read back from the working copy that fillToModel has just updated, then
            // stored in the caller's dictionary.
            var model = CssGradientController.GetModel(_values, _fieldName);
            CssGradientController.PutModel(_originalValues, _fieldName, model);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;
            if (AppHost.MainHost.Instance.IsExiting)
                return;
            if (!this.UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // A gradient needs at least two stop marks, so OK stays disabled with zero or one.
            this.CmdOK.Enabled = this.gradientControl.ElementCount >= 2;
        }

        public void SetInformation(StringObjectDictionary values, string fieldName)
        {
            // Edits go to the clone, so the caller's dictionary stays unchanged unless OK is
            // clicked.
            _values = (StringObjectDictionary)values.Clone();
            _originalValues = values;
            _fieldName = fieldName;
        }

        private void backColorActiveEditor_ValueChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void angleSelectControl_AngleChanged()
        {
            if (_ignoreAngleChange)
                return;

            if (_duringFill)
                return;

            _ignoreAngleChange = true;
            this.angleSpinEdit.Value = this.angleSelectControl.Angle;
            _ignoreAngleChange = false;
        }

        private void angleSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_ignoreAngleChange)
                return;
            if (_duringFill)
                return;

            _ignoreAngleChange = true;
            // The cast drops any fraction before it reaches the int-based dial.
            this.angleSelectControl.Angle = (int) this.angleSpinEdit.Value;
            _ignoreAngleChange = false;
        }

        private void fillToModel()
        {
            var model = CssGradientController.GetModel(_values, _fieldName);
            model.Repeat = this.buildRepeat();
            model.Color = ConvertHelper.ToString(_backColorActiveEditor.ControlValue);

            // Width and height are joined with one space, which is the form that
            // FillItemToControls splits again.
            model.Size = getSize(sizeXSpinEdit, sizeXUnitComboBox) + " " + getSize(sizeYSpinEdit, sizeYUnitComboBox);

            // The angle comes from the dial; the sync handlers keep the spin edit equal to it.
            var parsed = new ParsedCssGradientModel
            {
                Angle = this.angleSelectControl.Angle,

                StopMarks = this.gradientControl.GetStopMarks().Select(s => new ParsedCssGradientStopMarkModel
                {
                    Color = s.Color,
                    PercentagePosition = s.PercentagePosition,
                }).ToArray(),
            };

            model.Gradient = ParsedCssGradientStopMarkController.BuildStopMarks(parsed);

            CssGradientController.PutModel(_values, _fieldName, model);
        }

        private static string getSize(MySpinEdit valueControl, MyComboBoxEdit unitControl)
        {
            return CssComboBoxUnitHelper.GetValue(valueControl, unitControl);
        }

        /// <summary>
        /// Both boxes give "repeat", X only gives "repeat-x", Y only gives "repeat-y", and neither
        /// gives "no-repeat", mirroring how FillItemToControls reads the value.
        /// </summary>
        private string buildRepeat()
        {
            var sb = new System.Text.StringBuilder();

            var repeatX = this.repeatXCheckEdit.Checked;
            if (repeatX)
            {
                var repeatY = this.repeatYCheckEdit.Checked;
                if (repeatY)
                {
                    sb.Append("repeat");
                }
                else
                {
                    sb.Append("repeat-x");
                }
            }
            else
            {
                var repeatY = this.repeatYCheckEdit.Checked;
                if (repeatY)
                    sb.Append("repeat-y");
            }

            if (sb.Length <= 0)
                sb.Append("no-repeat");

            return sb.ToString().Trim();
        }

        private void gradientControl_NeedUpdateUI(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void gradientControl_DoEditStopMark(object sender, DoEditStopMarkEventArgs e)
        {
            // Handled is set before the dialog opens, so the event counts as handled even when the
            // user cancels or picks no color.
            e.Handled = true;

            var init = e.StopMark;
            var result = ColorSelectHelper.DoSelectColorWithDialog(this, init.Color, null, null, true);
            if (!result.ClosedWithOK)
                return;
            if (!result.SelectedColor.HasValue)
                return;

            // The color is written into the stop mark passed in the event args, and the UI refresh
            // then redraws the strip.
            e.StopMark.Color = result.SelectedColor.Value;

            this.PerformUpdateUI();
        }
    }
}
