namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// A category (an album of images, a folder of files) that groups the assets of one
	/// <see cref="AssetType"/>; a row of the [AssetCategory] table. Categories nest through
	/// <see cref="Parent"/>.
	/// </summary>
	public class WebAssetCategory : WebEntityBase, IEmpty
	{
		public WebAssetCategory(WebProject webProject)
			: base(webProject)
		{
		}

		public int ID { get; private set; }

		public string ObjectID { get; set; }

		public AssetType Type { get; set; }

		public string Name { get; set; }

		/// <summary>The name shown to the user, when it differs from <see cref="Name"/>.</summary>
		public string UIName { get; set; }

		public string UINameIntelligent => string.IsNullOrEmpty(UIName) ? Name : UIName;

		public int ParentID { get; set; }

		public WebAssetCategory Parent
		{
			get => ParentID > 0 ? WebProject.AssetManager.GetAssetCategoryByID(ParentID) : null;
			set => ParentID = value?.ID ?? 0;
		}

		public WebAssetCategoryCollection ChildCategories => WebProject.AssetManager.GetChildAssetCategories(this);

		public bool IsEmpty => ID <= 0 && string.IsNullOrEmpty(Name);

		/// <summary>The folder in the project that belongs to the category.</summary>
		public ZlpDirectoryInfo SourceFolderAbsolute =>
			WebProject.BaseFolderPath.CombineDirectory(@"Assets", @"Categories", ID.ToString(System.Globalization.CultureInfo.InvariantCulture));

		/// <summary>The highest position of the category's assets; 0 when it has none.</summary>
		public int HighestAssetOrderPosition =>
			DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT MAX([OrderPosition]) FROM [Asset] WHERE [CategoryID]=@ID",
				new Dictionary<string, object> { { @"@ID", ID } }));

		public int CountImages()
		{
			return WebProject.AssetManager.CountAssetsInCategory(this);
		}

		public bool HasImages()
		{
			return CountImages() > 0;
		}

		public void Store()
		{
			if (string.IsNullOrEmpty(ObjectID))
			{
				ObjectID = Guid.NewGuid().ToString(@"N");
			}

			var parameters = new Dictionary<string, object>
			{
				{ @"@ObjectID", ObjectID },
				{ @"@ParentID", ParentID > 0 ? ParentID : null },
				{ @"@Type", (int) Type },
				{ @"@Name", Name },
				{ @"@UIName", UIName }
			};

			var cacheInformation = new DataCacheInformation(@"AssetCategory");
			if (ID <= 0)
			{
				ID = (int) WebProject.Querier.ExecuteInsert(
					@"INSERT INTO [AssetCategory] ([ObjectID], [ParentID], [Type], [Name], [UIName])
					VALUES (@ObjectID, @ParentID, @Type, @Name, @UIName)",
					cacheInformation, parameters);
			}
			else
			{
				parameters[@"@ID"] = ID;
				WebProject.Querier.ExecuteNonQuery(
					@"UPDATE [AssetCategory] SET [ObjectID]=@ObjectID, [ParentID]=@ParentID, [Type]=@Type,
						[Name]=@Name, [UIName]=@UIName WHERE [ID]=@ID",
					cacheInformation, parameters);
			}
		}

		/// <summary>Removes the category; its assets stay in the project without a category.</summary>
		public void Delete()
		{
			if (ID <= 0)
			{
				return;
			}

			var parameters = new Dictionary<string, object> { { @"@ID", ID } };
			WebProject.Querier.ExecuteNonQuery(
				@"UPDATE [Asset] SET [CategoryID]=NULL WHERE [CategoryID]=@ID", new DataCacheInformation(@"Asset"), parameters);
			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [AssetCategory] WHERE [ID]=@ID", new DataCacheInformation(@"AssetCategory"), parameters);
			ID = 0;
		}

		/// <summary>Removes the category with its child categories and all their assets (and files).</summary>
		public void DeleteRecursive()
		{
			foreach (var child in ChildCategories)
			{
				child.DeleteRecursive();
			}

			foreach (var asset in WebProject.AssetManager.GetAssetsByCategoryID(ID).ToList())
			{
				asset.Delete();
			}

			Delete();
		}

		/// <summary>As <see cref="DeleteRecursive()"/>; categories and assets are the same for every output, so the removal counts for all.</summary>
		public void DeleteRecursive(StoreInformation storeInformation)
		{
			DeleteRecursive();
		}

		public WebAssetCategory Clone()
		{
			return (WebAssetCategory) MemberwiseClone();
		}

		public WebAssetCategory Clone(StoreInformation storeInformation)
		{
			return Clone();
		}

		/// <summary>Takes over the values of another category (e.g. an edited clone), not its ID.</summary>
		public void CopyFrom(WebAssetCategory source)
		{
			ObjectID = source.ObjectID;
			Type = source.Type;
			Name = source.Name;
			UIName = source.UIName;
			ParentID = source.ParentID;
		}

		public void ResetID()
		{
			ID = 0;
		}

		/// <summary>Unbinds the category from its row, so that the next Store adds a new one; the ObjectID stays.</summary>
		public void ResetUnique()
		{
			ID = 0;
		}

		internal void Read(DataRow row)
		{
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			ObjectID = DBHelper.ReadFieldString(row[@"ObjectID"]);
			ParentID = DBHelper.ReadFieldInteger(row[@"ParentID"]);
			Type = (AssetType) DBHelper.ReadFieldInteger(row[@"Type"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			UIName = DBHelper.ReadFieldString(row[@"UIName"]);
		}

		public override string ToString()
		{
			return UINameIntelligent ?? base.ToString();
		}
	}
}
