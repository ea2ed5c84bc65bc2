namespace NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper
{
	using System.ComponentModel;

	/// <summary>How the value of an article attribute is entered. The value editor names the kinds by their controls.</summary>
	public enum ShopArticleAttribute
	{
		[Description(@"Text (einzeilig)")]
		Text,
		[Description(@"Text (mehrzeilig)")]
		TextMultiLIne,
		[Description(@"Zahl")]
		Numeric,
		[Description(@"Auswahlliste")]
		Select,

		[Description(@"Text (einzeilig)")]
		SingleLineText = Text,
		[Description(@"Text (mehrzeilig)")]
		MultiLineText = TextMultiLIne,
		[Description(@"Auswahlliste")]
		SelectText = Select
	}
}
