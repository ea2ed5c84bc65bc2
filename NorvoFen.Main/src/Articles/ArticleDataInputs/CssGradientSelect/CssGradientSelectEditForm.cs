/*
 * A modal dialog that edits a CSS gradient background stored under one field of a string-keyed
 * value dictionary. SetInformation must run before the form loads: it keeps the caller's
 * dictionary and gives the form a clone to work on, and only the OK handler writes back to the
 * caller's copy. On load, the gradient model is read from the clone and spread across the
 * controls: background color, repeat flags, width and height with units, stop marks and angle. On
 * OK, fillToModel gathers the controls into a model in the clone, and that model is then copied
 * into the caller's dictionary. The angle dial and the angle spin edit mirror each other, guarded
 * by two flags against feedback loops and against echoes while the controls are being filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ColorSelection;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient.Parsing;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Specialized.Gradient.GradientSelection.Configuration;

namespace NorvoFen.Main.Articles.ArticleDataInputs.CssGradientSelect
{
  public class CssGradientSelectEditForm : DevExpressXtraFormBase
  {
    IContainer components;
    FormBottomPanel formBottomPanel1;
    SolsaRel.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
    SolsaRel.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
    SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
    SolsaRel.Skinning.CustomSpinEdit.MySpinEdit sizeYSpinEdit;
    SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit repeatXCheckEdit;
    SolsaRel.Skinning.CustomSpinEdit.MySpinEdit sizeXSpinEdit;
    SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeYUnitComboBox;
    SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit repeatYCheckEdit;
    SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sizeXUnitComboBox;
    SolsaRel.Skinning.CustomSpinEdit.MySpinEdit angleSpinEdit;
    MyLabelControl myLabelControl3;
    SolsaRel.Specialized.Gradient.GradientSelection.Frontend.GradientSelectionControl gradientControl;
    SolsaRel.Specialized.AngleSelection.AngleSelector angleSelectControl;
    MyLabelControl myLabelControl1;
    SolsaRel.Skinning.CustomSpinEdit.MySpinEdit placeholderBackColorActive;
    MyLabelControl myLabelControl6;
    NorvoFen.Main.ColorSelection.ColorSelectWithFormUserControl _backColorActiveEditor;

    /// <summary>
    /// Working copy cloned in SetInformation; every edit lands here until OK is clicked.
    /// </summary>
    StringObjectDictionary _values;
    /// <summary>
    /// The caller's dictionary, written only in CmdOK_Click.
    /// </summary>
    StringObjectDictionary _originalValues;
    string _fieldName;
    IArticleStyleLike _article;
    /// <summary>
    /// Set while one angle control pushes its value into the other, so the change event raised on
    /// the other side does not bounce back.
    /// </summary>
    bool _ignoreAngleChange;
    /// <summary>
    /// True while FillItemToControls sets control values, so the angle handlers do not sync during
    /// loading.
    /// </summary>
    bool _duringFill;

    public CssGradientSelectEditForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The order matters: InitiallyFillLists creates the color editor that FillItemToControls
    /// writes to, and PerformUpdateUI then sets the OK button state from the loaded stop marks.
    /// </summary>
    void CssGradientSelectEditForm_Load(object sender, EventArgs e)
    {
      if (DesignMode == false)
      {
        CenterToParent();
        InitiallyFillLists();
        FillItemToControls();
        PerformUpdateUI(null);
      }
    }

    protected override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      // Swaps the placeholder spin edit for a color editor, which is returned through the field;
      // its changes trigger a UI refresh.
      ColorSelectHelper.CreateColorEditor(placeholderBackColorActive, out _backColorActiveEditor);
      _backColorActiveEditor.ValueChanged += backColorActiveEditor_ValueChanged;
    }

    protected override void FillItemToControls()
    {
      base.FillItemToControls();

      _duringFill = true;

      // === Core render data

      CssGradientModel model = CssGradientController.GetModel(_values, _fieldName);

      _backColorActiveEditor.ControlValue = model.Color;
      // "repeat" checks both boxes and "repeat-x" checks only X; "no-repeat" contains neither
      // suffix, so both stay unchecked.
      repeatXCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-x")
        || model.Repeat.EqualsNoCase("repeat");
      repeatYCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-y")
        || model.Repeat.EqualsNoCase("repeat");

      // If the size string yields fewer than two parts, "%" is added until both width and height
      // exist; for example, "100px" becomes ["100px", "%"].
      List<string> wh = CssBackgroundImageHelper.Split(model.Size, ' ').ToList();
      while (wh.Count < 2)
      {
        wh.Add("%");
      }

      putSize(wh[0], sizeXSpinEdit, sizeXUnitComboBox);
      putSize(wh[1], sizeYSpinEdit, sizeYUnitComboBox);

      // === gradient data

      ParsedCssGradientModel g = ParsedCssGradientStopMarkController.ParseStopMarks(model.Gradient);
      gradientControl.AddStopMarks(
        g.StopMarks
        .Select(s => new GradientStopMark()
        {
          Color = s.Color,
          PercentagePosition = s.PercentagePosition
        }).ToArray());

      // === gradient angle

      angleSelectControl.Angle = (int)g.Angle;
      // The dial takes the angle truncated to int, and the spin edit takes it as a decimal;
      // _duringFill keeps their change handlers from syncing here.
      angleSpinEdit.Value = (decimal)g.Angle;

      _duringFill = false;
    }

    /// <summary>
    /// Tries each unit listed in the combo box in order ("%", then "px"), and the first suffix that
    /// matches splits the number from the unit: "12.5px" gives 12.5 and "px". If no unit matches,
    /// the whole string is parsed as a number and the unit is cleared. Parsing uses the invariant
    /// culture, so "." is the decimal point whatever the UI culture is.
    /// </summary>
    static void putSize(string size, DevExpress.XtraEditors.SpinEdit valueControl, SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit unitControl)
    {
      const NumberStyles styles =
        NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
        NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
        NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands |
        NumberStyles.AllowExponent;

      foreach (string unit in unitControl.Properties.Items)
      {
        if (size.EndsWith(unit))
        {
          valueControl.Value = ConvertHelper.ToDecimal(size.Substring(0, size.Length - unit.Length), CultureInfo.InvariantCulture, styles);
          unitControl.Text = unit;
          return;
        }
      }

      valueControl.Value = ConvertHelper.ToDecimal(size, CultureInfo.InvariantCulture, styles);
      unitControl.Text = null;
    }

    /// <summary>
    /// Writes the controls into the working copy first, then reads the model back and puts it into
    /// the caller's dictionary. The button's DialogResult closes the form afterwards.
    /// </summary>
    void CmdOK_Click(object sender, EventArgs e)
    {
      fillToModel();

      // === fill string output data

      var model = CssGradientController.GetModel(_values, _fieldName);
      CssGradientController.PutModel(_originalValues, _fieldName, model);
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (DesignMode || MainHost.Instance.IsExiting || UuiController.ShouldProcess(information) == false)
      {
        return;
      }

      base.DoUpdateUI(information);

      // A gradient needs at least two stop marks, so OK stays disabled below that.
      CmdOK.Enabled = gradientControl.ElementCount >= 2;
    }

    public void SetInformation(StringObjectDictionary values, string fieldName,
      IArticleStyleLike article)
    {
      // Edits go to the clone; the original is kept only so OK can write into it.
      _values = (StringObjectDictionary)values.Clone();
      _originalValues = values;
      _fieldName = fieldName;
      _article = article;
    }

    void backColorActiveEditor_ValueChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    /// <summary>
    /// Copies the dial's angle into the spin edit, unless this change is itself an echo or the form
    /// is being filled.
    /// </summary>
    void angleSelectControl_AngleChanged()
    {
      if (_ignoreAngleChange == false)
      {
        if (_duringFill == false)
        {
          _ignoreAngleChange = true;

          angleSpinEdit.Value = angleSelectControl.Angle;

          _ignoreAngleChange = false;
        }
      }
    }

    /// <summary>
    /// The reverse direction, truncating the spin edit's decimal value to the dial's int.
    /// </summary>
    void angleSpinEdit_EditValueChanged(object sender, EventArgs e)
    {
      if (_ignoreAngleChange == false)
      {
        if (_duringFill == false)
        {
          _ignoreAngleChange = true;

          angleSelectControl.Angle = (int)angleSpinEdit.Value;

          _ignoreAngleChange = false;
        }
      }
    }

    /// <summary>
    /// Starts from the model already in the working copy and overwrites only Repeat, Color, Size
    /// and Gradient. Size joins both axes with a space, so 50 with "%" and 20 with "px" give "50%
    /// 20px". The angle is taken from the dial, which the handlers keep in step with the spin edit.
    /// </summary>
    void fillToModel()
    {
      CssGradientModel model = CssGradientController.GetModel(_values, _fieldName);

      model.Repeat = buildRepeat();
      model.Color = ConvertHelper.ToString(_backColorActiveEditor.ControlValue);
      model.Size = $"{getSize(sizeXSpinEdit, sizeXUnitComboBox)} {getSize(sizeYSpinEdit, sizeYUnitComboBox)}";

      // === build new gradient

      ParsedCssGradientModel g = new ParsedCssGradientModel
      {
        Angle = angleSelectControl.Angle,
        StopMarks = gradientControl
          .GetStopMarks()
          .Select(s => new ParsedCssGradientStopMarkModel
          {
            Color = s.Color,
            PercentagePosition = s.PercentagePosition
          }).ToArray()
      };

      model.Gradient = ParsedCssGradientStopMarkController.BuildStopMarks(g, null, 0);
      CssGradientController.PutModel(_values, _fieldName, model);
    }

    static string getSize(DevExpress.XtraEditors.SpinEdit valueControl, Control unitControl)
    {
      // Uses the invariant culture so the decimal point is "."; if the combo text is null, only
      // the number is written.
      return string.Format(CultureInfo.InvariantCulture, "{0}{1}", valueControl.Value, unitControl.Text);
    }

    /// <summary>
    /// The inverse of the mapping in FillItemToControls: exactly one keyword comes out, and
    /// "no-repeat" is used when neither box is checked.
    /// </summary>
    string buildRepeat()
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

      if (result.Length <= 0)
      {
        result.Append("no-repeat");
      }

      return result.ToString().Trim();
    }

    void gradientControl_NeedUpdateUI(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    void gradientControl_DoEditStopMark(object sender, SolsaRel.Specialized.Gradient.GradientSelection.Frontend.DoEditStopMarkEventArgs e)
    {
      // Marks the edit as handled here; the color is changed in place on the stop mark only if the
      // dialog returns a value, and a null result leaves it unchanged.
      e.Handled = true;

      // === retrieve information

      var currentStopMark = e.StopMark;

      // === show color selection

      var result = ColorSelectHelper.DoSelectColorWithDialog(this, currentStopMark.Color, null);
      if (result != null)
      {
        e.StopMark.Color = result.Value;
        PerformUpdateUI(null);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The OK and Cancel buttons carry dialog results and are also wired as the form's accept and
    /// cancel buttons. The spin edit named placeholderBackColorActive only marks the spot that
    /// InitiallyFillLists fills with the color editor.
    /// </summary>
    private void InitializeComponent()
    {
            SolsaRel.Specialized.AngleSelection.AngleSelectorDimensions angleSelectorDimensions7 = new SolsaRel.Specialized.AngleSelection.AngleSelectorDimensions();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.CmdCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.placeholderBackColorActive = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.myLabelControl6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.gradientControl = new SolsaRel.Specialized.Gradient.GradientSelection.Frontend.GradientSelectionControl();
            this.angleSelectControl = new SolsaRel.Specialized.AngleSelection.AngleSelector();
            this.sizeYSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.repeatXCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.sizeXSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.sizeYUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.repeatYCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.sizeXUnitComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.angleSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatXCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatYCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleSpinEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 282);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(476, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // CmdCancel
            // 
            this.CmdCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.Location = new System.Drawing.Point(369, 8);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(93, 28);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "Abbrechen";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            this.CmdOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(271, 8);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 28);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.placeholderBackColorActive);
            this.panel1.Controls.Add(this.myLabelControl6);
            this.panel1.Controls.Add(this.gradientControl);
            this.panel1.Controls.Add(this.angleSelectControl);
            this.panel1.Controls.Add(this.sizeYSpinEdit);
            this.panel1.Controls.Add(this.repeatXCheckEdit);
            this.panel1.Controls.Add(this.sizeXSpinEdit);
            this.panel1.Controls.Add(this.sizeYUnitComboBox);
            this.panel1.Controls.Add(this.repeatYCheckEdit);
            this.panel1.Controls.Add(this.sizeXUnitComboBox);
            this.panel1.Controls.Add(this.angleSpinEdit);
            this.panel1.Controls.Add(this.myLabelControl1);
            this.panel1.Controls.Add(this.myLabelControl3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(16);
            this.panel1.Size = new System.Drawing.Size(476, 282);
            this.panel1.TabIndex = 0;
            // 
            // placeholderBackColorActive
            // 
            this.placeholderBackColorActive.EditValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.placeholderBackColorActive.Location = new System.Drawing.Point(257, 230);
            this.placeholderBackColorActive.Name = "placeholderBackColorActive";
            this.placeholderBackColorActive.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.placeholderBackColorActive.Properties.Appearance.Options.UseFont = true;
            this.placeholderBackColorActive.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.placeholderBackColorActive.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.placeholderBackColorActive.Properties.AutoHeight = false;
            this.placeholderBackColorActive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.placeholderBackColorActive.Properties.IsFloatValue = false;
            this.placeholderBackColorActive.Properties.Mask.EditMask = "N00";
            this.placeholderBackColorActive.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.placeholderBackColorActive.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.placeholderBackColorActive.Size = new System.Drawing.Size(93, 30);
            this.placeholderBackColorActive.TabIndex = 12;
            this.placeholderBackColorActive.ToolTip = "Width";
            // 
            // myLabelControl6
            // 
            this.myLabelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl6.IsGrayed = false;
            this.myLabelControl6.Location = new System.Drawing.Point(211, 235);
            this.myLabelControl6.Name = "myLabelControl6";
            this.myLabelControl6.Size = new System.Drawing.Size(37, 19);
            this.myLabelControl6.TabIndex = 11;
            this.myLabelControl6.Text = "Farbe:";
            // 
            // gradientControl
            // 
            this.gradientControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gradientControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.gradientControl.Location = new System.Drawing.Point(16, 16);
            this.gradientControl.Name = "gradientControl";
            this.gradientControl.Size = new System.Drawing.Size(444, 56);
            this.gradientControl.TabIndex = 0;
            this.gradientControl.NeedUpdateUI += new System.EventHandler(this.gradientControl_NeedUpdateUI);
            this.gradientControl.DoEditStopMark += new System.EventHandler<SolsaRel.Specialized.Gradient.GradientSelection.Frontend.DoEditStopMarkEventArgs>(this.gradientControl_DoEditStopMark);
            // 
            // angleSelectControl
            // 
            this.angleSelectControl.Angle = 0;
            this.angleSelectControl.BackColor = System.Drawing.Color.Transparent;
            angleSelectorDimensions7.AngleLineColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            angleSelectorDimensions7.AngleLineColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            angleSelectorDimensions7.AngleLineColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            angleSelectorDimensions7.AngleLineSize = 1.5F;
            angleSelectorDimensions7.CenterColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            angleSelectorDimensions7.CenterColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            angleSelectorDimensions7.CenterColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            angleSelectorDimensions7.CircleColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            angleSelectorDimensions7.CircleColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            angleSelectorDimensions7.CircleColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            angleSelectorDimensions7.CircleSize = 1F;
            angleSelectorDimensions7.InnerColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(230)))));
            angleSelectorDimensions7.InnerColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            angleSelectorDimensions7.InnerColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(215)))));
            angleSelectorDimensions7.InnerSize = 4;
            this.angleSelectControl.Dimensions = angleSelectorDimensions7;
            this.angleSelectControl.Location = new System.Drawing.Point(16, 90);
            this.angleSelectControl.Name = "angleSelectControl";
            this.angleSelectControl.Size = new System.Drawing.Size(64, 64);
            this.angleSelectControl.TabIndex = 1;
            this.angleSelectControl.AngleChanged += new SolsaRel.Specialized.AngleSelection.AngleSelector.AngleChangedDelegate(this.angleSelectControl_AngleChanged);
            // 
            // sizeYSpinEdit
            // 
            this.sizeYSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sizeYSpinEdit.Location = new System.Drawing.Point(257, 127);
            this.sizeYSpinEdit.Name = "sizeYSpinEdit";
            this.sizeYSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeYSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.sizeYSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.sizeYSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeYSpinEdit.Properties.AutoHeight = false;
            this.sizeYSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sizeYSpinEdit.Properties.Mask.EditMask = "f2";
            this.sizeYSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sizeYSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sizeYSpinEdit.Size = new System.Drawing.Size(93, 30);
            this.sizeYSpinEdit.TabIndex = 7;
            // 
            // repeatXCheckEdit
            // 
            this.repeatXCheckEdit.Location = new System.Drawing.Point(211, 171);
            this.repeatXCheckEdit.Name = "repeatXCheckEdit";
            this.repeatXCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.repeatXCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.repeatXCheckEdit.Properties.AutoWidth = true;
            this.repeatXCheckEdit.Properties.Caption = "Horizontal wiederholen";
            this.repeatXCheckEdit.Size = new System.Drawing.Size(164, 19);
            this.repeatXCheckEdit.TabIndex = 9;
            // 
            // sizeXSpinEdit
            // 
            this.sizeXSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sizeXSpinEdit.Location = new System.Drawing.Point(257, 90);
            this.sizeXSpinEdit.Name = "sizeXSpinEdit";
            this.sizeXSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeXSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.sizeXSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.sizeXSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeXSpinEdit.Properties.AutoHeight = false;
            this.sizeXSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sizeXSpinEdit.Properties.Mask.EditMask = "f2";
            this.sizeXSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sizeXSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sizeXSpinEdit.Size = new System.Drawing.Size(93, 30);
            this.sizeXSpinEdit.TabIndex = 4;
            // 
            // sizeYUnitComboBox
            // 
            this.sizeYUnitComboBox.CueText = null;
            this.sizeYUnitComboBox.DisplayMember = null;
            this.sizeYUnitComboBox.Location = new System.Drawing.Point(351, 127);
            this.sizeYUnitComboBox.Name = "sizeYUnitComboBox";
            this.sizeYUnitComboBox.Properties.AllowFocused = false;
            this.sizeYUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeYUnitComboBox.Properties.Appearance.Options.UseFont = true;
            this.sizeYUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.sizeYUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeYUnitComboBox.Properties.AutoHeight = false;
            this.sizeYUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sizeYUnitComboBox.Properties.DropDownRows = 20;
            this.sizeYUnitComboBox.Properties.Items.AddRange(new object[] {
            "%",
            "px"});
            this.sizeYUnitComboBox.Properties.NullValuePrompt = null;
            this.sizeYUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sizeYUnitComboBox.Size = new System.Drawing.Size(60, 30);
            this.sizeYUnitComboBox.TabIndex = 8;
            // 
            // repeatYCheckEdit
            // 
            this.repeatYCheckEdit.Location = new System.Drawing.Point(211, 197);
            this.repeatYCheckEdit.Name = "repeatYCheckEdit";
            this.repeatYCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.repeatYCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.repeatYCheckEdit.Properties.AutoWidth = true;
            this.repeatYCheckEdit.Properties.Caption = "Vertikal wiederholen";
            this.repeatYCheckEdit.Size = new System.Drawing.Size(147, 19);
            this.repeatYCheckEdit.TabIndex = 10;
            // 
            // sizeXUnitComboBox
            // 
            this.sizeXUnitComboBox.CueText = null;
            this.sizeXUnitComboBox.DisplayMember = null;
            this.sizeXUnitComboBox.Location = new System.Drawing.Point(351, 90);
            this.sizeXUnitComboBox.Name = "sizeXUnitComboBox";
            this.sizeXUnitComboBox.Properties.AllowFocused = false;
            this.sizeXUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeXUnitComboBox.Properties.Appearance.Options.UseFont = true;
            this.sizeXUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.sizeXUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeXUnitComboBox.Properties.AutoHeight = false;
            this.sizeXUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sizeXUnitComboBox.Properties.DropDownRows = 20;
            this.sizeXUnitComboBox.Properties.Items.AddRange(new object[] {
            "%",
            "px"});
            this.sizeXUnitComboBox.Properties.NullValuePrompt = null;
            this.sizeXUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sizeXUnitComboBox.Size = new System.Drawing.Size(60, 30);
            this.sizeXUnitComboBox.TabIndex = 5;
            // 
            // angleSpinEdit
            // 
            this.angleSpinEdit.EditValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.angleSpinEdit.Location = new System.Drawing.Point(93, 107);
            this.angleSpinEdit.Name = "angleSpinEdit";
            this.angleSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.angleSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.angleSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.angleSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.angleSpinEdit.Properties.AutoHeight = false;
            this.angleSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.angleSpinEdit.Properties.IsFloatValue = false;
            this.angleSpinEdit.Properties.Mask.EditMask = "n0";
            this.angleSpinEdit.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.angleSpinEdit.Size = new System.Drawing.Size(61, 30);
            this.angleSpinEdit.TabIndex = 2;
            this.angleSpinEdit.EditValueChanged += new System.EventHandler(this.angleSpinEdit_EditValueChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(211, 132);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(36, 19);
            this.myLabelControl1.TabIndex = 6;
            this.myLabelControl1.Text = "Höhe:";
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(211, 95);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(38, 19);
            this.myLabelControl3.TabIndex = 3;
            this.myLabelControl3.Text = "Breite:";
            // 
            // CssGradientSelectEditForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(476, 326);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CssGradientSelectEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Farbverlauf";
            this.Load += new System.EventHandler(this.CssGradientSelectEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatXCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatYCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleSpinEdit)).EndInit();
            this.ResumeLayout(false);

    }
  }
}
