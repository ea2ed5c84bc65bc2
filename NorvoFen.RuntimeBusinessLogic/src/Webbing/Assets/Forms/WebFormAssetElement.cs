/*
 * Keeps one element of a form as a row of [FormAssetElement], linked to the form by the form's ID.
 * Store inserts or updates the whole row, StoreOrderPosition writes only the position, and Delete
 * removes the row. Read fills the element from a row that WebFormAsset.Elements has queried.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Forms
{
	using System.Collections.Generic;
	using System.Data;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using ZetaAsync;

	/// <summary>An element (a field, a text, a separator) of a form; a row of [FormAssetElement].</summary>
	public class WebFormAssetElement : WebEntityBase
	{
		public WebFormAssetElement(WebFormAsset form)
			: base(form.WebProject)
		{
			Form = form;
		}

		public WebFormAsset Form { get; }

		public int ID { get; private set; }

		public FormAssetElementType ElementType { get; set; }

		public bool IsMultiLine { get; set; }

		public string Name { get; set; }

		public int OrderPosition { get; set; }

		public void Store()
		{
			// Form.ID is read at each Store, so an element stored before its form is written with
			// 0 as its form ID.
			var parameters = new Dictionary<string, object>
			{
				{ @"@FormAssetID", Form.ID },
				{ @"@ElementType", (int) ElementType },
				{ @"@IsMultiLine", IsMultiLine ? 1 : 0 },
				{ @"@Name", Name },
				{ @"@OrderPosition", OrderPosition }
			};
			var cacheInformation = new DataCacheInformation(@"FormAssetElement");
			// An element not yet stored gets its row here and keeps the new ID for later updates.
			if (ID <= 0)
			{
				ID = (int) WebProject.Querier.ExecuteInsert(
					@"INSERT INTO [FormAssetElement] ([FormAssetID], [ElementType], [IsMultiLine], [Name], [OrderPosition])
					VALUES (@FormAssetID, @ElementType, @IsMultiLine, @Name, @OrderPosition)",
					cacheInformation, parameters);
			}
			else
			{
				parameters[@"@ID"] = ID;
				WebProject.Querier.ExecuteNonQuery(
					@"UPDATE [FormAssetElement] SET [FormAssetID]=@FormAssetID, [ElementType]=@ElementType,
						[IsMultiLine]=@IsMultiLine, [Name]=@Name, [OrderPosition]=@OrderPosition WHERE [ID]=@ID",
					cacheInformation, parameters);
			}
		}

		/// <summary>Writes only the position in the form; the write is done before the call returns.</summary>
		public void StoreOrderPosition(object threadPoolManager, object postExecuteCallback, AsynchronousMode asynchronousMode, object userValue)
		{
			// Sets only [OrderPosition] and leaves the row's other columns as they are, even if
			// the element's other values have changed in memory.
			WebProject.Querier.ExecuteNonQuery(
				@"UPDATE [FormAssetElement] SET [OrderPosition]=@OrderPosition WHERE [ID]=@ID",
				new DataCacheInformation(@"FormAssetElement"),
				new Dictionary<string, object> { { @"@OrderPosition", OrderPosition }, { @"@ID", ID } });
		}

		public void Delete()
		{
			if (ID <= 0)
			{
				return;
			}

			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [FormAssetElement] WHERE [ID]=@ID",
				new DataCacheInformation(@"FormAssetElement"),
				new Dictionary<string, object> { { @"@ID", ID } });
			// The values stay after the row is removed, so a later Store inserts the element again
			// with a new ID.
			ID = 0;
		}

		internal void Read(DataRow row)
		{
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			// The stored number is cast back to the enum. The numbers follow the enum's order,
			// from Text as 0 to FileUpload as 7, matching the (int) cast in Store.
			ElementType = (FormAssetElementType) DBHelper.ReadFieldInteger(row[@"ElementType"]);
			IsMultiLine = DBHelper.ReadFieldBoolean(row[@"IsMultiLine"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			OrderPosition = DBHelper.ReadFieldInteger(row[@"OrderPosition"]);
		}
	}
}
