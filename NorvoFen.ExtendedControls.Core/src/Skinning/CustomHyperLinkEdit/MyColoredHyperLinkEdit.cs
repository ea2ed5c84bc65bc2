/*
 * Link editor in the normal dialog font, without underline, with a 3-pixel top and bottom margin.
 * Subclasses choose a different font by overriding MyFont. It keeps its default link colour.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  public class MyColoredHyperLinkEdit : AutoWidthHyperLinkEdit
  {
    protected override Padding DefaultMargin
    {
      get { return new Padding(0, 3, 0, 3); }
    }

   /// <summary>
   /// Read in OnCreateControl, so an override takes effect when the control is created.
   /// </summary>
   protected virtual Font MyFont
   {
     get { return ProducerSkinManager.Instance.Common.DialogNormalControlFont; }
   }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			ViewInfo.Appearance.Font = this.MyFont;
      // Without UseFont the view-info appearance may ignore the assigned font.
      ViewInfo.Appearance.Options.UseFont = true;
			Properties.Appearance.Font = new Font(Properties.Appearance.Font, Properties.Appearance.Font.Style & ~FontStyle.Underline);

			Properties.Appearance.Options.UseFont = true;
		}
  }
}
