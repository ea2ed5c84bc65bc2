/*
 * Event arguments carrying one list view item, settable only through the constructor.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.Main.Main.AreaSection.Combined {
  public class SingleClickEditEventArgs : EventArgs {
    public SingleClickEditEventArgs(ListViewItem item) {
      Item = item;
    }

    public ListViewItem Item { get; private set; }
  }
}
