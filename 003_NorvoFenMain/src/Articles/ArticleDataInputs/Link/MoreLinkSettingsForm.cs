using System;
using System.Windows.Forms;
using System.ComponentModel;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.MemoEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Articles.ArticleDataInputs.Link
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
