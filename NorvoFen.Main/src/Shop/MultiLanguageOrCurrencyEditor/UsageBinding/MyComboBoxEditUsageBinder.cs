/*
 * Adapts the combo box: Text is the trimmed string form of EditValue, null when EditValue is null,
 * and edits are reported through EditValueChanged.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding
{
	internal sealed class MyComboBoxEditUsageBinder : UsageBinderBase
	{
		public MyComboBoxEditUsageBinder(Control control) : base(control)
		{
		}

		private MyComboBoxEdit Control => (MyComboBoxEdit)base.Control;

		public override void BindToValueChanges(EventHandler action)
		{
			Control.EditValueChanged += action;
		}

		public override string Text
		{
			get => Control.EditValue?.ToString().Trim();
			set => Control.EditValue = value?.Trim();
		}
	}
}
