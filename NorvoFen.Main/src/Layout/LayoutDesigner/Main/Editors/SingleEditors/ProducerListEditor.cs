/*
 * Empty subclass that keeps the default editor behaviour plus the base helpers.
 */
using System.Drawing.Design;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    public class ProducerListEditor : UITypeEditorBase
    {
        public ProducerListEditor()
        {
        }
    }
}
