/*
 * Lets the user choose a width for up to five columns from drop-downs and exchanges those widths
 * with a StringObjectDictionary. SetInformation reads "column-count" and the "column-width-N"
 * entries, fills each combo from ColumnWidthsCalculations, shows only as many label/combo pairs as
 * there are columns, falls back to the default width and moves the same-width button beside the
 * last visible combo. GetInformation has ColumnWidthsCalculations correct the selections, then
 * writes "%" units and the widths back. SetInformation must run first, because _columnCount, which
 * GetInformation and the button depend on, is set only there.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomButton.InDialog;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using SolsaRel.Skinning.CustomUserControl;

#endregion

namespace NorvoFen.Main.Articles.ArticleDataInputs.ColumnWidths
{
	[Designer(typeof(MySingleLineInputCustomerDesigner))]
	public class ColumnWidthsUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
	{
		#region Contructor

		public ColumnWidthsUserControl()
		{
			InitializeComponent();
			if (!DesignMode) {
				// The height at construction becomes the fixed height reported by MinimumSize and
				// MaximumSize; in design mode it stays 0.
				this._initialSize = Height;
			}
		}

		#endregion

		#region Control Values

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			// Width may range from 10 to 4096, but height is pinned to _initialSize, and the
			// setter ignores the height it is given.
			get { return new Size(4096, _initialSize); }
			set { base.MaximumSize = new Size(4096, _initialSize); }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get { return new Size(10, _initialSize); }
			set { base.MinimumSize = new Size(10, _initialSize); }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object ControlValue
		{
			get
			{
				// The getter always returns null; the widths themselves travel only through
				// SetInformation and GetInformation.
				return null;
			}

			set
			{
				// Outside design mode, any assignment marks the control modified, whatever the
				// value.
				if (!DesignMode) {
					this._isModified = true;
					this.PerformUpdateUI(null);
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsModified
		{
			get { return this._isModified; }
			set { this._isModified = value; }
		}

		#endregion

		#region Calculations

		public void SetInformation(StringObjectDictionary values)
		{
			// Stays true until the end of this method, while the combos' items and selections are
			// rebuilt.
			this._ignoreSelectionChanged = true;
			// The count drives every step below, e.g. 3 shows columns 1 to 3 and hides 4 and 5; 0
			// or less hides all five, and more than 5 shows all five.
			this._columnCount = ConvertHelper.ToInt32(values["column-count"]);

			this.column1Control.Tag = 1;
			this.column2Control.Tag = 2;
			this.column3Control.Tag = 3;
			this.column4Control.Tag = 4;
			this.column5Control.Tag = 5;

			// The lists are filled before setValue runs, so the stored widths have items to match.
			fillDropDowns(this.column1Control, this._columnCount);
			fillDropDowns(this.column2Control, this._columnCount);
			fillDropDowns(this.column3Control, this._columnCount);
			fillDropDowns(this.column4Control, this._columnCount);
			fillDropDowns(this.column5Control, this._columnCount);

			this.label1.Visible = this.column1Control.Visible = (this._columnCount >= 1);
			this.label2.Visible = this.column2Control.Visible = (this._columnCount >= 2);
			this.label3.Visible = this.column3Control.Visible = (this._columnCount >= 3);
			this.label4.Visible = this.column4Control.Visible = (this._columnCount >= 4);
			this.label5.Visible = this.column5Control.Visible = (this._columnCount >= 5);

			// Loaded widths are applied first; setDefaultValue then fills in only the combos still
			// left without a selection.
			setValue(this.column1Control, values, 1);
			setValue(this.column2Control, values, 2);
			setValue(this.column3Control, values, 3);
			setValue(this.column4Control, values, 4);
			setValue(this.column5Control, values, 5);

			setDefaultValue(this.column1Control, this._columnCount);
			setDefaultValue(this.column2Control, this._columnCount);
			setDefaultValue(this.column3Control, this._columnCount);
			setDefaultValue(this.column4Control, this._columnCount);
			setDefaultValue(this.column5Control, this._columnCount);

			// The button moves to the left edge of the first hidden combo, e.g. a count of 2 puts
			// it at column3Control's x of 143; with 5 columns, 0 columns or more than 5, it keeps
			// its designer position.
			if (this._columnCount == 1)
			{
				this.buttonSameWidth.Left = this.column2Control.Left;
			}

			if (this._columnCount == 2)
			{
				this.buttonSameWidth.Left = this.column3Control.Left;
			}

			if (this._columnCount == 3)
			{
				this.buttonSameWidth.Left = this.column4Control.Left;
			}

			if (this._columnCount == 4)
			{
				this.buttonSameWidth.Left = this.column5Control.Left;
			}

			if (this._columnCount == 5)
			{
				this.buttonSameWidth.Left = this.buttonSameWidth.Left;
			}

			// Loading clears the modified flag, so the values just loaded do not count as user
			// changes.
			this._isModified = false;
			this._ignoreSelectionChanged = false;
		}

		/// <summary>
		/// The selection is restored by position rather than by item, so it is kept only if the
		/// rebuilt list has a matching entry at that index.
		/// </summary>
		private static void fillDropDowns(MyComboBoxEdit control, int columnCount)
		{
			int selectedIndex = control.SelectedIndex;
			control.Properties.Items.Clear();

			IEnumerable<WidthInfo> availableWidths = ColumnWidthsCalculations.GetAvailableColumnWidths(columnCount);
			foreach (WidthInfo availableWidth in availableWidths)
			{
				control.Properties.Items.Add(availableWidth);
			}

			control.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Only an empty selection is replaced, so a width set by setValue survives.
		/// </summary>
		private static void setDefaultValue(ComboBoxEdit control, int columnCount)
		{
			if (control.SelectedItem == null)
			{
				control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(columnCount);
			}
		}

		/// <summary>
		/// Correction runs first, so the values written below are the corrected ones; units are
		/// written for all five columns, hidden or not.
		/// </summary>
		public void GetInformation(StringObjectDictionary values)
		{
			this.correctWidths();

			getUnit(values, 1);
			getUnit(values, 2);
			getUnit(values, 3);
			getUnit(values, 4);
			getUnit(values, 5);

			getValue(this.column1Control, values, 1, this._columnCount);
			getValue(this.column2Control, values, 2, this._columnCount);
			getValue(this.column3Control, values, 3, this._columnCount);
			getValue(this.column4Control, values, 4, this._columnCount);
			getValue(this.column5Control, values, 5, this._columnCount);
		}

		/// <summary>
		/// Hidden combos contribute null, which makeRef keeps as a null Ref; the ?.Value below then
		/// turns that back into null, clearing the hidden combos' selections.
		/// </summary>
		private void correctWidths()
		{
			WidthInfo width1 = this.column1Control.Visible ? (WidthInfo)this.column1Control.SelectedItem : null;
			WidthInfo width2 = this.column2Control.Visible ? (WidthInfo)this.column2Control.SelectedItem : null;
			WidthInfo width3 = this.column3Control.Visible ? (WidthInfo)this.column3Control.SelectedItem : null;
			WidthInfo width4 = this.column4Control.Visible ? (WidthInfo)this.column4Control.SelectedItem : null;
			WidthInfo width5 = this.column5Control.Visible ? (WidthInfo)this.column5Control.SelectedItem : null;

			Ref<WidthInfo> width1Ref = makeRef(width1);
			Ref<WidthInfo> width2Ref = makeRef(width2);
			Ref<WidthInfo> width3Ref = makeRef(width3);
			Ref<WidthInfo> width4Ref = makeRef(width4);
			Ref<WidthInfo> width5Ref = makeRef(width5);

			ColumnWidthsCalculations.CorrectWidths(this._columnCount, width1Ref, width2Ref, width3Ref, width4Ref, width5Ref);

			this.column1Control.SelectedItem = width1Ref ?.Value;
			this.column2Control.SelectedItem = width2Ref ?.Value;
			this.column3Control.SelectedItem = width3Ref ?.Value;
			this.column4Control.SelectedItem = width4Ref ?.Value;
			this.column5Control.SelectedItem = width5Ref ?.Value;
		}

		/// <summary>
		/// Wrapping a width in a Ref lets CorrectWidths replace it in place; a null width stays a
		/// null Ref rather than an empty wrapper.
		/// </summary>
		private static Ref<WidthInfo> makeRef(WidthInfo width)
		{
			if (width != null)
			{
				return new Ref<WidthInfo>(width);
			}
			return null;
		}

		/// <summary>
		/// Reads "column-width-N" with the invariant culture, accepting signs, whitespace,
		/// thousands separators and exponents, e.g. "33.5" gives 33.5, which GetWidthByValue maps
		/// to a combo item.
		/// </summary>
		private static void setValue(BaseEdit control, StringObjectDictionary values, int index)
		{
			string textValue = "column-width-" + index.ToString();
			double value = ConvertHelper.ToDouble(
				values[textValue],
				CultureInfo.InvariantCulture,
				NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
				NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands |
				NumberStyles.AllowExponent);

			control.EditValue = ColumnWidthsCalculations.GetWidthByValue(value);
		}

		/// <summary>
		/// There are three outcomes: columns beyond the count store null; no selection, or a
		/// selection equal to the default width for the count, also stores null; otherwise the
		/// width is written in the invariant culture, e.g. 40 becomes "40".
		/// </summary>
		private static void getValue(ComboBoxEdit control, StringObjectDictionary values, int index, int columnCount)
		{
			if (index > columnCount)
			{
				string textValue = "column-width-" + index.ToString();
				values[textValue] = null;
				return;
			}

			WidthInfo width = (WidthInfo)control.SelectedItem;
			if ((width == null) || (width == ColumnWidthsCalculations.GetDefaultWidth(columnCount)))
			{
				string textValue = "column-width-" + index.ToString();
				values[textValue] = null;
				return;
			}

			double value = width.Value;
			{
				string textValue = "column-width-" + index.ToString();
				values[textValue] = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// The unit is always "%", for every index.
		/// </summary>
		private static void getUnit(StringObjectDictionary values, int index)
		{
			string textValue = "column-width-unit-" + index.ToString();
			values[textValue] = "%";
		}

		private void columnControl_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// All five combos, visible or not, are set to the default width; getValue stores the
		/// default as null, so after this every column is saved as null.
		/// </summary>
		private void buttonSameWidth_Click(object sender, EventArgs e)
		{
			this.column1Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(this._columnCount);
			this.column2Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(this._columnCount);
			this.column3Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(this._columnCount);
			this.column4Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(this._columnCount);
			this.column5Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(this._columnCount);
		}

		#endregion

		#region

		/// <summary>
		/// Components created by the designer are released only on an explicit dispose, before the
		/// base class cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Labels sit on the top row and their combos LabelOffsetInY pixels lower; label and combo
		/// pairs start 71 or 72 pixels apart, and the total height is FixHeightInPixel.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new MyLabelSmallControl();
			this.label2 = new MyLabelSmallControl();
			this.label3 = new MyLabelSmallControl();
			this.label4 = new MyLabelSmallControl();
			this.label5 = new MyLabelSmallControl();
			this.column1Control = new MyComboBoxEdit();
			this.column3Control = new MyComboBoxEdit();
			this.column2Control = new MyComboBoxEdit();
			this.column4Control = new MyComboBoxEdit();
			this.column5Control = new MyComboBoxEdit();
			this.buttonSameWidth = new MyInDialogButton();
			((System.ComponentModel.ISupportInitialize)(this.column1Control.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.column3Control.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.column2Control.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.column4Control.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.column5Control.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.label1.IsGrayed = true;
			this.label1.Location = new System.Drawing.Point(1, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Spalte 1";
			// 
			// label2
			// 
			this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.label2.IsGrayed = true;
			this.label2.Location = new System.Drawing.Point(72, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Spalte 2";
			// 
			// label3
			// 
			this.label3.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.label3.IsGrayed = true;
			this.label3.Location = new System.Drawing.Point(143, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Spalte 3";
			// 
			// label4
			// 
			this.label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.label4.IsGrayed = true;
			this.label4.Location = new System.Drawing.Point(214, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Spalte 4";
			// 
			// label5
			// 
			this.label5.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.label5.IsGrayed = true;
			this.label5.Location = new System.Drawing.Point(285, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Spalte 5";
			// 
			// column1Control
			// 
			this.column1Control.CueText = null;
			this.column1Control.DisplayMember = null;
			this.column1Control.Location = new System.Drawing.Point(0, LabelOffsetInY);
			this.column1Control.Name = "column1Control";
			this.column1Control.Properties.AllowFocused = false;
			this.column1Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column1Control.Properties.Appearance.Options.UseFont = true;
			this.column1Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.column1Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column1Control.Properties.AutoHeight = false;
			this.column1Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column1Control.Properties.DropDownRows = 20;
			this.column1Control.Properties.NullValuePrompt = null;
			this.column1Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.column1Control.Size = new System.Drawing.Size(65, 30);
			this.column1Control.TabIndex = 1;
			this.column1Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// column3Control
			// 
			this.column3Control.CueText = null;
			this.column3Control.DisplayMember = null;
			this.column3Control.Location = new System.Drawing.Point(143, LabelOffsetInY);
			this.column3Control.Name = "column3Control";
			this.column3Control.Properties.AllowFocused = false;
			this.column3Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column3Control.Properties.Appearance.Options.UseFont = true;
			this.column3Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.column3Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column3Control.Properties.AutoHeight = false;
			this.column3Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column3Control.Properties.DropDownRows = 20;
			this.column3Control.Properties.NullValuePrompt = null;
			this.column3Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.column3Control.Size = new System.Drawing.Size(65, 30);
			this.column3Control.TabIndex = 5;
			this.column3Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// column2Control
			// 
			this.column2Control.CueText = null;
			this.column2Control.DisplayMember = null;
			this.column2Control.Location = new System.Drawing.Point(72, LabelOffsetInY);
			this.column2Control.Name = "column2Control";
			this.column2Control.Properties.AllowFocused = false;
			this.column2Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column2Control.Properties.Appearance.Options.UseFont = true;
			this.column2Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.column2Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column2Control.Properties.AutoHeight = false;
			this.column2Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column2Control.Properties.DropDownRows = 20;
			this.column2Control.Properties.NullValuePrompt = null;
			this.column2Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.column2Control.Size = new System.Drawing.Size(65, 30);
			this.column2Control.TabIndex = 3;
			this.column2Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// column4Control
			// 
			this.column4Control.CueText = null;
			this.column4Control.DisplayMember = null;
			this.column4Control.Location = new System.Drawing.Point(214, LabelOffsetInY);
			this.column4Control.Name = "column4Control";
			this.column4Control.Properties.AllowFocused = false;
			this.column4Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column4Control.Properties.Appearance.Options.UseFont = true;
			this.column4Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.column4Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column4Control.Properties.AutoHeight = false;
			this.column4Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column4Control.Properties.DropDownRows = 20;
			this.column4Control.Properties.NullValuePrompt = null;
			this.column4Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.column4Control.Size = new System.Drawing.Size(65, 30);
			this.column4Control.TabIndex = 7;
			this.column4Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// column5Control
			// 
			this.column5Control.CueText = null;
			this.column5Control.DisplayMember = null;
			this.column5Control.Location = new System.Drawing.Point(285, LabelOffsetInY);
			this.column5Control.Name = "column5Control";
			this.column5Control.Properties.AllowFocused = false;
			this.column5Control.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.column5Control.Properties.Appearance.Options.UseFont = true;
			this.column5Control.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.column5Control.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.column5Control.Properties.AutoHeight = false;
			this.column5Control.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.column5Control.Properties.DropDownRows = 20;
			this.column5Control.Properties.NullValuePrompt = null;
			this.column5Control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.column5Control.Size = new System.Drawing.Size(65, 30);
			this.column5Control.TabIndex = 9;
			this.column5Control.SelectedIndexChanged += new System.EventHandler(this.columnControl_SelectedIndexChanged);
			// 
			// buttonSameWidth
			// 
			this.buttonSameWidth.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonSameWidth.Appearance.Options.UseFont = true;
			this.buttonSameWidth.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonSameWidth.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonSameWidth.Location = new System.Drawing.Point(359, 17);
			this.buttonSameWidth.Name = "buttonSameWidth";
			this.buttonSameWidth.Size = new System.Drawing.Size(116, 28);
			this.buttonSameWidth.TabIndex = 13;
			this.buttonSameWidth.Text = "Gleiche Breite";
			this.buttonSameWidth.WantDrawFocusRectangle = false;
			this.buttonSameWidth.Click += new System.EventHandler(this.buttonSameWidth_Click);
			// 
			// ColumnWidthsUserControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonSameWidth);
			this.Controls.Add(this.column5Control);
			this.Controls.Add(this.column4Control);
			this.Controls.Add(this.column2Control);
			this.Controls.Add(this.column3Control);
			this.Controls.Add(this.column1Control);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "ColumnWidthsUserControl";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(493, FixHeightInPixel);
			((System.ComponentModel.ISupportInitialize)(this.column1Control.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.column3Control.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.column2Control.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.column4Control.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.column5Control.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Support Members

		/// <summary>
		/// Holds the fixed height taken in the constructor and used as the only allowed height.
		/// </summary>
		private readonly int _initialSize;
		private bool _isModified;
		/// <summary>
		/// Set only while SetInformation runs.
		/// </summary>
		private bool _ignoreSelectionChanged;
		/// <summary>
		/// Set only by SetInformation, and read when widths are corrected, saved or reset.
		/// </summary>
		private int _columnCount;
		/// <summary>
		/// This is the designer height of the control, which the constructor captures into
		/// _initialSize.
		/// </summary>
		public const int FixHeightInPixel = 46;
		/// <summary>
		/// Gap between the label row and the combo row.
		/// </summary>
		public const int LabelOffsetInY = 16;

		// ReSharper disable InconsistentNaming
		private IContainer components;
		private MyLabelSmallControl label5;
		private MyLabelSmallControl label4;
		private MyLabelSmallControl label3;
		private MyLabelSmallControl label2;
		private MyLabelSmallControl label1;
		private MyComboBoxEdit column5Control;
		private MyComboBoxEdit column4Control;
		private MyComboBoxEdit column2Control;
		private MyComboBoxEdit column3Control;
		private MyComboBoxEdit column1Control;
		protected MyInDialogButton buttonSameWidth;
		// ReSharper restore InconsistentNaming

		protected override Padding DefaultMargin
		{
			// The margin is shared with MyTextEdit, so this control lines up with the text inputs.
			get { return MyTextEdit.DefMargin; }
		}

		#endregion
	}
}
