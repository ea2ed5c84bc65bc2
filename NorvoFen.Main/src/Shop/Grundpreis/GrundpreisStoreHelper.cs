/*
 * Copies the Grundpreis settings in both directions between a stored item implementing
 * IShopGrundpreisCapable and an IGrundpreisControl editor. Each method returns without change when
 * the item or the control is null.
 */
using NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.Grundpreis;

public static class GrundpreisStoreHelper
{
	public static void FillItemToControls(IShopGrundpreisCapable item, IGrundpreisControl control)
	{
		if (item == null)
		{
			return;
		}
		if (control == null)
		{
			return;
		}
		// Missing stored values load as unchecked and zero, and CanCalcGrundpreis treats zero as
		// incomplete.
		control.GrundpreisCheckEdit.Checked = item.UseGrundpreis.GetValueOrDefault();
		control.GrundpreisMasseinheitValueControl.Value = item.GrundpreisMasseinheitValue.GetValueOrDefault();
		control.GrundpreisMasseinheitUnitControl.Text = item.GrundpreisMasseinheitUnit;
		control.GrundpreisBasiseinheitValueControl.Value = item.GrundpreisBasiseinheitValue.GetValueOrDefault();
		control.GrundpreisBasiseinheitUnitControl.Text = item.GrundpreisBasiseinheitUnit;
		// Recalculating after loading rebuilds the Basiseinheit list. The loaded Basiseinheit unit
		// is kept only if it belongs to the Masseinheit unit's group.
		GrundpreisControlHelper.RecalcEverything(control);
	}

	public static void FillControlsToItem(IGrundpreisControl control, IShopGrundpreisCapable? item)
	{
		if (item == null)
		{
			return;
		}
		if (control == null)
		{
			return;
		}
		item.UseGrundpreis = control.GrundpreisCheckEdit.Checked;
		item.GrundpreisMasseinheitValue = control.GrundpreisMasseinheitValueControl.Value;
		item.GrundpreisMasseinheitUnit = control.GrundpreisMasseinheitUnitControl.Text;
		item.GrundpreisBasiseinheitValue = control.GrundpreisBasiseinheitValueControl.Value;
		item.GrundpreisBasiseinheitUnit = control.GrundpreisBasiseinheitUnitControl.Text;
		// The result is computed again from the current field values instead of being read from
		// LatestCalculationResult. Its two value/unit pairs are stored even when the check box is
		// unchecked.
		ShopCalculatedGrundpreis shopCalculatedGrundpreis = ShopGrundpreisCalculator.CalculateGrundpreis(control.Preis, control.CurrencyCode, control.GrundpreisMasseinheitValueControl.Value, control.GrundpreisMasseinheitUnitControl.Text, control.GrundpreisBasiseinheitValueControl.Value, control.GrundpreisBasiseinheitUnitControl.Text);
		item.LatestCalculationResultValue1 = shopCalculatedGrundpreis.Value1;
		item.LatestCalculationResultUnit1 = shopCalculatedGrundpreis.Unit1;
		item.LatestCalculationResultValue2 = shopCalculatedGrundpreis.Value2;
		item.LatestCalculationResultUnit2 = shopCalculatedGrundpreis.Unit2;
	}
}
