/*
 * User control where extra HTML attributes are entered as free text in one text box.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm
{
    public partial class FieldOptionsControl : DevExpressXtraUserControlBase
    {
        public FieldOptionsControl()
        {
            InitializeComponent();
        }

		public string Attributes
		{
			// Read trims surrounding whitespace; write stores the value unchanged.
			get => attributesTextBox.Text.Trim();
			set => attributesTextBox.Text = value;
		}
	}
}
