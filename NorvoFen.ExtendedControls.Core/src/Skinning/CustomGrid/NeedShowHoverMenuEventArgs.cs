/*
 * Carries a row handle and a screen position, both fixed at construction, for a request to show a
 * hover menu.
 */
using System;
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	public class NeedShowHoverMenuEventArgs : EventArgs
	{
		public Point ScreenPosition
		{
			get;
		}
		public int RowHandle
		{
			get;
		}
		public NeedShowHoverMenuEventArgs( int rowHandle, Point screenPosition )
		{
			this.RowHandle = rowHandle;
			this.ScreenPosition = screenPosition;
		}
	}
}
