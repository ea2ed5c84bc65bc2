namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using System.Collections.Generic;
	using ZetaAsync;

	public partial class WebArticle : IOrderPosition
	{
		/// <summary>Reads the article's row again, dropping changes not stored.</summary>
		public void Reload()
		{
			if (ID <= 0)
			{
				return;
			}

			var table = WebProject.Querier.ExecuteTable(
				@"SELECT * FROM [PageItem] WHERE [ID]=@ID",
				new Dictionary<string, object> { { @"@ID", ID } });
			if (table.Rows.Count > 0)
			{
				Read(table.Rows[0]);
			}
		}

		/// <summary>Writes the position at once or in the background, as the information says; its callback runs afterwards.</summary>
		public void StoreOrderPosition(OrderPositionStoreInformation information)
		{
			StoreOrderPositionHelper.Run(StoreOrderPosition, information, @"Storing the position of an article.");
		}
	}
}
