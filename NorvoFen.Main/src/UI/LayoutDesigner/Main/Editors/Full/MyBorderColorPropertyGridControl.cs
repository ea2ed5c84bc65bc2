/*
 * Property grid that turns off automatic font and DPI scaling when it is constructed.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full
{
    public class MyBorderColorPropertyGridControl : PropertyGrid
    {
        public MyBorderColorPropertyGridControl()
        {
            this.AutoScaleMode = AutoScaleMode.None;
        }

    }
}
