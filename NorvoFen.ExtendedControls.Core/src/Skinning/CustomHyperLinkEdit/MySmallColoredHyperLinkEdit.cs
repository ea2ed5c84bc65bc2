/*
 * Small hyperlink editor. After the control is created, it puts the skin's small dialog font on
 * the view info and removes underlining from the repository item's appearance font.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
    public class MySmallColoredHyperLinkEdit : CustomHyperLinkEdit.AutoWidthHyperLinkEdit
    {
        protected override Padding DefaultMargin => new Padding(0, 3, 0, 3);

        /// <summary>
        /// Runs after base creation so the view info exists. The underline is cleared with a bit
        /// mask, so Bold|Underline becomes Bold while the family and size stay.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            this.ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogSmallControlFont;
            this.ViewInfo.Appearance.Options.UseFont = true;

            // Do not underline by default ... that is how DevEx treats pseudo links (that are InfoText=True), and it sucks
            Properties.Appearance.Font = new Font(Properties.Appearance.Font, Properties.Appearance.Font.Style & ~FontStyle.Underline);
            // The default ColorHyperLinkEdit isn't marked to be in the app for whatever reason
            Properties.Appearance.Options.UseFont = true;
        }
    }
}
