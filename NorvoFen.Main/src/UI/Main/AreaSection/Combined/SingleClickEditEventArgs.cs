/*
 * Event data that carries the list view item given at construction, exposed read-only through
 * Item.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Main.AreaSection.Combined
{
	public class SingleClickEditEventArgs : EventArgs
	{
		private readonly ListViewItem _item;

		public SingleClickEditEventArgs(ListViewItem item)
		{
			_item = item;
		}

		public ListViewItem Item
		{
			get
			{
				return _item;
			}
		}
	}
}
