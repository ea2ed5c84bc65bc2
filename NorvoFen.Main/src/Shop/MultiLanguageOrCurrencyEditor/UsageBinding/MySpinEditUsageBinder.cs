/*
 * Adapts the spin editor. Text is the numeric value formatted with the invariant culture, so 12.5
 * reads as "12.5" whatever the UI culture.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding
{
	internal sealed class MySpinEditUsageBinder : UsageBinderBase
	{
		public MySpinEditUsageBinder(Control control) : base(control)
		{
		}

		private MySpinEdit Control => (MySpinEdit)base.Control;

		public override void BindToValueChanges(EventHandler action)
		{
			// Both events are hooked, so one edit may invoke the action once per event raised.
			Control.ValueChanged += action;
			Control.EditValueChanged += action;
		}

		public override string Text
		{
			get => Control.Value.ToString(CultureInfo.InvariantCulture).Trim();
			// Parsed with the invariant culture and exponents allowed, so text saved by the getter
			// round-trips; "1.5E2" becomes 150.
			set => Control.Value = ConvertHelper.ToDecimal(value?.Trim(), CultureInfo.InvariantCulture, NumberStyles.Number | NumberStyles.AllowExponent);
		}
	}
}
