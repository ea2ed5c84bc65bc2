/*
 * View info for the dialog button that hands out a MySimpleButtonSkinEditorPainter bound to its
 * owner, refreshing its painters once _owner is set so they are built with it.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomButton.Normal
{
  public class MySimpleButtonViewInfo : SimpleButtonViewInfo
  {
    private readonly MySimpleButton _owner;

    public MySimpleButtonViewInfo( MySimpleButton owner )
      : base( owner )
    {
      _owner = owner;
      UpdatePainters();
    }

    protected override EditorButtonPainter GetButtonPainter()
    {
      return new MySimpleButtonSkinEditorPainter( null, _owner );
    }
  }
}
