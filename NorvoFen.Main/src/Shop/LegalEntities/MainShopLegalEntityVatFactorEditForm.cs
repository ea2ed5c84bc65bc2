/*
 * Hosts the VAT-factor editor in an OK/Cancel dialog and passes Initialize and GetFactor straight
 * through to it. Each list-fill and item-fill step runs the base form's version first, then the
 * embedded control's. On load the form fills lists, then controls, then refreshes the UI, and OK
 * copies the controls back to the item.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;

namespace NorvoFen.Main.Shop.LegalEntities;

public partial class MainShopLegalEntityVatFactorEditForm : DevExpressXtraFormBase
{
    public MainShopLegalEntityVatFactorEditForm()
    {
        InitializeComponent();
    }

    public void Initialize(decimal factor)
    {
        contentControl.Initialize(factor);
    }

    public decimal GetFactor()
    {
        return contentControl.GetFactor();
    }

    protected override void InitiallyFillLists()
    {
        base.InitiallyFillLists();
        contentControl.InitiallyFillLists();
    }

    protected override void FillItemToControls()
    {
        base.FillItemToControls();
        contentControl.FillItemToControls();
    }

    protected override void FillControlsToItem()
    {
        base.FillControlsToItem();
        contentControl.FillControlsToItem();
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
        // Skips updates in the designer and during app shutdown; OK is enabled only while the
        // content control can store, which it reports as always true.
        if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
        {
            base.DoUpdateUI(information);
            CmdOK.Enabled = contentControl.CanStore;
        }
    }

    private void MainShopOptionValueEditSingleLineHtmlForm_Load(object sender, EventArgs e)
    {
        CenterToParent();
        InitiallyFillLists();
        FillItemToControls();
        PerformUpdateUI();
    }

    private void CmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            FillControlsToItem();
        }
        catch (ValidationException)
        {
            // Clearing DialogResult keeps the dialog open when validation fails, since OK's own
            // DialogResult would otherwise close it; the exception is then rethrown.
            DialogResult = DialogResult.None;
            throw;
        }
    }

    private void integerControl_EditValueChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
    }
}
