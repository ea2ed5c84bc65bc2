/*
 * Designer for the group panel: after normal initialization it enables design mode on the panel's
 * WorkingArea, so controls can be dropped into the inner scrollable area and persisted under that
 * name.
 */
namespace SolsaRel.Skinning.CustomGroup.ScrollableGroupForArrowDialogs
{
  using System.Windows.Forms.Design;

  public class TestControlDesigner : ParentControlDesigner
  {

    public override void Initialize(System.ComponentModel.IComponent component)
    {
      base.Initialize(component);
      MyScrollableGroupControlForArrowDialogs comp;
      if ((comp = this.Control as MyScrollableGroupControlForArrowDialogs) != null)
      {
        base.EnableDesignMode(comp.WorkingArea, "WorkingArea");
      }
    }
  }


}
