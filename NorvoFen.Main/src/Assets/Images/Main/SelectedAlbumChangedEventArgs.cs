/*
 * Event data whose get-only IsDuringFill flag is set once, at construction.
 */
using System;

namespace NorvoFen.Main.Assets.Images.Main
{
    public class SelectedAlbumChangedEventArgs : EventArgs
    {
	    public bool IsDuringFill
	    {
		    get;
	    }

	    public SelectedAlbumChangedEventArgs(bool isDuringFill)
	    {
		    IsDuringFill = isDuringFill;
	    }
    }
}
