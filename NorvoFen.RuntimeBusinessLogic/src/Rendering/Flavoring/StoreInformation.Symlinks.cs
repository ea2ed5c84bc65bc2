namespace NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring
{
	using EltaTor.Common.IO;

	public sealed partial class StoreInformation
	{
		private SymlinkRelatedStoreInformation _symlinkRelated;

		/// <summary>How a store keeps the symlinks that show the stored element up to date.</summary>
		public SymlinkRelatedStoreInformation SymlinkRelated =>
			_symlinkRelated ?? (_symlinkRelated = new SymlinkRelatedStoreInformation());

		/// <summary>Lets a long store (deleting a page ...) stop between its steps; null for none.</summary>
		public Cancelable Cancelable { get; set; }

		/// <summary>
		/// Prepares for many stores in a row: each symlink is brought up to date once (the processed
		/// lists remember which were), and the stores themselves trigger the checking or not.
		/// </summary>
		public void ConfigureForMassSymlinkOperations(bool wantTriggerSymlinkDependencyChecking)
		{
			_symlinkRelated = new SymlinkRelatedStoreInformation
			{
				AllowProcessedLists = true,
				WantTriggerSymlinkDependencyChecking = wantTriggerSymlinkDependencyChecking
			};
		}
	}

	/// <summary>The symlink part of a <see cref="StoreInformation"/>.</summary>
	public sealed class SymlinkRelatedStoreInformation
	{
		private readonly System.Collections.Generic.HashSet<string> _processed = new System.Collections.Generic.HashSet<string>();

		/// <summary>Whether storing an element brings the symlinks showing it up to date.</summary>
		public bool WantTriggerSymlinkDependencyChecking { get; set; } = true;

		/// <summary>Whether symlinks brought up to date are remembered and skipped the next time.</summary>
		public bool AllowProcessedLists { get; set; }

		public void ClearProcessedLists()
		{
			_processed.Clear();
		}

		/// <summary>Remembers a symlink as brought up to date; false when it was already (and the lists are allowed).</summary>
		public bool MarkProcessed(int elementType, int elementID)
		{
			var added = _processed.Add(elementType + @":" + elementID);
			return added || !AllowProcessedLists;
		}
	}
}
