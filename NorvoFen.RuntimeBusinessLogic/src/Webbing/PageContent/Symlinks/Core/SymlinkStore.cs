namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core
{
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>The [Symlink] rows of a project: which element shows which target.</summary>
	public static class SymlinkStore
	{
		/// <summary>The element the given one shows; 0 when it is no symlink.</summary>
		public static int GetTargetID(WebProject project, SymlinkElementType type, int elementID)
		{
			if (elementID <= 0)
			{
				return 0;
			}

			return DBHelper.ReadFieldInteger(project.Querier.ExecuteScalar(
				@"SELECT [TargetID] FROM [Symlink] WHERE [ElementType]=@ElementType AND [ElementID]=@ElementID",
				new Dictionary<string, object> { { @"@ElementType", (int) type }, { @"@ElementID", elementID } }));
		}

		/// <summary>The elements that show the given one.</summary>
		public static List<int> GetSymlinkIDs(WebProject project, SymlinkElementType type, int targetID)
		{
			if (targetID <= 0)
			{
				return new List<int>();
			}

			return project.Querier.ExecuteTable(
					@"SELECT [ElementID] FROM [Symlink] WHERE [ElementType]=@ElementType AND [TargetID]=@TargetID ORDER BY [ID]",
					new Dictionary<string, object> { { @"@ElementType", (int) type }, { @"@TargetID", targetID } })
				.Rows.Cast<DataRow>().Select(r => DBHelper.ReadFieldInteger(r[@"ElementID"])).ToList();
		}

		public static bool IsTarget(WebProject project, SymlinkElementType type, int elementID)
		{
			return GetSymlinkIDs(project, type, elementID).Count > 0;
		}

		/// <summary>Makes the element show the target (replacing the target it showed before).</summary>
		public static void SetTarget(WebProject project, SymlinkElementType type, int elementID, int targetID)
		{
			RemoveSymlink(project, type, elementID);
			project.Querier.ExecuteInsert(
				@"INSERT INTO [Symlink] ([ElementType], [ElementID], [TargetID]) VALUES (@ElementType, @ElementID, @TargetID)",
				new DataCacheInformation(@"Symlink"),
				new Dictionary<string, object> { { @"@ElementType", (int) type }, { @"@ElementID", elementID }, { @"@TargetID", targetID } });
		}

		/// <summary>The element no longer shows another element.</summary>
		public static void RemoveSymlink(WebProject project, SymlinkElementType type, int elementID)
		{
			project.Querier.ExecuteNonQuery(
				@"DELETE FROM [Symlink] WHERE [ElementType]=@ElementType AND [ElementID]=@ElementID",
				new DataCacheInformation(@"Symlink"),
				new Dictionary<string, object> { { @"@ElementType", (int) type }, { @"@ElementID", elementID } });
		}

		/// <summary>
		/// Forgets a deleted element: its own link, and the links of the elements that showed it;
		/// returns those elements (the caller deletes them, they have nothing to show any more).
		/// </summary>
		public static List<int> ForgetElement(WebProject project, SymlinkElementType type, int elementID)
		{
			var symlinkIDs = GetSymlinkIDs(project, type, elementID);
			project.Querier.ExecuteNonQuery(
				@"DELETE FROM [Symlink] WHERE [ElementType]=@ElementType AND ([ElementID]=@ID OR [TargetID]=@ID)",
				new DataCacheInformation(@"Symlink"),
				new Dictionary<string, object> { { @"@ElementType", (int) type }, { @"@ID", elementID } });
			return symlinkIDs;
		}
	}
}
