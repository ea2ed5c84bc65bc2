/*
 * Drives the Grundpreis section of an editor that implements IGrundpreisControl. Initialize fills
 * the Masseinheit unit list from the units of every group and ties the four input fields' enabled
 * state to the check box through the owner's NeedUpdateUI cycle. It also hooks each field's change
 * event to a UI refresh followed by doRecalcEverything. That method rebuilds the Basiseinheit unit
 * list from the chosen Masseinheit unit's group, picks or keeps a Basiseinheit unit, and updates
 * the label and LatestCalculationResult.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis;
namespace NorvoFen.Main.Shop.Grundpreis;
public static class GrundpreisControlHelper
{
    private const string NoGrundpreis = "–";
    private const string GrundpreisPlaceholder = "Grundpreis: {0}";
    /// <summary>
    /// Call once per control and owner: a second call adds another set of handlers to every event.
    /// </summary>
    public static void Initialize(IGrundpreisControl control, DevExpressXtraUserControlBase owner)
    {
        control.Owner = owner;
        // Runs on every owner UI refresh, so the four inputs are editable only while the check box
        // is checked.
        owner.NeedUpdateUI += delegate
        {
            bool @checked = control.GrundpreisCheckEdit.Checked;
            control.GrundpreisMasseinheitValueControl.Enabled = @checked;
            control.GrundpreisMasseinheitUnitControl.Enabled = @checked;
            control.GrundpreisBasiseinheitValueControl.Enabled = @checked;
            control.GrundpreisBasiseinheitUnitControl.Enabled = @checked;
        };
        control.GrundpreisLabel.Text = "–";
        ShopGrundpreisUnitGroup[] groups = ShopGrundpreisHelper.GetGroups();
        // The Masseinheit list holds the units of all groups, flattened in group order; the
        // Basiseinheit list is narrowed later to one group.
        ShopGrundpreisUnit[] units = groups.SelectMany((ShopGrundpreisUnitGroup g) => g.Units).ToArray();
        control.GrundpreisMasseinheitUnitControl.Properties.Items.Clear();
        units.ForEach(delegate(ShopGrundpreisUnit u)
        {
            control.GrundpreisMasseinheitUnitControl.Properties.Items.Add(u.Unit);
        });
        // Toggling the check box only refreshes enabled states and triggers no recalculation, so
        // the label keeps its last text.
        control.GrundpreisCheckEdit.CheckedChanged += delegate
        {
            owner.PerformUpdateUI();
        };
        control.GrundpreisMasseinheitValueControl.EditValueChanged += delegate
        {
            owner.PerformUpdateUI();
            // The changed control is passed as originator, so doRecalcEverything can tell a
            // Masseinheit unit change from other edits.
            doRecalcEverything(control.GrundpreisMasseinheitValueControl, control);
        };
        control.GrundpreisMasseinheitUnitControl.SelectedIndexChanged += delegate
        {
            owner.PerformUpdateUI();
            doRecalcEverything(control.GrundpreisMasseinheitUnitControl, control);
        };
        control.GrundpreisBasiseinheitValueControl.EditValueChanged += delegate
        {
            owner.PerformUpdateUI();
            doRecalcEverything(control.GrundpreisBasiseinheitValueControl, control);
        };
        control.GrundpreisBasiseinheitUnitControl.SelectedIndexChanged += delegate
        {
            owner.PerformUpdateUI();
            doRecalcEverything(control.GrundpreisBasiseinheitUnitControl, control);
        };
    }
    /// <summary>
    /// Passes no originator, so group defaults are never applied.
    /// </summary>
    public static void RecalcEverything(IGrundpreisControl control)
    {
        doRecalcEverything(null, control);
    }
    private static void doRecalcEverything(Control? originator, IGrundpreisControl control)
    {
        // Captured before the list is cleared so the chosen unit can be restored if the rebuilt
        // list still offers it.
        string basiseinheitUnitText = control.GrundpreisBasiseinheitUnitControl.Text;
        control.GrundpreisBasiseinheitUnitControl.Properties.Items.Clear();
        if (!string.IsNullOrEmpty(control.GrundpreisMasseinheitUnitControl.Text))
        {
            ShopGrundpreisUnitGroup[] groups = ShopGrundpreisHelper.GetGroups();
            // Takes the first group with a unit that matches the Masseinheit text by EqualsNoCase.
            // If no group matches, the Basiseinheit list stays empty and its text is later set to
            // null.
            ShopGrundpreisUnitGroup? shopGrundpreisUnitGroup = groups.FirstOrDefault((ShopGrundpreisUnitGroup g) => g.Units.Any((ShopGrundpreisUnit u) => u.Unit.EqualsNoCase(control.GrundpreisMasseinheitUnitControl.Text)));
            if (shopGrundpreisUnitGroup != null)
            {
                shopGrundpreisUnitGroup.Units.ForEach(delegate(ShopGrundpreisUnit u)
                {
                    control.GrundpreisBasiseinheitUnitControl.Properties.Items.Add(u.Unit);
                });
            }
        }
        bool defaultsApplied = false;
        // Only a Masseinheit unit change overwrites the Basiseinheit unit and value with the
        // group's defaults.
        if (originator == control.GrundpreisMasseinheitUnitControl)
        {
            ShopGrundpreisUnitGroup[] groups = ShopGrundpreisHelper.GetGroups();
            ShopGrundpreisUnitGroup? shopGrundpreisUnitGroup = groups.FirstOrDefault((ShopGrundpreisUnitGroup g) => g.Units.Any((ShopGrundpreisUnit u) => u.Unit.EqualsNoCase(control.GrundpreisMasseinheitUnitControl.Text)));
            if (shopGrundpreisUnitGroup != null)
            {
                control.GrundpreisBasiseinheitUnitControl.Text = shopGrundpreisUnitGroup.DefaultSelectBasiseinheitUnit;
                control.GrundpreisBasiseinheitValueControl.Value = shopGrundpreisUnitGroup.DefaultSelectBasiseinheitValue;
                defaultsApplied = true;
            }
        }
        if (!defaultsApplied)
        {
            // A cleared Basiseinheit unit makes CanCalcGrundpreis fail, so the label falls back to
            // the dash.
            if (!string.IsNullOrEmpty(basiseinheitUnitText) && control.GrundpreisBasiseinheitUnitControl.Properties.Items.Contains(basiseinheitUnitText))
            {
                control.GrundpreisBasiseinheitUnitControl.Text = basiseinheitUnitText;
            }
            else
            {
                control.GrundpreisBasiseinheitUnitControl.Text = null;
            }
        }
        // Incomplete fields reset LatestCalculationResult to null, so no stale result outlives
        // invalid input. A result whose Formatted text is blank shows the dash but is still
        // stored.
        if (CanCalcGrundpreis(control))
        {
            ShopCalculatedGrundpreis shopCalculatedGrundpreis = ShopGrundpreisCalculator.CalculateGrundpreis(control.Preis, control.CurrencyCode, control.GrundpreisMasseinheitValueControl.Value, control.GrundpreisMasseinheitUnitControl.Text, control.GrundpreisBasiseinheitValueControl.Value, control.GrundpreisBasiseinheitUnitControl.Text);
            control.GrundpreisLabel.Text = (string.IsNullOrWhiteSpace(shopCalculatedGrundpreis.Formatted) ? "–" : string.Format(GrundpreisPlaceholder, shopCalculatedGrundpreis.Formatted));
            control.LatestCalculationResult = shopCalculatedGrundpreis;
        }
        else
        {
            control.GrundpreisLabel.Text = "–";
            control.LatestCalculationResult = null;
        }
    }
    /// <summary>
    /// A null control or an unchecked box allows storing. A checked box requires all four fields to
    /// pass CanCalcGrundpreis.
    /// </summary>
    public static bool CanStore(IGrundpreisControl? control)
    {
        if (control != null)
        {
            return !control.GrundpreisCheckEdit.Checked || CanCalcGrundpreis(control);
        }
        return true;
    }
    /// <summary>
    /// Both values must be strictly positive and both unit texts non-blank, so zero or negative
    /// values block the calculation.
    /// </summary>
    public static bool CanCalcGrundpreis(IGrundpreisControl control)
    {
        if (control.GrundpreisMasseinheitValueControl.Value > 0m && !string.IsNullOrWhiteSpace(control.GrundpreisMasseinheitUnitControl.Text) && control.GrundpreisBasiseinheitValueControl.Value > 0m)
        {
            return !string.IsNullOrWhiteSpace(control.GrundpreisBasiseinheitUnitControl.Text);
        }
        return false;
    }
}
