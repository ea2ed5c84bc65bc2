/*
 * A grid repository item whose cell is read-only text with a button. Clicking the button opens
 * HtmlWysiwygEditorForm as a modal dialog, preloaded with the cell's HTML value. The edited markup
 * is written back to the editor's EditValue only when the dialog ends with OK. The cell displays
 * the HTML converted to plain text.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Editors
{
	/// <summary>
	/// To start with a custom dialog in VerticalGrid row edit context.
	/// A dialog class like this is required. https://supportcenter.devexpress.com/ticket/details/a3692/how-to-start-a-modal-window-instead-of-an-inplace-edit-in-a .
	/// NOTE: One may use https://supportcenter.devexpress.com/ticket/details/a2701/provide-your-own-verticalgridlistedit-editform instead.
	/// </summary>
	[UserRepositoryItem(nameof(RepositoryItemWysiwygInDialogEdit))]
	public sealed class RepositoryItemWysiwygInDialogEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemWysiwygInDialogEdit() 
		{
			initialize();
		}

		private void initialize()
		{
			ButtonClick += RepositoryItemWysiwygInDialogEdit_ButtonClick;
			EditValueChanging += RepositoryItemWysiwygInDialogEdit_EditValueChanging;
			EditValueChanged += RepositoryItemWysiwygInDialogEdit_EditValueChanged;
			CustomDisplayText += RepositoryItemWysiwygInDialogEdit_CustomDisplayText;
			// Typing in the cell is disabled, so the value changes only through the dialog.
			TextEditStyle = TextEditStyles.DisableTextEditor;
        }

		private void RepositoryItemWysiwygInDialogEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			ButtonEdit editor = (ButtonEdit)sender;

			// A value that is not a string becomes null and is passed to the dialog as null.
			string s = editor.EditValue as string;

			using (HtmlWysiwygEditorForm form = new HtmlWysiwygEditorForm())
			{
				form.SetHtml(s);

				// The dialog is owned by the cell editor. On Cancel, or on closing without OK, the
				// value stays unchanged.
				if (form.ShowDialog(editor) == DialogResult.OK)
				{
					string r = form.GetHtml();

					editor.EditValue = r;
				}
			}
		}

		private void RepositoryItemWysiwygInDialogEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
		{
			e.DisplayText = HtmlPlainTextHelper.HtmlToPlainText(e.Value as string);
		}

		public override void CreateDefaultButton()
		{
			base.CreateDefaultButton();
		}

		private void RepositoryItemWysiwygInDialogEdit_EditValueChanged(object sender, EventArgs e)
		{
		}

		private void RepositoryItemWysiwygInDialogEdit_EditValueChanging(object sender, ChangingEventArgs e)
		{
		}
	}
}
