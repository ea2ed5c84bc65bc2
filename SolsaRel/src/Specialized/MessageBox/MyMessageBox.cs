/*
 * Shows a modal message dialog and measures dialog text. MyMessageBox.MessageBoxShow passes the
 * information to MyMessageBoxImplementation.Show, which builds a MyMessageBoxTemplateForm,
 * initializes it and shows it modally, then disposes it when it closes. TextMeasurer returns the
 * pixel size of a text drawn in the skin's dialog font within a maximum size. Before measuring, it
 * strips the known formatting tags so that they add no width.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils.Drawing;
using SolsaRel.Skinning;
using DevExpress.Utils.Text;
using DevExpress.Utils;

namespace SolsaRel.Specialized.MessageBox
{
	public static class MyMessageBox
	{
		public static DialogResult MessageBoxShow(MyMessageBoxInformation information)
		{
			return MyMessageBoxImplementation.Show(information);
		}
	}

	static class MyMessageBoxImplementation
	{
		public static DialogResult Show(MyMessageBoxInformation info)
		{
			using (var template = new MyMessageBoxTemplateForm())
			{
				// The owner is read before the form is initialized and is used only to choose the
				// ShowDialog overload.
				var owner = info.EffectiveOwner;
				template.Initialize(info);

				// With no owner, the parameterless ShowDialog is used; otherwise the dialog is
				// shown modal to the owner.
				if (owner == null)
				{
					return template.ShowDialog();
				}

				return template.ShowDialog(owner);
			}
		}
	}

	static class TextMeasurer
	{
		public static Size MeasureText(Control owner, string text, Size maxSize)
		{
			// Markup is removed first so that only the visible characters are measured, and a null
			// text becomes an empty string.
			text = prepareText(text);

			using (var g = owner.CreateGraphics())
			{
				var stringFormat = new StringFormat
				{
					FormatFlags = StringFormatFlags.NoClip
				};

				// Wraps and measures within maxSize.Width and maxSize.Height; NoClip keeps the
				// measured size from being cut at the bounds.
				var newSize = TextUtils.GetStringSize(
					g,
					text,
					SkinHelper.DialogNormalControlFont,
					stringFormat,
					maxSize.Width,
					maxSize.Height);
				// The StringFormat is not in a using block, so it is disposed here by hand once
				// measuring is done.
				stringFormat.Dispose();

				return new Size(newSize.Width, newSize.Height);
			}
		}

		static string prepareText(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}

			// Text that does not look like markup is measured unchanged, without being trimmed.
			if (!isHtml(text))
			{
				return text;
			}

			// A "<br>" becomes a real line break so that it still adds a line of height, while
			// every other tag is deleted.
			text = text.Trim();
			text = text.Replace("<br>", Environment.NewLine);
			text = text.Replace("</color>", string.Empty);
			text = text.Replace("</backcolor>", string.Empty);
			text = text.Replace("</size>", string.Empty);
			text = text.Replace("</b>", string.Empty);
			text = text.Replace("</i>", string.Empty);
			text = text.Replace("</u>", string.Empty);
			text = text.Replace("</href>", string.Empty);
			// Opening tags can carry a value, such as "<color=red>", so a non-greedy pattern
			// removes each tag up to its own closing '>'. "<color=red>Hi</color>" gives "Hi".
			text = System.Text.RegularExpressions.Regex.Replace(text, "<href.*?>", string.Empty);
			text = System.Text.RegularExpressions.Regex.Replace(text, "<color.*?>", string.Empty);
			text = System.Text.RegularExpressions.Regex.Replace(text, "<backcolor.*?>", string.Empty);
			text = System.Text.RegularExpressions.Regex.Replace(text, "<size.*?>", string.Empty);
			text = System.Text.RegularExpressions.Regex.Replace(text, "<image.*?>", string.Empty);
			text = text.Replace("<b>", string.Empty);
			text = text.Replace("<i>", string.Empty);
			text = text.Replace("<u>", string.Empty);

			return text;
		}

		static bool isHtml(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return false;
			}

			// Only the first '<' and the first '>' are compared. "a > b < c" gives 6 and 2 and
			// counts as plain text, while "x<y>" gives 1 and 3 and counts as markup.
			var indexOfHtmlBegin = text.IndexOf('<');
			var indexOfHtmlEnd = text.IndexOf('>');

			return indexOfHtmlBegin >= 0 &&
				indexOfHtmlEnd > indexOfHtmlBegin;
		}
	}
}
