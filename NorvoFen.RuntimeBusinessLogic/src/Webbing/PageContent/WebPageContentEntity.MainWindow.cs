namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent
{
	using System.Collections.Generic;
	using System.Data;
	using NorvoFen.RuntimeBase.ThreadPooling;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using ZetaAsync;

	public abstract partial class WebPageContentEntity : IOrderPosition
	{
		/// <summary>Writes the entity; a content row is the same in every output flavor.</summary>
		public void Store(StoreInformation storeInformation)
		{
			Store();
		}

		/// <summary>Reads the entity's row again, dropping changes not stored.</summary>
		public void Reload()
		{
			if (ID <= 0)
			{
				return;
			}

			var table = WebProject.Querier.ExecuteTable(
				string.Format(@"SELECT * FROM [{0}] WHERE [ID]=@ID", TableName),
				new Dictionary<string, object> { { @"@ID", ID } });
			if (table.Rows.Count > 0)
			{
				Read(table.Rows[0]);
			}
		}

		/// <summary>Writes the position at once or in the background, as the information says; its callback runs afterwards.</summary>
		public void StoreOrderPosition(OrderPositionStoreInformation information)
		{
			StoreOrderPositionHelper.Run(StoreOrderPosition, information, @"Storing the position of a " + TableName + @".");
		}
	}

	/// <summary>Runs a store of positions as an <see cref="OrderPositionStoreInformation"/> asks.</summary>
	public static class StoreOrderPositionHelper
	{
		public static void Run(System.Action store, OrderPositionStoreInformation information, string description)
		{
			var postExecute = information?.PostExecuteCallback as ThreadQueuePostExecuteCallback;
			if (information != null && information.AsynchronousMode != AsynchronousMode.Synchronous)
			{
				ThreadPoolManager.Instance.QueueWorkItem(description, _ => store(), ThreadQueueWorkItemPriority.Normal, postExecute);
				return;
			}

			System.Exception error = null;
			try
			{
				store();
			}
			catch (System.Exception x)
			{
				error = x;
			}

			postExecute?.Invoke(new ThreadQueuePostExecuteCallbackParameters(error));
			if (error != null)
			{
				throw error;
			}
		}
	}
}
