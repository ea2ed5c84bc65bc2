/*
 * Adapts a minimal HTML editor control to the binder base, trimming text on both read and write
 * and always opting out of the modify check.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.Html.Minimal;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding
{
	internal sealed class MinimalMinimalHtmlEditorUserControlUsageBinder : UsageBinderBase
	{
		public MinimalMinimalHtmlEditorUserControlUsageBinder(Control control)
			: base(control)
		{
		}

		private MinimalMinimalHtmlEditorUserControl Control
		{
			// The direct cast throws if the constructor received a control of another type.
			get { return (MinimalMinimalHtmlEditorUserControl)base.Control; }
		}

		public override void BindToValueChanges(EventHandler action)
		{

		}

		public override string Text
		{
			get { return Control.Text.Trim(); }
			set { Control.Text = value?.Trim(); }
		}


		public override bool IgnoreModifyCheck
		{
			get { return true; }
		}
	}
}
