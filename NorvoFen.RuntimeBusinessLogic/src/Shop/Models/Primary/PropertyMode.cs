namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	/// <summary>By what a multi-language value is told apart per legal entity.</summary>
	public enum PropertyMode
	{
		LanguageCode
	}
}
