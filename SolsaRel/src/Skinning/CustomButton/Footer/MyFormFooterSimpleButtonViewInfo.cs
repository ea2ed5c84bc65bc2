/*
 * View info for footer buttons. Outside design mode it answers every skin-element request with the
 * footer element of the active common skin, and it paints through a footer painter bound to its
 * owner.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomButton.Footer
{
  public class MyFormFooterSimpleButtonViewInfo : SimpleButtonViewInfo
  {
    private readonly MyFormFooterSimpleButton _owner;

    public MyFormFooterSimpleButtonViewInfo( MyFormFooterSimpleButton owner )
      : base( owner )
    {
      _owner = owner;
    }

    /// <summary>
    /// Outside design mode commonElement is ignored.
    /// </summary>
    protected override SkinElement GetSkinElement( string commonElement )
    {
      if( DesignModeHelper.IsDesignMode )
      {
        return base.GetSkinElement( commonElement );
      }

      return CommonSkins.GetSkin( DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel )[
        "ButtonRalvenorFooter"];
    }

    protected override EditorButtonPainter GetButtonPainter()
    {
      if( DesignModeHelper.IsDesignMode )
      {
        return base.GetButtonPainter();
      }

      return new MyFormFooterSimpleButtonSkinEditorPainter( null, _owner );
    }
  }
}
