using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis;
namespace NorvoFen.Main.Shop.Grundpreis;
/// <summary>
/// An edit control that shows the unit price ("Grundpreis") inputs of a shop article or variant,
/// driven by <see cref="GrundpreisControlHelper"/> and stored by <see cref="GrundpreisStoreHelper"/>.
/// </summary>
public interface IGrundpreisControl
{
    DevExpressXtraUserControlBase Owner { get; set; }
    decimal Preis { get; }
    string CurrencyCode { get; }
    ShopCalculatedGrundpreis LatestCalculationResult { get; set; }
    MyCheckEdit GrundpreisCheckEdit { get; }
    MyLabelControl GrundpreisLabel { get; }
    MySpinEdit GrundpreisMasseinheitValueControl { get; }
    MyLabelControl GrundpreisMasseinheitLabel { get; }
    MyComboBoxEdit GrundpreisMasseinheitUnitControl { get; }
    MySpinEdit GrundpreisBasiseinheitValueControl { get; }
    MyLabelControl GrundpreisBasiseinheitLabel { get; }
    MyComboBoxEdit GrundpreisBasiseinheitUnitControl { get; }
}
