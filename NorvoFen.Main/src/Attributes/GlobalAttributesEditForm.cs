/*
 * Hosts the attribute list editor, which fills the window above a bottom panel holding a single
 * Close button whose DialogResult is Cancel and which also serves as the form's Cancel button.
 * WantGotoPageID is passed straight through from the user control. The list is initialized when
 * the form loads, and only outside the designer.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;

namespace NorvoFen.Main.Attributes
{
    /// <summary>
    /// The attributes of the whole project (not of one page), edited in the attribute list; the
    /// list can ask to go to a page that uses an attribute (<see cref="WantGotoPageID"/>).
    /// </summary>
    public class GlobalAttributesEditForm : DevExpressXtraFormBase
    {
        private readonly AttributesEditUserControl attributesEditUserControl;
        private readonly FormBottomPanel formBottomPanel;
        private readonly MySimpleButton buttonClose;

        public GlobalAttributesEditForm()
        {
            attributesEditUserControl = new AttributesEditUserControl { Dock = DockStyle.Fill, Name = "attributesEditUserControl" };
            buttonClose = new MySimpleButton { Text = Resources.SR_Close, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Name = "buttonClose", Size = new Size(100, 30) };
            formBottomPanel = new FormBottomPanel { Dock = DockStyle.Bottom, Height = 48, Name = "formBottomPanel" };
            formBottomPanel.Controls.Add(buttonClose);

            SuspendLayout();
            ClientSize = new Size(760, 520);
            MinimumSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            CancelButton = buttonClose;
            Text = RuntimeBaseConfiguration.ApplicationTitle;
            Controls.Add(attributesEditUserControl);
            Controls.Add(formBottomPanel);
            ResumeLayout(false);

            // The button sits 12 pixels from the panel's right edge and is centred vertically:
            // with a panel 760 wide and 48 high this gives x = 648 and y = 9. Its Top|Right anchor
            // keeps it on the right when the form is resized.
            buttonClose.Location = new Point(formBottomPanel.Width - buttonClose.Width - 12, (formBottomPanel.Height - buttonClose.Height) / 2);
        }

        /// <summary>The page the user asked to go to; 0 for none.</summary>
        public int WantGotoPageID => attributesEditUserControl.WantGotoPageID;

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            if (!DesignModeHelper.IsDesignMode)
            {
                // The list is initialized with null instead of a page.
                attributesEditUserControl.Initialize(null);
            }
        }
    }
}
