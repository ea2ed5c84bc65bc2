/*
 * Edits a CSS font size as a number in a spin edit plus a unit in a combo box, exchanged with the
 * host as one string. CssComboBoxUnitHelper splits that string into the two boxes in SetData and
 * joins them again in GetData. A change in either box, or any SetData call, raises
 * EditControlValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontSizeSelect
{
	public partial class FontSizeSelectControl : DevExpressXtraUserControlBase, IModifyAware
	{
		public FontSizeSelectControl()
		{
			InitializeComponent();

			// In the designer the unit list stays empty and no unit handler is bound, so the
			// designer never runs the helper code.
			if (DesignModeHelper.IsDesignMode) {
				return;
			}

			CssComboBoxUnitHelper.FillCssUnits(unitComboBox, true, false);
			CssComboBoxUnitHelper.BindEnsureUnitHandler(valueControl, unitComboBox);
		}

		[CanBeNull]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			// The getter always returns this fixed size and ignores whatever the setter stored, so
			// the control is always exactly 30 pixels high.
			get { return new Size(16384, 30); }
			set { base.MaximumSize = value; }
		}

		[CanBeNull]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get { return new Size(10, 30); }
			set { base.MinimumSize = value; }
		}

		bool IModifyAware.IsModified { get; set; }

		public void Initialize()
		{ }

		public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
		public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

		private void notifyEditControlLiveValueChanged()
		{
			var ev = EditControlLiveValueChanged;
			ev?.Invoke(this, new EditControlValueChangedEventArgs());
		}

		private void notifyEditControlValueChanged()
		{
			var ev = EditControlValueChanged;
			ev?.Invoke(this, new EditControlValueChangedEventArgs());
		}

		public void SetData([CanBeNull] string value)
		{
			// A null or empty string resets the number to the spin edit's minimum and clears the
			// unit, instead of passing the string to the helper.
			if (string.IsNullOrEmpty(value)) {
				valueControl.Value = valueControl.Properties.MinValue;
				unitComboBox.Text = null;
			}
			else {
				CssComboBoxUnitHelper.SetValue(valueControl, unitComboBox, value);
			}

			((IModifyAware) this).IsModified = false;
			notifyEditControlValueChanged();
		}

		public void GetData(out string value)
		{
			// Yields the number and the unit joined into one string by the helper, whether or not
			// SetData was called first.
			value = CssComboBoxUnitHelper.GetValue(valueControl, unitComboBox);
		}

		#region EventHandlers

		private void valueControl_EditValueChanged(object sender, EventArgs e)
		{
			((IModifyAware) this).IsModified = true;
			notifyEditControlValueChanged();
		}

		private void unitComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			((IModifyAware) this).IsModified = true;
			notifyEditControlValueChanged();
		}

		#endregion
	}
}
