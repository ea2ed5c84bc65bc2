/*
 * Reads a project's assets and asset categories from its database and answers questions about
 * them: lookups by ID, ObjectID, category, type or file name, counts, distinct names, and whether
 * page content refers to an asset. Every asset lookup goes through readAssets and every category
 * lookup goes through readCategories. Each of these runs one query per call, builds new objects
 * from the rows and returns them as a list. Nothing is kept between calls, so two lookups of the
 * same row give two separate objects. The only write is in GetAssetCategoryByName with
 * createIfMissing, which stores a new category.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.Usages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Finds the assets and asset categories of a project in its database.</summary>
	public class WebAssetManager
	{
		/// <summary>The image category that images imported without a chosen category go into.</summary>
		public const string AutoImportedCategoryName = @"Automatisch importiert";

		/// <summary>
		/// The columns of every asset query, so that readAssets can hand any row to the asset's
		/// Read, whichever lookup produced it.
		/// </summary>
		private const string AssetColumns =
			@"[ID], [ObjectID], [Type], [CategoryID], [Name], [Description], [FileName], [OrderPosition], [NotDeletable],
				[Compression], [TransformationsXml], [UICategoryName]";

		/// <summary>
		/// The columns that every category query reads for WebAssetCategory.Read.
		/// </summary>
		private const string CategoryColumns = @"[ID], [ObjectID], [ParentID], [Type], [Name], [UIName]";

		public WebAssetManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		// ---------------------------------------------------------------- assets

		public string GenerateAssetObjectID(WebAsset asset)
		{
			// The asset plays no part here: each call gives a fresh GUID written as 32 hex digits
			// without hyphens.
			return Guid.NewGuid().ToString(@"N");
		}

		public WebAsset GetAssetByObjectID(string objectID)
		{
			// If several rows share the ObjectID, the first by OrderPosition and then ID wins.
			// Both types match here, so the result can be an image or a file.
			return readAssets(@"WHERE [ObjectID]=@p", objectID).FirstOrDefault();
		}

		public WebImageAsset GetImageAssetByID(int id)
		{
			// The ID of a file asset gives null, because OfType drops the WebFileAsset that
			// readAssets makes for that row.
			return readAssets(@"WHERE [ID]=@p", id).OfType<WebImageAsset>().FirstOrDefault();
		}

		/// <summary>The image of an object ID, or of an object ID string ("oid://image/…") as article values keep it.</summary>
		public WebImageAsset GetImageAssetByObjectID(string objectID)
		{
			// A null or empty value gives null without running a query.
			return string.IsNullOrEmpty(objectID)
				? null
				: readAssets(@"WHERE [ObjectID]=@p", WebHelper.ExtractObjectIDString(objectID, ObjectType.Image)).OfType<WebImageAsset>().FirstOrDefault();
		}

		/// <summary>As <see cref="GetImageAssetByObjectID"/>; the asset is read at once.</summary>
		public WebImageAsset GetImageAssetByObjectIDLazy(string objectID)
		{
			return GetImageAssetByObjectID(objectID);
		}

		/// <summary>The image whose file in the project has this name.</summary>
		public WebImageAsset GetImageAssetByWorkingCopyFileName(string fileName)
		{
			// Reads every image and compares only the last part of each stored relative FileName,
			// ignoring case. For example, a FileName of "img/logo.png" matches "LOGO.PNG".
			return GetAllImageAssets().FirstOrDefault(
				a => string.Equals(Path.GetFileName(a.FileName), fileName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The image whose name in the generated website (its visual output file name) is this.</summary>
		public WebImageAsset GetImageAssetByVisualWorkingCopyFileName(string fileName)
		{
			// Asks each image for its output name, passing null, and returns the first one that is
			// equal ignoring case. All images are read on every call.
			return GetAllImageAssets().FirstOrDefault(
				a => string.Equals(a.GetVisualOutputFileName(null), fileName, StringComparison.OrdinalIgnoreCase));
		}

		public WebImageAsset GetImageAssetByVisualContentCopyFileName(string fileName)
		{
			return GetImageAssetByVisualWorkingCopyFileName(fileName);
		}

		public WebImageAssetCollection GetImageAssetsByCategoryID(int categoryID)
		{
			return new WebImageAssetCollection(GetAssetsByCategoryID(categoryID).OfType<WebImageAsset>());
		}

		public WebImageAssetCollection GetAllImageAssets()
		{
			// Cast cannot meet a file here: readAssets makes a WebImageAsset for every row whose
			// type is not File, so each Image row gives one.
			return new WebImageAssetCollection(readAssets(@"WHERE [Type]=@p", (int) AssetType.Image).Cast<WebImageAsset>());
		}

		public IEnumerable<int> GetAllImageAssetIDs()
		{
			return GetAllImageAssets().Select(a => a.ID).ToList();
		}

		public WebFileAsset GetFileAssetByID(int id, DataCacheUsage cacheUsage = DataCacheUsage.DefaultCaching)
		{
			// Only a row of file type gives a result; the ID of an image gives null.
			return readAssets(@"WHERE [ID]=@p", id).OfType<WebFileAsset>().FirstOrDefault();
		}

		public WebFileAsset GetFileAssetByObjectID(string objectID)
		{
			return string.IsNullOrEmpty(objectID)
				? null
				: readAssets(@"WHERE [ObjectID]=@p", objectID).OfType<WebFileAsset>().FirstOrDefault();
		}

		public List<WebFileAsset> GetFileAssetsByCategory(WebAssetCategory category)
		{
			// A null category gives null, not an empty list.
			return category == null ? null : GetAssetsByCategoryID(category.ID).OfType<WebFileAsset>().ToList();
		}

		public List<WebFileAsset> GetAllFileAssets()
		{
			// readAssets turns every File row into a WebFileAsset, so Cast never meets an image.
			return readAssets(@"WHERE [Type]=@p", (int) AssetType.File).Cast<WebFileAsset>().ToList();
		}

		public IEnumerable<int> GetAllFileAssetIDs()
		{
			return GetAllFileAssets().Select(a => a.ID).ToList();
		}

		/// <summary>The assets of a category, in their order.</summary>
		public IEnumerable<WebAsset> GetAssetsByCategoryID(int categoryID)
		{
			// Assets of both types are returned, in the OrderPosition-then-ID order that
			// readAssets gives every asset query.
			return readAssets(@"WHERE [CategoryID]=@p", categoryID);
		}

		public int CountAssetsInCategory(WebAssetCategory category)
		{
			// Counts rows in the database without building assets. A null category throws before
			// any query, because category.ID is read first.
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT COUNT(*) FROM [Asset] WHERE [CategoryID]=@p",
				new Dictionary<string, object> { { @"@p", category.ID } }));
		}

		/// <summary>The assets of a type that a user can pick: those that have a category.</summary>
		public long CountSelectableAssetsByType(AssetType type)
		{
			// The subquery keeps only assets whose CategoryID is the ID of an existing category
			// row. An asset with a NULL CategoryID, or whose category no longer exists, is not
			// counted, because in SQL a NULL or an unmatched value IN (...) is not true.
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT COUNT(*) FROM [Asset] WHERE [Type]=@p AND [CategoryID] IN (SELECT [ID] FROM [AssetCategory])",
				new Dictionary<string, object> { { @"@p", (int) type } }));
		}

		/// <summary>The category names the user typed for the assets of a type, each once, sorted.</summary>
		public IEnumerable<string> GetAllDistinctUICategoryNames(AssetType type)
		{
			// [UICategoryName]<>'' leaves out both empty names and NULLs, because a comparison
			// with NULL is not true.
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT DISTINCT [UICategoryName] FROM [Asset] WHERE [Type]=@p AND [UICategoryName]<>'' ORDER BY [UICategoryName]",
				new Dictionary<string, object> { { @"@p", (int) type } });
			return table.Rows.Cast<DataRow>().Select(r => DBHelper.ReadFieldString(r[0])).ToList();
		}

		/// <summary>Whether a page element's values name the image (by its ObjectID).</summary>
		public bool IsImageAssetBeingReferenced(WebImageAsset asset)
		{
			return isReferenced(asset.ObjectID);
		}

		/// <summary>The articles that use the images.</summary>
		public ImageAssetUsage[] GetImageAssetsUsages(WebImageAssetCollection assets)
		{
			return ImageAssetUsageDeterminationController.GetUsages(assets, false);
		}

		public bool IsFileAssetBeingReferenced(WebFileAsset asset)
		{
			return isReferenced(asset.ObjectID);
		}

		private bool isReferenced(string objectID)
		{
			// An asset with no ObjectID yet cannot be named anywhere, so no query runs.
			if (string.IsNullOrEmpty(objectID))
			{
				return false;
			}

			// instr finds the ObjectID anywhere in the stored text, so this is a substring match,
			// not a parse of the values. The five counts are added, and a hit in any one table
			// makes the asset referenced. For example, counts 0, 2, 0, 0, 1 add up to 3, which
			// gives true.
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT (SELECT COUNT(*) FROM [PageItem] WHERE instr([FieldValues], @p) > 0)
					+ (SELECT COUNT(*) FROM [Container] WHERE instr([FieldValues], @p) > 0)
					+ (SELECT COUNT(*) FROM [Paragraph] WHERE instr([FieldValues], @p) > 0)
					+ (SELECT COUNT(*) FROM [ParagraphColumn] WHERE instr([FieldValues], @p) > 0)
					+ (SELECT COUNT(*) FROM [ProjectSetting] WHERE instr([Value], @p) > 0)",
				new Dictionary<string, object> { { @"@p", objectID } })) > 0;
		}

		private IEnumerable<WebAsset> readAssets(string where, object value)
		{
			// The where text is pasted into the SQL, while the value goes in as @p; every caller
			// here passes a fixed clause. The ORDER BY gives every lookup the same order, and the
			// callers' FirstOrDefault takes the first row in that order.
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT " + AssetColumns + @" FROM [Asset] " + where + @" ORDER BY [OrderPosition], [ID]",
				new Dictionary<string, object> { { @"@p", value } });
			var result = new List<WebAsset>();
			foreach (DataRow row in table.Rows)
			{
				// The row's type picks the class: File gives a WebFileAsset, and every other
				// value, Image or not, gives a WebImageAsset. The asset's Read then fills it from
				// the row.
				WebAsset asset = (AssetType) DBHelper.ReadFieldInteger(row[@"Type"]) == AssetType.File
					? new WebFileAsset(WebProject)
					: new WebImageAsset(WebProject);
				asset.Read(row);
				result.Add(asset);
			}

			return result;
		}

		/// <summary>The e-mail addresses entered for the project's forms, each once, sorted.</summary>
		public IEnumerable<string> GetDistinctEnteredFormEMailAddresses()
		{
			// Reads the [FormAsset] table, not assets; [EMailAddress]<>'' leaves out empty and
			// NULL addresses alike.
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT DISTINCT [EMailAddress] FROM [FormAsset] WHERE [EMailAddress]<>'' ORDER BY [EMailAddress]", null);
			return table.Rows.Cast<DataRow>().Select(r => DBHelper.ReadFieldString(r[0])).ToList();
		}

		// ---------------------------------------------------------------- categories

		public WebAssetCategory GetAssetCategoryByID(int id)
		{
			// An ID with no row gives null.
			return readCategories(@"WHERE [ID]=@p", id).FirstOrDefault();
		}

		/// <summary>The category by its ID (a number) or else by its ObjectID.</summary>
		public WebAssetCategory GetAssetCategoryByIDOrObjectID(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return null;
			}

			// A value that parses as an int is taken only as an ID. For example, "12" looks up ID
			// 12 and never an ObjectID "12", while "a1b2" does not parse and is looked up as an
			// ObjectID.
			return int.TryParse(value, out var id)
				? GetAssetCategoryByID(id)
				: readCategories(@"WHERE [ObjectID]=@p", value).FirstOrDefault();
		}

		/// <summary>The image category of that name; with <paramref name="createIfMissing"/> a new top-level one is stored when none is.</summary>
		public WebAssetCategory GetAssetCategoryByName(string name, bool createIfMissing)
		{
			// The lookup matches on the name alone; if several rows have that name, the first by
			// Name and then ID wins.
			var category = readCategories(@"WHERE [Name]=@p", name).FirstOrDefault();
			if (category == null && createIfMissing)
			{
				// The new category gets the Image type and no parent, and Store writes it at once
				// so that later calls find it.
				category = new WebAssetCategory(WebProject) { Type = AssetType.Image, Name = name };
				category.Store();
			}

			return category;
		}

		/// <summary>The category that images go into when they are imported without a chosen one; made when missing.</summary>
		public WebAssetCategory GetImageAssetAutoImportedCategory(StoreInformation storeInformation)
		{
			// Stores the category on the first call if it is missing; later calls read it back by
			// name.
			return GetAssetCategoryByName(AutoImportedCategoryName, true);
		}

		public WebAssetCategoryCollection GetRootAssetCategories(AssetType type)
		{
			// All categories of the type are read, and the ParentID <= 0 filter runs in memory, so
			// the rows of child categories are loaded too.
			return new WebAssetCategoryCollection(
				readCategories(@"WHERE [Type]=@p", (int) type).Where(c => c.ParentID <= 0));
		}

		public WebAssetCategoryCollection GetAssetCategoriesByType(AssetType type)
		{
			return new WebAssetCategoryCollection(readCategories(@"WHERE [Type]=@p", (int) type));
		}

		public WebAssetCategoryCollection GetAllAssetCategories()
		{
			// @p is bound to null, so "@p IS NULL" holds for every row and all categories of every
			// type are read. This fills the where clause and value that readCategories takes.
			return new WebAssetCategoryCollection(readCategories(@"WHERE @p IS NULL", null));
		}

		public WebAssetCategoryCollection GetChildAssetCategories(WebAssetCategory parent)
		{
			// Gives only direct children. The parent must not be null, because parent.ID is read
			// before the query.
			return new WebAssetCategoryCollection(readCategories(@"WHERE [ParentID]=@p", parent.ID));
		}

		private IEnumerable<WebAssetCategory> readCategories(string where, object value)
		{
			// Categories are ordered by Name and then ID, while assets follow their OrderPosition.
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT " + CategoryColumns + @" FROM [AssetCategory] " + where + @" ORDER BY [Name], [ID]",
				new Dictionary<string, object> { { @"@p", value } });
			var result = new List<WebAssetCategory>();
			foreach (DataRow row in table.Rows)
			{
				var category = new WebAssetCategory(WebProject);
				category.Read(row);
				result.Add(category);
			}

			return result;
		}
	}
}
