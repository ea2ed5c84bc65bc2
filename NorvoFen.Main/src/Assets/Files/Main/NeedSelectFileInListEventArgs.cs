/*
 * Carries the ID of a file asset that an event asks listeners to select in a file list.
 */
#region Using Directives

using System;

#endregion

namespace NorvoFen.Main.Assets.Files.Main
{
	public sealed class NeedSelectFileInListEventArgs : EventArgs
	{
		#region Constructors

		public NeedSelectFileInListEventArgs(int fileAssetID)
		{
			FileAssetId = fileAssetID;
		}

		#endregion

		#region Properties: Public

		public int FileAssetId { get; }

		#endregion
	}
}
