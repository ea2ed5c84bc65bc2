namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.Usages
{
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using NorvoFen.Data;

	/// <summary>Finds the places in a project that use image assets.</summary>
	public static partial class ImageAssetUsageDeterminationController
	{
		/// <summary>
		/// The articles whose values name one of the images (by its ObjectID), with their pages.
		/// With <paramref name="firstOnly"/> the search ends at the first usage.
		/// </summary>
		public static ImageAssetUsage[] GetUsages(WebImageAssetCollection images, bool firstOnly)
		{
			var result = new List<ImageAssetUsage>();
			foreach (var image in images.Where(i => !string.IsNullOrEmpty(i.ObjectID)))
			{
				var table = image.WebProject.Querier.ExecuteTable(
					@"SELECT [PageItem].[ID] AS [ArticleID], [PageItem].[Name] AS [ArticleName],
						[Page].[ID] AS [PageID], [Page].[Name] AS [PageName]
					FROM [PageItem] LEFT JOIN [Page] ON [Page].[ID]=[PageItem].[PageID]
					WHERE instr([PageItem].[FieldValues], @oid) > 0
					ORDER BY [PageItem].[ID]",
					new Dictionary<string, object> { { @"@oid", image.ObjectID } });
				foreach (DataRow row in table.Rows)
				{
					result.Add(new ImageAssetUsage
					{
						ImageAssetID = image.ID,
						ArticleID = DBHelper.ReadFieldInteger(row[@"ArticleID"]),
						ArticleName = DBHelper.ReadFieldString(row[@"ArticleName"]),
						PageID = DBHelper.ReadFieldInteger(row[@"PageID"]),
						PageName = DBHelper.ReadFieldString(row[@"PageName"])
					});
					if (firstOnly)
					{
						return result.ToArray();
					}
				}
			}

			return result.ToArray();
		}
	}
}
