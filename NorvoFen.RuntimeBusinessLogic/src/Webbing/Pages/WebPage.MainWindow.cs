namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
	using ZetaAsync;

	public partial class WebPage
	{
		/// <summary>Writes the position at once or in the background, as the information says; its callback runs afterwards.</summary>
		public void StoreOrderPosition(OrderPositionStoreInformation information)
		{
			StoreOrderPositionHelper.Run(StoreOrderPosition, information, @"Storing the position of a page.");
		}
	}
}
