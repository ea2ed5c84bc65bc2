/*
 * Holds the text box where the user types extra HTML attributes for a form field, and exposes its
 * contents as one string property.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBase.Html;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm {
    public partial class FieldOptionsControl : DevExpressXtraUserControlBase {
        public FieldOptionsControl() {
            InitializeComponent();
        }

        public string Attributes {
            get {
                // Reading trims leading and trailing whitespace; the setter stores the value
                // unchanged.
                return this.attributesTextBox.Text.Trim();
            }
            set {
                this.attributesTextBox.Text = value;
            }
        }
    }
}
