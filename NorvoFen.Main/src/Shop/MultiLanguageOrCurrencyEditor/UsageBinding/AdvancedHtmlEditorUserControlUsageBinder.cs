/*
 * Adapts an advanced HTML editor control to the binder base, passing its own Text through with
 * whitespace trimmed and always opting out of the modify check.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.Html.Advanced;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding
{
	internal sealed class AdvancedHtmlEditorUserControlUsageBinder : UsageBinderBase
	{
		public AdvancedHtmlEditorUserControlUsageBinder(Control control)
			: base(control)
		{
		}

		private AdvancedHtmlEditorUserControl Control
		{
			get { return (AdvancedHtmlEditorUserControl)base.Control; }
		}

		public override void BindToValueChanges(EventHandler action)
		{

		}

		public override string Text
		{
			get { return Control.Text.Trim(); }
			// A null value stays null rather than becoming an empty string, while " a " is stored
			// as "a".
			set { Control.Text = value?.Trim(); }
		}


		public override bool IgnoreModifyCheck
		{
			get { return true; }
		}
	}
}
