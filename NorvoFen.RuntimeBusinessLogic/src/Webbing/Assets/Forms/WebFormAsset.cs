/*
 * Keeps one e-mail form of a project in the database. Store writes the [FormAsset] row, Elements
 * reads the form's rows from [FormAssetElement], and Delete removes both. An element stores itself
 * with its form's ID, so a form must be stored before its elements are.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// A form of a project whose entries are sent by e-mail; a row of [FormAsset] with its
	/// <see cref="Elements"/> in [FormAssetElement].
	/// </summary>
	public class WebFormAsset : WebEntityBase, IEmpty
	{
		public WebFormAsset(WebProject webProject)
			: base(webProject)
		{
		}

		public int ID { get; private set; }

		public string ObjectID { get; set; }

		public string Name { get; set; }

		/// <summary>Where the form's entries are sent to.</summary>
		public string EMailAddress { get; set; }

		public string EMailSubject { get; set; }

		/// <summary>
		/// A form that has no row yet counts as empty only while it also has no name.
		/// </summary>
		public bool IsEmpty => ID <= 0 && string.IsNullOrEmpty(Name);

		/// <summary>The form's elements in their order.</summary>
		public IEnumerable<WebFormAssetElement> Elements
		{
			get
			{
				// Each access runs the query again and makes new element objects, so changes to
				// elements from one access are lost unless they are stored before the next. A form
				// not yet stored queries with ID 0.
				var table = WebProject.Querier.ExecuteTable(
					@"SELECT [ID], [ElementType], [IsMultiLine], [Name], [OrderPosition] FROM [FormAssetElement]
					WHERE [FormAssetID]=@ID ORDER BY [OrderPosition], [ID]",
					new Dictionary<string, object> { { @"@ID", ID } });
				var result = new List<WebFormAssetElement>();
				foreach (DataRow row in table.Rows)
				{
					var element = new WebFormAssetElement(this);
					element.Read(row);
					result.Add(element);
				}

				return result;
			}
		}

		public void Store()
		{
			// The ObjectID is set once, as a GUID of 32 hex digits, and kept on later stores, so
			// updates never change it.
			if (string.IsNullOrEmpty(ObjectID))
			{
				ObjectID = Guid.NewGuid().ToString(@"N");
			}

			var parameters = new Dictionary<string, object>
			{
				{ @"@ObjectID", ObjectID },
				{ @"@Name", Name },
				{ @"@EMailAddress", EMailAddress },
				{ @"@EMailSubject", EMailSubject }
			};
			var cacheInformation = new DataCacheInformation(@"FormAsset");
			// An ID of 0 or less means there is no row yet. The insert returns the new ID, which
			// later stores use to update that row.
			if (ID <= 0)
			{
				ID = (int) WebProject.Querier.ExecuteInsert(
					@"INSERT INTO [FormAsset] ([ObjectID], [Name], [EMailAddress], [EMailSubject])
					VALUES (@ObjectID, @Name, @EMailAddress, @EMailSubject)",
					cacheInformation, parameters);
			}
			else
			{
				parameters[@"@ID"] = ID;
				WebProject.Querier.ExecuteNonQuery(
					@"UPDATE [FormAsset] SET [ObjectID]=@ObjectID, [Name]=@Name, [EMailAddress]=@EMailAddress,
						[EMailSubject]=@EMailSubject WHERE [ID]=@ID",
					cacheInformation, parameters);
			}
		}

		/// <summary>Removes the form with its elements.</summary>
		public void Delete()
		{
			if (ID <= 0)
			{
				return;
			}

			var parameters = new Dictionary<string, object> { { @"@ID", ID } };
			// Elements are removed before the form, both using the same parameter set. If the
			// second delete fails, the form row stays without its elements.
			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [FormAssetElement] WHERE [FormAssetID]=@ID", new DataCacheInformation(@"FormAssetElement"), parameters);
			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [FormAsset] WHERE [ID]=@ID", new DataCacheInformation(@"FormAsset"), parameters);
			// Only the ID is reset; the values stay, so a later Store inserts a new row with the
			// same ObjectID.
			ID = 0;
		}

		internal void Read(DataRow row)
		{
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			ObjectID = DBHelper.ReadFieldString(row[@"ObjectID"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			EMailAddress = DBHelper.ReadFieldString(row[@"EMailAddress"]);
			EMailSubject = DBHelper.ReadFieldString(row[@"EMailSubject"]);
		}

		public override string ToString()
		{
			return Name ?? base.ToString();
		}
	}
}
