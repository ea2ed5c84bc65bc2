/*
 * Event data for a single click that carries no values.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	public class SingleClickEventArgs : EventArgs
	{
		public SingleClickEventArgs()
		{
		}
	}
}
