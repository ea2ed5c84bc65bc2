namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	/// <summary>
	/// An item sold by quantity that shows a unit price (Grundpreis): its price is for the
	/// Masseinheit (e.g. 250 g), the unit price is given per Basiseinheit (e.g. 1 kg).
	/// </summary>
	public interface IShopGrundpreisCapable
	{
		bool? UseGrundpreis { get; set; }
		decimal? GrundpreisMasseinheitValue { get; set; }
		string GrundpreisMasseinheitUnit { get; set; }
		decimal? GrundpreisBasiseinheitValue { get; set; }
		string GrundpreisBasiseinheitUnit { get; set; }
		decimal? LatestCalculationResultValue1 { get; set; }
		string LatestCalculationResultUnit1 { get; set; }
		decimal? LatestCalculationResultValue2 { get; set; }
		string LatestCalculationResultUnit2 { get; set; }
	}
}
