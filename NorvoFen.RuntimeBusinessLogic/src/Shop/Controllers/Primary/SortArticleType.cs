namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	/// <summary>By what the articles of a category are put in order.</summary>
	public enum SortArticleType
	{
		Name,
		No,
		Price
	}
}
