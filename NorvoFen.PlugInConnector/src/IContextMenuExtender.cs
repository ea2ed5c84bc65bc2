/*
 * A plug-in module that supplies extra ToolStrip items for a context menu, based on menu kind and
 * context.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace NorvoFen.PlugInConnector
{
    public interface IContextMenuExtender : IPlugInModule
    {
        List<ToolStripItem> BeforeExtendContextMenu(string menuKind, object context);
    }
}
