/*
 * Looks up a control by its integer ID.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.UI.PageItems.Common.Creation
{
    public delegate Control FindControlDelegate(int id);
}
