/*
 * Group panel for the main-window area lists that always has zero padding. Its caption is in the
 * normal dialog font and is drawn upper-case in a widened text box. Outside design mode it paints
 * through the list-specific group painter. AppearanceCaption is hidden from the designer and from
 * serialization, so the font set here is not overwritten from designer code.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGroup
{
  public class MyGroupControlForMainWindowAreaLists : GroupControl
  {
    private static readonly Padding DefPadding = new Padding(0, 0, 0, 0);

    public MyGroupControlForMainWindowAreaLists()
    {
			// Set in the constructor, even in design mode, unlike the arrow-dialog group.
			this.AppearanceCaption.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
			this.AppearanceCaption.Options.UseFont = true;
      this.CustomDrawCaption += MyGroupControl_CustomDrawCaption;
    }

    private static void MyGroupControl_CustomDrawCaption(object sender, GroupCaptionCustomDrawEventArgs e)
    {
      // Upper-casing uses the invariant culture, so the result does not depend on the user's
      // locale.
      e.Info.Caption = e.Info.Caption.ToUpperInvariant();
      var TextBounds = e.Info.TextBounds;
      // The bounds are widened by 30 percent so the upper-cased text is less likely to be cut off.
      // For example, a width of 100 becomes 130, and the cast truncates 101 × 1.3 = 131.3 to 131.
      var capt = new Rectangle(TextBounds.X, TextBounds.Y, (int)(TextBounds.Width * 1.3f), TextBounds.Height);
      e.Info.TextBounds = capt;
    }

    protected override Padding DefaultPadding
    {
      get { return DefPadding; }
    }

    /// <summary>
    /// Hides the base Padding: reads always return zero padding, and any assigned value is replaced
    /// by zero.
    /// </summary>
    public new Padding Padding
    {
      get { return DefPadding; }
      set { base.Padding = DefPadding; }
    }

    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override AppearanceObject AppearanceCaption
    {
      get { return base.AppearanceCaption; }
    }

    protected override ObjectPainter CreatePainter()
    {
      if (DesignModeHelper.IsDesignMode)
      {
        return base.CreatePainter();
      }

      // The active look-and-feel is passed as the skin provider, so the custom painter follows the
      // current skin.
      return new MySkinGroupObjectPainterForMainWindowAreaLists(this, LookAndFeel.ActiveLookAndFeel);
    }
  }
}
