/*
 * Adapts an advanced HTML editor control to the binder base, reading and writing text through its
 * WebBrowserEditor child, trimmed both ways, and always opting out of the modify check.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.Html.Advanced;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding
{
	internal sealed class AdvancedAdvancedHtmlEditorUserControlUsageBinder : UsageBinderBase
	{
		public AdvancedAdvancedHtmlEditorUserControlUsageBinder(Control control)
			: base(control)
		{
		}

		private AdvancedAdvancedHtmlEditorUserControl Control
		{
			// The direct cast throws if the constructor received a control of another type.
			get { return (AdvancedAdvancedHtmlEditorUserControl)base.Control; }
		}

		public override void BindToValueChanges(EventHandler action)
		{

		}

		public override string Text
		{
			get { return Control.WebBrowserEditor.Text.Trim(); }
			set { Control.WebBrowserEditor.Text = value?.Trim(); }
		}


		public override bool IgnoreModifyCheck
		{
			get { return true; }
		}
	}
}
