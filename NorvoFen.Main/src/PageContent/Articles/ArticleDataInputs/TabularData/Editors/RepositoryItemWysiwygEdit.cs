/*
 * A grid repository item that edits an HTML string in a resizable popup hosting a browser-based
 * HTML editor, while the cell itself shows the markup converted to plain text. When the popup is
 * about to open, the cell's current value is copied into the editor. When a result value is
 * requested, the editor's text becomes the new value. The popup and its editor are built once in
 * the constructor. On close-up and after closing, all forms owned by any open popup container form
 * are cancelled and closed, deepest first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Editors
{
	/// <summary>
	/// To start with a custom dialog in VerticalGrid row edit context.
	/// A dialog class like this is required. https://supportcenter.devexpress.com/ticket/details/a3692/how-to-start-a-modal-window-instead-of-an-inplace-edit-in-a .
	/// NOTE: One may use https://supportcenter.devexpress.com/ticket/details/a2701/provide-your-own-verticalgridlistedit-editform instead.
	/// </summary>
	[UserRepositoryItem(nameof(RepositoryItemWysiwygEdit))]
	public sealed class RepositoryItemWysiwygEdit : RepositoryItemPopupContainerEdit
	{
		private void RepositoryItemWysiwygEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
		{
			e.DisplayText = HtmlPlainTextHelper.HtmlToPlainText(e.EditValue as string);
		}

		private void RepositoryItemWysiwygEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
		{
			e.Value = html;
		}

		private void RepositoryItemWysiwygEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			html = ((PopupContainerEdit)sender).EditValue as string;
		}

		/// <summary>
		/// Resolves the editor as the popup's first child control. It is null when there is no
		/// popup or no child, for instance after Dispose has cleared them.
		/// </summary>
		private BrowserBasedHtmlEditor editor => PopupControl is { Controls.Count: > 0 } ? (BrowserBasedHtmlEditor)PopupControl.Controls[0] : null;

        /// <summary>
        /// Reading yields null when there is no editor, and writing is silently dropped then.
        /// </summary>
        private string html
        {
			get => editor?.Text;

			set
			{
				if (editor is { } editor2) editor2.Text = value;
			}
        }

        public RepositoryItemWysiwygEdit()
		{
			checkCreatePopupContainer();

			QueryPopUp += RepositoryItemWysiwygEdit_QueryPopUp;
			QueryResultValue += RepositoryItemWysiwygEdit_QueryResultValue;
			QueryDisplayText += RepositoryItemWysiwygEdit_QueryDisplayText;
		}

		private void checkCreatePopupContainer()
		{
			// Guards against building a second popup when one is already assigned.
			if (PopupControl != null) return;

			PopupControl = new MyPopupContainerControl
			{
				Width = 400,
				Height = 300,
			};

			// Lost focus and outside mouse clicks do not close the popup, and no close button is
			// shown. The user may resize it.
			PopupControl.PopupContainerProperties.CloseOnLostFocus = false;
			PopupControl.PopupContainerProperties.CloseOnOuterMouseClick = false;
			PopupControl.PopupContainerProperties.ShowPopupCloseButton = false;
			PopupControl.PopupContainerProperties.PopupSizeable = true;
			PopupControl.PopupContainerProperties.Closed += popupContainerProperties_Closed;
			PopupControl.PopupContainerProperties.QueryCloseUp += popupContainerProperties_QueryCloseUp;

			BrowserBasedHtmlEditor editor = new BrowserBasedHtmlEditor();
			editor.Dock = DockStyle.Fill;
			editor.HideBorder();
			editor.Text = string.Empty;

			PopupControl.Controls.Add(editor);
		}

		private static void closeChildDialogs()
		{
			// Try closing the entire child dialog structure here by traversing child windows each instance of this type, finding the first an closing the entire structure. (Popups behave almost weired on closing.)
			List<PopupContainerForm> openForms = Application.OpenForms.OfType<PopupContainerForm>().ToList();

			// See https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.form.ownedforms .
			openForms.ForEach(recursiveCloseOwnedForms);
		}

		private static void recursiveCloseOwnedForms(Form form)
		{
			// Each owned form's own owned forms are closed first, depth-first. Each form is marked
			// Cancel before Close, so a caller that shows it modally gets a cancelled result.
			form.OwnedForms.ToList().ForEach(ownedForm =>
			{
				recursiveCloseOwnedForms(ownedForm);
				ownedForm.DialogResult = DialogResult.Cancel;
				ownedForm.Close();
			});
		}

		private void popupContainerProperties_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			closeChildDialogs();
		}

		private void popupContainerProperties_Closed(object sender, ClosedEventArgs e)
		{
			closeChildDialogs();
		}

		protected override void Dispose(bool disposing)
		{
			// The editor is disposed and removed before the popup itself is disposed and set to
			// null, so the editor property resolves to null afterwards.
			if (editor is { } editor2)
			{
				editor2.Dispose();
				PopupControl?.Controls.Clear();
			}

			if (PopupControl != null)
			{
				PopupControl.Dispose();
				PopupControl = null;
			}

			base.Dispose(disposing);
		}
    }
}
