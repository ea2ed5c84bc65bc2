namespace NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using ZetaLongPaths;

	/// <summary>
	/// One entry of the recycler: a folder in the project's recycler folder holding the deleted
	/// element's rows (and, for small assets, its file), with where it stood before.
	/// </summary>
	public class RecyclerDeletedItemModel
	{
		public long ID { get; set; }

		public DeletedItemType Type { get; set; }

		public DateTime CreatedAt { get; set; }

		public string UserReadableName { get; set; }

		public int ChildElementCount { get; set; }

		public string Context { get; set; }

		public string Hierarchy { get; set; }

		/// <summary>
		/// Set for the element the user deleted; elements removed along with it are listed only
		/// when all entries are shown.
		/// </summary>
		public bool IsExplicit { get; set; }

		public int ParentPageID { get; set; }

		public string ParentAreaName { get; set; }

		public int ParentContainerID { get; set; }

		public int ParentParagraphID { get; set; }

		public int ParentColumnID { get; set; }

		public int ParentCategoryID { get; set; }

		/// <summary>The rows by table name, parents before children.</summary>
		public Dictionary<string, List<Dictionary<string, object>>> Rows { get; set; } =
			new Dictionary<string, List<Dictionary<string, object>>>();

		/// <summary>The name of the asset's file kept in the entry's folder (null if not kept).</summary>
		public string AssetFileName { get; set; }

		[JsonIgnore]
		public ZlpDirectoryInfo LoadedFromFolder { get; set; }
	}
}
