/*
 * Shows the recycle-bin window as a modal dialog over the owner and disposes it after it closes.
 */
using System.Windows.Forms;
using NorvoFen.Main.Recycler.Views;

namespace NorvoFen.Main.Recycler
{
    public static class RecyclerUIController
    {
        public static void ShowMainRecycler(IWin32Window owner)
        {
            using(var form = new RecyclerMainForm())
            {
                form.ShowDialog(owner);
            }
        }
    }
}
