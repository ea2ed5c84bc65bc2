/*
 * Shows up to five drop-downs that each hold a percentage width for one column, plus a button that
 * resets every column to one shared width. SetInformation reads the column count and stored widths
 * from a dictionary, fills and shows the drop-downs, and moves the button beside the last visible
 * one. GetInformation first passes the selections through ColumnWidthsCalculations.CorrectWidths,
 * then writes them back under the same keys. The _ignoreSelectionChanged flag keeps the selection
 * changes made while loading from raising the value-changed events that user edits raise.
 */
using DevExpress.XtraEditors;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.Common;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeGui.MiscControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ColumnWidths
{

	[Designer(typeof(MySingleLineInputCustomerDesigner))]
	public partial class ColumnWidthsUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
	{
		#region Construct
		private readonly int _initialSize;
		/// <summary>
		/// Designer height of the control: LabelOffsetInY (16) plus the 30-pixel combo height.
		/// </summary>
		public const int FixHeightInPixel = 46;
		/// <summary>
		/// Vertical position of every combo and of the button, placing them just under the
		/// 13-pixel-high labels at y 0.
		/// </summary>
		public const int LabelOffsetInY = 16;
		private readonly int _buttonSameWidthDesignerLeft;

		public ColumnWidthsUserControl()
		{
			InitializeComponent();
			// Captured after InitializeComponent so it holds the designer position (359);
			// SetInformation falls back to it for five columns or any unexpected count.
			_buttonSameWidthDesignerLeft = buttonSameWidth.Left;

			if (!DesignModeHelper.IsDesignMode)
			{
				// Stays 0 in design mode, so the size limits below then clamp the height to 0.
				_initialSize = Height;
			}
		}

		protected override Padding DefaultMargin
		{
			get
			{
				// Uses the same margin MyTextEdit exposes as DefMargin.
				return MyTextEdit.DefMargin;
			}
		}
		#endregion

		#region Override Methods
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			// Passes straight through; the override only hides the property from the designer and
			// property grid.
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			get
			{
				// Width may range up to 4096, but the height is pinned to the height captured at
				// construction.
				return new Size(4096, _initialSize);
			}
			set
			{
				base.MaximumSize = new Size(4096, _initialSize);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get
			{
				// Paired with MaximumSize so the height cannot be changed while the width stays
				// free.
				return new Size(10, _initialSize);
			}
			set
			{
				base.MinimumSize = new Size(10, _initialSize);
			}
		}

		#endregion

		#region IGetSetValue Members

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object ControlValue
		{
			get
			{
				if (DesignModeHelper.IsDesignMode)
				{
					return null;
				}

				return null;
			}
			set
			{
				if (DesignModeHelper.IsDesignMode)
					return;

				// Any assignment marks the control modified and requests a UI refresh; the value
				// itself is not stored here.
				_isModified = true;
				PerformUpdateUI(null);
			}
		}

		public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
		public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

		private void notifyEditControlLiveValueChanged()
		{
			// The delegate is copied to a local before the null check so an unsubscribe between
			// check and call cannot leave it null.
			var handler = EditControlLiveValueChanged;
			if (handler == null)
				return;

			handler(this, new EditControlValueChangedEventArgs());
		}

		private void notifyEditControlValueChanged()
		{
			var handler = EditControlValueChanged;
			if (handler == null)
				return;

			handler(this, new EditControlValueChangedEventArgs());
		}
		#endregion

		#region IModifyAware Members

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsModified
		{
			get
			{
				return _isModified;
			}
			set
			{
				_isModified = value;
			}
		}
		#endregion

		#region Data Access Methods
		private bool _isModified;
		private bool _ignoreSelectionChanged;
		private int _columnCount;

		public void SetInformation(StringObjectDictionary values)
		{
			// Suppresses the value-changed events while the combos are filled and selected
			// programmatically below; it is reset at the end.
			_ignoreSelectionChanged = true;

			_columnCount = ConvertHelper.ToInt32(values["column-count"]);
			column1Control.Tag = 1;
			column2Control.Tag = 2;
			column3Control.Tag = 3;
			column4Control.Tag = 4;
			column5Control.Tag = 5;

			fillDropDowns(column1Control, _columnCount);
			fillDropDowns(column2Control, _columnCount);
			fillDropDowns(column3Control, _columnCount);
			fillDropDowns(column4Control, _columnCount);
			fillDropDowns(column5Control, _columnCount);

			// For example, a count of 3 shows columns 1 to 3 and hides 4 and 5, and the button
			// then moves to column4Control.Left (214).
			label1.Visible = column1Control.Visible = _columnCount >= 1;
			label2.Visible = column2Control.Visible = _columnCount >= 2;
			label3.Visible = column3Control.Visible = _columnCount >= 3;
			label4.Visible = column4Control.Visible = _columnCount >= 4;
			label5.Visible = column5Control.Visible = _columnCount >= 5;

			// Must run before setDefaultValue, which only fills combos that are still without a
			// selection after the stored widths are applied.
			setValue(column1Control, values, 1);
			setValue(column2Control, values, 2);
			setValue(column3Control, values, 3);
			setValue(column4Control, values, 4);
			setValue(column5Control, values, 5);

			setDefaultValue(column1Control, _columnCount);
			setDefaultValue(column2Control, _columnCount);
			setDefaultValue(column3Control, _columnCount);
			setDefaultValue(column4Control, _columnCount);
			setDefaultValue(column5Control, _columnCount);

			buttonSameWidth.Left =
				_columnCount switch
				{
					1 => column2Control.Left,
					2 => column3Control.Left,
					3 => column4Control.Left,
					4 => column5Control.Left,
					5 => _buttonSameWidthDesignerLeft,
					_ => _buttonSameWidthDesignerLeft
				};
			// Loading is not an edit, so the modified flag is cleared after the combos are set.
			_isModified = false;
			_ignoreSelectionChanged = false;
		}

		private static void fillDropDowns(MyComboBoxEdit control, int columnCount)
		{
			// The previous index is restored after the refill, so a selection made before the
			// refill keeps its position in the new list.
			int selectedIndex = control.SelectedIndex;
			control.Properties.Items.Clear();
			// Each combo is given the items returned for the current column count.
			var infos = ColumnWidthsCalculations.GetAvailableColumnWidths(columnCount);
			foreach (var info in infos)
			{
				control.Properties.Items.Add(info);
			}
			control.SelectedIndex = selectedIndex;
		}

		private static void setDefaultValue(ComboBoxEdit control, int columnCount)
		{
			if (control.SelectedItem == null)
				control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(columnCount);
		}

		public void GetInformation(StringObjectDictionary values)
		{
			// Runs first so the values written out reflect the widths after correction.
			correctWidths();
			// The unit is written as "%" for all five indices, including columns beyond the count.
			getUnit(values, 1);
			getUnit(values, 2);
			getUnit(values, 3);
			getUnit(values, 4);
			getUnit(values, 5);
			getValue(column1Control, values, 1, _columnCount);
			getValue(column2Control, values, 2, _columnCount);
			getValue(column3Control, values, 3, _columnCount);
			getValue(column4Control, values, 4, _columnCount);
			getValue(column5Control, values, 5, _columnCount);
		}

		private void correctWidths()
		{
			// Columns beyond the count contribute null, and makeRef turns null into a null Ref.
			var w1 = _columnCount >= 1 ? (WidthInfo)column1Control.SelectedItem : null;
			var w2 = _columnCount >= 2 ? (WidthInfo)column2Control.SelectedItem : null;
			var w3 = _columnCount >= 3 ? (WidthInfo)column3Control.SelectedItem : null;
			var w4 = _columnCount >= 4 ? (WidthInfo)column4Control.SelectedItem : null;
			var w5 = _columnCount >= 5 ? (WidthInfo)column5Control.SelectedItem : null;

			var r1 = makeRef(w1);
			var r2 = makeRef(w2);
			var r3 = makeRef(w3);
			var r4 = makeRef(w4);
			var r5 = makeRef(w5);

			// CorrectWidths receives the selections through Ref wrappers and may replace their
			// values; the results are then written back into the combos.
			ColumnWidthsCalculations.CorrectWidths(_columnCount, r1, r2, r3, r4, r5);

			// A null Ref yields a null selection, so combos beyond the count are left without a
			// selected item.
			column1Control.SelectedItem = r1?.Value;
			column2Control.SelectedItem = r2?.Value;
			column3Control.SelectedItem = r3?.Value;
			column4Control.SelectedItem = r4?.Value;
			column5Control.SelectedItem = r5?.Value;
		}

		private static Ref<WidthInfo> makeRef(WidthInfo width)
		{
			return (width != null) ? new Ref<WidthInfo>(width) : null;
		}

		private static void setValue(BaseEdit control, StringObjectDictionary values, int index)
		{
			// The stored text is parsed with the invariant culture and may contain an exponent,
			// then mapped to a width item through GetWidthByValue.
			var value = ConvertHelper.ToDouble(values[string.Format("column-width-{0}", index)], CultureInfo.InvariantCulture, NumberStyles.Number | NumberStyles.AllowExponent);
			control.EditValue = ColumnWidthsCalculations.GetWidthByValue(value);
		}

		private static void getValue(ComboBoxEdit control, StringObjectDictionary values, int index, int columnCount)
		{
			if (index <= columnCount)
			{
				var value = (WidthInfo)control.SelectedItem;
				// No selection and the default width are both stored as null, so only widths
				// differing from the default are persisted.
				if (value == null || value == ColumnWidthsCalculations.GetDefaultWidth(columnCount))
					values[string.Format("column-width-{0}", index)] = null;
				else
					values[string.Format("column-width-{0}", index)] = value.Value.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				// Indices above the column count always clear their entry, e.g. width 4 and 5 when
				// there are three columns.
				values[string.Format("column-width-{0}", index)] = null;
			}
		}

		private static void getUnit(StringObjectDictionary values, int index)
		{
			values[string.Format("column-width-unit-{0}", index)] = "%";
		}

		#endregion

		#region Event Handlers
		private void columnControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// During SetInformation the flag is set, so only user-driven or later programmatic
			// changes notify listeners.
			if (!_ignoreSelectionChanged)
			{
				notifyEditControlValueChanged();
				notifyEditControlLiveValueChanged();
			}
		}

		private void buttonSameWidth_Click(object sender, EventArgs e)
		{
			// The flag is not set here, so each combo whose selection actually changes raises both
			// value-changed events.
			column1Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(_columnCount);
			column2Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(_columnCount);
			column3Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(_columnCount);
			column4Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(_columnCount);
			column5Control.SelectedItem = ColumnWidthsCalculations.GetDefaultWidth(_columnCount);
		}

		#endregion

	}
}
