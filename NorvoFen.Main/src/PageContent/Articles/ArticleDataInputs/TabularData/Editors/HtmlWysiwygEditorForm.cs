/*
 * A modal HTML editing dialog: the caller passes markup in with SetHtml, shows the form, and reads
 * the edited markup back with GetHtml. The embedded editor is filled only once the form's Load
 * event has run, so markup set before then is held in _input and copied in at Load, while markup
 * set afterwards goes straight to the editor. _result stays null until the OK button's Click
 * handler copies the editor text into it, so a cancelled dialog yields null.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Editors
{
	/// <summary>
	/// DevExpress-Support: Provide your own VerticalGridListEdit.EditForm
	/// </summary>
	public partial class HtmlWysiwygEditorForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
	{
		public HtmlWysiwygEditorForm()
		{
			InitializeComponent();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips the UI refresh in the designer, while the application is exiting, or when the
			// controller declines this update.
			if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;

			base.DoUpdateUI(information);
		}

		private bool _didLoad = false;

		/// <summary>
		/// A setter method instead of a setter _property_ as recommended at https://supportcenter.devexpress.com/ticket/details/a2701/provide-your-own-verticalgridlistedit-editform/ .
		/// </summary>
		public void SetHtml(string html)
		{
			if (_didLoad) longDescriptionControl.Text = html; else _input = html;
		}

		private string _input;
		private string _result;

		public string GetHtml()
		{
			return _result;
		}

		private void HtmlWysiwygEditorForm_Load(object sender, EventArgs e)
		{
			_didLoad = true;
			longDescriptionControl.Text = _input;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			_result = longDescriptionControl.Text;
		}
	}
}
