namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// An asset of a project: a file copied into the project's folder (<see cref="FileName"/>,
	/// relative to it) and a row of the [Asset] table. A new asset (ID 0) gets its row and its
	/// file on the first <see cref="Store()"/>.
	/// </summary>
	public abstract class WebAsset : WebEntityBase, IEmpty
	{
		/// <summary>The file to copy into the project on the next <see cref="Store()"/>.</summary>
		private ZlpFileInfo _pendingSourceFile;

		protected WebAsset(WebProject webProject, AssetType type)
			: base(webProject)
		{
			Type = type;
		}

		public int ID { get; private set; }

		/// <summary>The ID that stays the same when the asset moves to another project.</summary>
		public string ObjectID { get; set; }

		public AssetType Type { get; }

		public int CategoryID { get; set; }

		public WebAssetCategory Category => CategoryID > 0 ? WebProject.AssetManager.GetAssetCategoryByID(CategoryID) : null;

		public string Name { get; set; }

		public string Description { get; set; }

		public int OrderPosition { get; set; }

		public bool IsNotDeletable { get; set; }

		/// <summary>Where an edit of the asset in a list stands: a list stores the <see cref="RuntimeBase.Model.CommitState.Modified"/> ones on commit.</summary>
		public CommitState CommitState { get; set; }

		/// <summary>The asset's file, relative to the project's folder.</summary>
		public string FileName { get; protected set; }

		public virtual bool IsEmpty => ID <= 0 && string.IsNullOrEmpty(FileName) && _pendingSourceFile == null;

		/// <summary>The asset's file in the project's folder; null before it has one.</summary>
		protected ZlpFileInfo StoredFile => string.IsNullOrEmpty(FileName) ? null : WebProject.BaseFolderPath.CombineFile(FileName);

		/// <summary>The project subfolder (relative) that the asset's file is copied into.</summary>
		protected abstract string GetTargetFolderRelative();

		/// <summary>The file name that the copied file gets in <see cref="GetTargetFolderRelative"/>.</summary>
		protected abstract string GetTargetFileName(ZlpFileInfo sourceFile);

		/// <summary>Marks a file to be copied into the project by the next <see cref="Store()"/>.</summary>
		internal void SetSourceFile(ZlpFileInfo sourceFile)
		{
			if (!sourceFile.Exists)
			{
				throw new WebProjectException(string.Format(@"The file „{0}“ does not exist.", sourceFile.FullName));
			}

			_pendingSourceFile = sourceFile;
		}

		public void Store()
		{
			Store(StoreInformation.All);
		}

		/// <summary>Copies a new file into the project's folder and writes the row; a new asset gets its ID.</summary>
		public void Store(StoreInformation storeInformation)
		{
			if (string.IsNullOrEmpty(ObjectID))
			{
				ObjectID = WebProject.AssetManager.GenerateAssetObjectID(this);
			}

			if (_pendingSourceFile != null)
			{
				var oldFile = StoredFile;
				var folderRelative = GetTargetFolderRelative();
				var folder = WebProject.BaseFolderPath.CombineDirectory(folderRelative);
				folder.CheckCreate();
				var targetName = GetTargetFileName(_pendingSourceFile);
				_pendingSourceFile.CopyTo(folder.CombineFile(targetName), true);
				FileName = ZlpPathHelper.Combine(folderRelative, targetName);
				OnFileStored(_pendingSourceFile);
				_pendingSourceFile = null;

				if (oldFile != null && !string.Equals(oldFile.FullName, StoredFile.FullName, StringComparison.OrdinalIgnoreCase))
				{
					oldFile.SafeDelete();
				}
			}

			var parameters = new Dictionary<string, object>
			{
				{ @"@ObjectID", ObjectID },
				{ @"@Type", (int) Type },
				{ @"@CategoryID", CategoryID > 0 ? CategoryID : null },
				{ @"@Name", Name },
				{ @"@Description", Description },
				{ @"@FileName", FileName },
				{ @"@OrderPosition", OrderPosition },
				{ @"@NotDeletable", IsNotDeletable ? 1 : 0 }
			};
			AddStoreParameters(parameters);

			var querier = WebProject.Querier;
			var cacheInformation = new DataCacheInformation(@"Asset");
			if (ID <= 0)
			{
				ID = (int) querier.ExecuteInsert(
					@"INSERT INTO [Asset] ([ObjectID], [Type], [CategoryID], [Name], [Description], [FileName],
						[OrderPosition], [NotDeletable], [Compression], [TransformationsXml], [UICategoryName])
					VALUES (@ObjectID, @Type, @CategoryID, @Name, @Description, @FileName,
						@OrderPosition, @NotDeletable, @Compression, @TransformationsXml, @UICategoryName)",
					cacheInformation, parameters);
			}
			else
			{
				parameters[@"@ID"] = ID;
				querier.ExecuteNonQuery(
					@"UPDATE [Asset] SET [ObjectID]=@ObjectID, [CategoryID]=@CategoryID, [Name]=@Name,
						[Description]=@Description, [FileName]=@FileName, [OrderPosition]=@OrderPosition,
						[NotDeletable]=@NotDeletable, [Compression]=@Compression,
						[TransformationsXml]=@TransformationsXml, [UICategoryName]=@UICategoryName
					WHERE [ID]=@ID",
					cacheInformation, parameters);
			}
		}

		/// <summary>Called by <see cref="Store()"/> when it has copied <paramref name="sourceFile"/> into the project as the asset's file.</summary>
		protected virtual void OnFileStored(ZlpFileInfo sourceFile)
		{
		}

		/// <summary>The values of the columns that only some kinds of assets use.</summary>
		protected virtual void AddStoreParameters(IDictionary<string, object> parameters)
		{
			parameters[@"@Compression"] = 0;
			parameters[@"@TransformationsXml"] = null;
			parameters[@"@UICategoryName"] = null;
		}

		/// <summary>Removes the row and the asset's file from the project.</summary>
		public virtual void Delete()
		{
			if (ID <= 0)
			{
				return;
			}

			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [Asset] WHERE [ID]=@ID",
				new DataCacheInformation(@"Asset"),
				new Dictionary<string, object> { { @"@ID", ID } });
			StoredFile?.SafeDelete();
			ID = 0;
			FileName = null;
		}

		/// <summary>Makes the asset new again, so that the next <see cref="Store()"/> adds a row.</summary>
		public void ResetID()
		{
			ID = 0;
		}

		/// <summary>
		/// Unbinds the asset from its row, so that the next Store adds a new one. The ObjectID stays,
		/// so that a copy can be matched to its original (as the project import does).
		/// </summary>
		public void ResetUnique()
		{
			ID = 0;
		}

		/// <summary>
		/// A new asset of <paramref name="destinationWebProject"/> with this asset's values and a copy of
		/// its file (copied by the new asset's Store): its ObjectID gets the prefix, its category is the
		/// one this asset's category became there.
		/// </summary>
		protected void CopyToOtherWebProject(
			WebAsset destination,
			string objectIDPrefix,
			IDictionary<int, int> oldNewCategoryIDs)
		{
			destination.CopyValuesFrom(this);
			destination.ObjectID = string.Format(@"({0})_{1}", objectIDPrefix, ObjectID);
			destination.FileName = null;
			destination.CategoryID = oldNewCategoryIDs.TryGetValue(CategoryID, out var categoryID) ? categoryID : 0;
			var file = _pendingSourceFile ?? StoredFile;
			if (file != null && file.Exists)
			{
				destination.SetSourceFile(file);
			}
		}

		/// <summary>
		/// Makes this (new) asset a copy of another asset of the same project in the category: its
		/// values, a new ObjectID (on Store) and a copy of its file (copied by Store).
		/// </summary>
		internal void CopyAsNewAssetFrom(WebAsset source, int categoryID)
		{
			CopyValuesFrom(source);
			ObjectID = null;
			FileName = null;
			CategoryID = categoryID;
			var file = source._pendingSourceFile ?? source.StoredFile;
			if (file != null && file.Exists)
			{
				SetSourceFile(file);
			}
		}

		internal virtual void Read(DataRow row)
		{
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			ObjectID = DBHelper.ReadFieldString(row[@"ObjectID"]);
			CategoryID = DBHelper.ReadFieldInteger(row[@"CategoryID"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			Description = DBHelper.ReadFieldString(row[@"Description"]);
			FileName = DBHelper.ReadFieldString(row[@"FileName"]);
			OrderPosition = DBHelper.ReadFieldInteger(row[@"OrderPosition"]);
			IsNotDeletable = DBHelper.ReadFieldBoolean(row[@"NotDeletable"]);
			_pendingSourceFile = null;
		}

		/// <summary>Takes over the values of another asset (e.g. an edited clone), not its identity.</summary>
		protected void CopyValuesFrom(WebAsset source)
		{
			ObjectID = source.ObjectID;
			CategoryID = source.CategoryID;
			Name = source.Name;
			Description = source.Description;
			OrderPosition = source.OrderPosition;
			IsNotDeletable = source.IsNotDeletable;
			FileName = source.FileName;
			_pendingSourceFile = source._pendingSourceFile;
		}

		public override string ToString()
		{
			return Name ?? base.ToString();
		}
	}
}
