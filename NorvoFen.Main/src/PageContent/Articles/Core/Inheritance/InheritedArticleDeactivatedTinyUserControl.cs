using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.Core.Inheritance
{
    /// <summary>
    /// The inherited-article choice for an editor with less than 185 pixels of room: the small one's
    /// buttons without the question above and the note below.
    /// </summary>
    public class InheritedArticleDeactivatedTinyUserControl : InheritedArticleDeactivatedSmallUserControl
    {
        public InheritedArticleDeactivatedTinyUserControl()
        {
            foreach (Control control in Controls)
            {
                control.Visible = control is NorvoFen.ExtendedControls.Core.Specialized.FtpWizard.FtpEntrySelectionButton;
            }

            Size = new Size(359, 120);
        }
    }
}
