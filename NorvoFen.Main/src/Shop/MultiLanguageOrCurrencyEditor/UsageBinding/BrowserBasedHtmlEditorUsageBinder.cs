/*
 * Adapts the HTML editor, trimming text both ways. It hooks no change event, so IgnoreModifyCheck
 * is true and the switch control saves its text on every switch or flush regardless of edits.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding
{
	internal sealed class BrowserBasedHtmlEditorUsageBinder : UsageBinderBase
	{
		public BrowserBasedHtmlEditorUsageBinder(Control control) : base(control)
		{
		}

		private BrowserBasedHtmlEditor Control => (BrowserBasedHtmlEditor)base.Control;

		public override void BindToValueChanges(EventHandler action)
		{
		}

		public override string Text
		{
			get => Control.Text.Trim();
			set => Control.Text = value?.Trim();
		}

		public override bool IgnoreModifyCheck => true;
	}
}
