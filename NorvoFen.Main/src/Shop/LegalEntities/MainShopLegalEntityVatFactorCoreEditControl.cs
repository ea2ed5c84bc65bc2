/*
 * Wraps a percent spin editor for a VAT factor: Initialize takes a fraction and shows it as a
 * percentage, GetFactor converts back, and every edit requests a UI update.
 */
using System;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Shop.LegalEntities;

public partial class MainShopLegalEntityVatFactorCoreEditControl : DevExpressXtraUserControlBase
{
    public MainShopLegalEntityVatFactorCoreEditControl()
    {
        InitializeComponent();
    }

    private void notifyNeedUpdateUI()
    {
        NotifyNeedUpdateUI();
        PerformUpdateUI(null);
    }

    public void Initialize(decimal factor)
    {
        // A factor of 0.123456 becomes 12.3456 and shows as 12.35.
        vatFactorControl.Value = Math.Round(factor * 100, 2);
    }

    public decimal GetFactor()
    {
        return vatFactorControl.Value / 100;
    }

    public bool CanStore => true;

    private void vatFactorControl_EditValueChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }
}
