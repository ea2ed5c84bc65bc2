/*
 * Edits one shipment cost step held in a ShopShipmentCostModel. Initialize must run first: it sets
 * the model and picks the caption of the threshold field by the model's kind. FillItemToControls
 * then copies the model into the inputs, and FillControlsToItem writes them back, trimming the
 * name and validating. CanStore stays false while the name is blank, and every edit of the name
 * raises a UI update so the hosting form can check CanStore again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.ShipmentCosts
{
    /// <summary>One step of a shipment cost set: its name, from which order value (or weight) on it applies, its amount and whether it is active.</summary>
    public class ShopShipmentCostCoreEditControl : DevExpressXtraUserControlBase
    {
        private readonly MyTextEdit _nameTextBox = new MyTextEdit();
        /// <summary>
        /// The threshold from which the step applies. Its caption reads as a weight in kg or as an
        /// order value, depending on the model's kind.
        /// </summary>
        private readonly MySpinEdit _valueControl = new MySpinEdit();
        private readonly MySpinEdit _amountControl = new MySpinEdit();
        private readonly MyCheckEdit _activeCheckEdit = new MyCheckEdit();
        private readonly MyLabelControl _valueLabel = new MyLabelControl();
        /// <summary>
        /// Set only by Initialize. Both fill methods dereference it, so they must not run before
        /// Initialize.
        /// </summary>
        private ShopShipmentCostModel _model;

        public ShopShipmentCostCoreEditControl()
        {
            // Sized first: an anchored input keeps its distance from the edge of this size, not of the default 150x150.
            Size = new Size(448, 140);
            // The labels sit 6 px below the inputs of their row (6/42/78 against 0/36/72), so each
            // label lines up with its input's text.
            var nameLabel = new MyLabelControl { Text = "Name:", Location = new Point(0, 6), AutoSize = true };
            var amountLabel = new MyLabelControl { Text = "Versandkosten:", Location = new Point(0, 78), AutoSize = true };
            _valueLabel.Location = new Point(0, 42);
            _valueLabel.AutoSize = true;

            // 160 + 280 = 440, which leaves 8 px to the 448 px edge; the right anchor keeps that
            // gap as the control widens.
            _nameTextBox.Location = new Point(160, 0);
            _nameTextBox.Width = 280;
            _nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // CanStore depends on this text, so each change triggers an immediate UI refresh
            // rather than waiting for a later one.
            _nameTextBox.EditValueChanged += (sender, args) => notifyNeedUpdateUI();

            // Both spin edits get the same rules: decimal values from 0 to 1,000,000, a step of 1,
            // and display with two decimals (4.5 shows as 4.50).
            foreach (var spin in new[] { _valueControl, _amountControl })
            {
                spin.Properties.IsFloatValue = true;
                spin.Properties.Increment = 1m;
                spin.Properties.MinValue = 0m;
                spin.Properties.MaxValue = 1000000m;
                spin.Properties.Mask.EditMask = "N2";
                spin.Width = 120;
            }
            _valueControl.Location = new Point(160, 36);
            _amountControl.Location = new Point(160, 72);

            _activeCheckEdit.Text = "Aktiv";
            _activeCheckEdit.Location = new Point(158, 108);
            _activeCheckEdit.Width = 200;

            Controls.AddRange(new Control[] { nameLabel, _nameTextBox, _valueLabel, _valueControl, amountLabel, _amountControl, _activeCheckEdit });
            Name = "ShopShipmentCostCoreEditControl";
        }

        public void Initialize(ShopShipmentCostModel model)
        {
            _model = model;
            // Only WeightBased gets the kg caption; every other kind falls back to the order-value
            // caption.
            _valueLabel.Text = model.Kind == ShopShipmentCostKind.WeightBased ? "Ab Gewicht (kg):" : "Ab Bestellwert:";
        }

        /// <summary>
        /// A name of only spaces counts as empty, for example "   " gives false.
        /// </summary>
        public bool CanStore => !string.IsNullOrWhiteSpace(_nameTextBox.Text);

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            _nameTextBox.Text = _model.Name;
            _valueControl.Value = _model.Value;
            _amountControl.Value = _model.Amount;
            _activeCheckEdit.Checked = _model.IsActive;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // The name is stored trimmed, so "  Standard " becomes "Standard"; CanStore has
            // already ruled out a name that trims to nothing.
            _model.Name = _nameTextBox.Text.Trim();
            _model.Value = _valueControl.Value;
            _model.Amount = _amountControl.Value;
            _model.IsActive = _activeCheckEdit.Checked;
            // Runs after all four fields are written, so validation sees the complete model.
            ValidateItem();
        }

        /// <summary>
        /// Marks the UI as outdated and performs the update at once, so the host's CanStore check
        /// runs without delay.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }
    }
}
