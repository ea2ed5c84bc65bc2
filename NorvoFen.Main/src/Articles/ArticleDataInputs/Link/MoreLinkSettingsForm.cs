/*
 * Dialog with one text box for extra HTML attributes and OK/Cancel buttons that set DialogResult.
 * Each edit calls PerformUpdateUI. DoUpdateUI passes an update to the base only outside design
 * mode, while the application is not exiting, and when UuiController.ShouldProcess accepts it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link
{
	public partial class MoreLinkSettingsForm : DevExpressXtraFormBase
	{
		public MoreLinkSettingsForm()
		{
			InitializeComponent();
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdditionalHtmlAttributes
		{
			// The getter trims but the setter does not, so setting "  x " reads back as "x".
			get { return urlTextEdit.Text.Trim(); }
			set { urlTextEdit.Text = value; }
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignMode && !MainHost.Instance.IsExiting) {
				if (UuiController.ShouldProcess(information))
					base.DoUpdateUI(information);
			}
		}

		private void urlTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}
	}
}
