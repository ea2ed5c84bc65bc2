/*
 * Edits one shipment cost set: its name, a country selection or a catch-all flag, a VAT rate taken
 * from the legal entity's factors, and two nested price-based and weight-based cost editors. The
 * host calls Initialize with the model first, then InitiallyFillLists and FillItemToControls to
 * load the controls, and FillControlsToItem to write them back and validate. List fills, loads and
 * writes handle this control's own fields first and then pass the step on to both nested editors.
 * Edits to the name, the countries, the catch-all flag or either nested editor trigger an
 * immediate refresh that sets whether the country picker is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.Main.Shop.Articles;

namespace NorvoFen.Main.Shop.ShipmentCosts {

	/// <summary>
	/// Overrides the fill, write, validate and UI-update hooks of the skinned user-control base
	/// class.
	/// </summary>
	public class ShopShipmentCostSetCoreEditControl : DevExpressXtraUserControlBase {

		/// <summary>
		/// Both nested cost editors share this model through Initialize, and every fill, write and
		/// validation step reads or changes this same instance.
		/// </summary>
		private ShopShipmentCostSetModel _model;

		private MyTextEdit nameTextBox;
		private MainShopShipmentCostsWeightBasedControl shipmentCostsWeightBasedControl;
		private MainShopShipmentCostsPriceBasedControl shipmentCostsPriceBasedControl;
		private TableLayoutPanel tableLayoutPanel1;
		private MyLabelControl myLabelControl5;
		private CountriesSelectControl countriesSelectControl;
		private MyCheckEdit isCatchAllCountriesCheckEdit;
		private MyLabelControl myLabelControl1;
		private MyComboBoxEdit vatFactorComboBox;
		private MyLabelControl myLabelControl2;
		private IContainer components = null;

		public ShopShipmentCostSetCoreEditControl() {
			InitializeComponent();
		}

		/// <summary>
		/// Must run before InitiallyFillLists and FillItemToControls, which read _model.
		/// </summary>
		public void Initialize(ShopShipmentCostSetModel model) {
			_model = model;
			// Both nested editors get the same model object, so their FillControlsToItem writes
			// land in the model that ValidateItem later checks.
			shipmentCostsPriceBasedControl.Initialize(_model);
			shipmentCostsWeightBasedControl.Initialize(_model);
		}

		/// <summary>
		/// Reads the controls rather than the model, so it reflects unsaved edits; a name made only
		/// of spaces fails, which matches the Trim applied when the name is written.
		/// </summary>
		public Boolean CanStore {
			get {
				if (String.IsNullOrWhiteSpace(nameTextBox.Text)) {
					return false;
				}
				// Either at least one country or the catch-all option is required before storing.
				if ((countriesSelectControl.GetSelectedCount() <= 0) && (!isCatchAllCountriesCheckEdit.Checked)) {
					return false;
				}
				if (!shipmentCostsPriceBasedControl.CanStore) {
					return false;
				}
				if (!shipmentCostsWeightBasedControl.CanStore) {
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Requests a refresh and also runs it at once, so enabled states follow every edit
		/// immediately.
		/// </summary>
		private void notifyNeedUpdateUI() {
			NotifyNeedUpdateUI();
			PerformUpdateUI(null);
		}

		public override void DoUpdateUI(UpdateUIInformation information) {

			// Skipped in the designer and during shutdown, when the host and controls may not be
			// usable.
			if (DesignModeHelper.IsDesignMode) {
				return;
			}

			if (MainHost.Instance.IsExiting) {
				return;
			}

			// The shared update controller can turn down a request, and then neither the base
			// refresh nor this control's own refresh runs.
			if (!UuiController.ShouldProcess(information)) {
				return;
			}

			base.DoUpdateUI(information);

			// The country picker is locked while the catch-all option is on.
			countriesSelectControl.Enabled = (!isCatchAllCountriesCheckEdit.Checked);

		}

		public override void InitiallyFillLists() {

			base.InitiallyFillLists();

			// Fills the VAT list here so that the index FillItemToControls later restores from the
			// model points into a filled list.
			adjustVatFactorComboBox();

			shipmentCostsPriceBasedControl.InitiallyFillLists();
			shipmentCostsWeightBasedControl.InitiallyFillLists();

		}

		private void adjustVatFactorComboBox() {

			// Without a legal entity the list stays as it was and no VAT choice is offered.
			if (_model.LegalEntity == null) {
				return;
			}

			// The combo's index is the stored value, so clearing and refilling must restore the
			// previous index; reordering or filtering the entity's factors shifts what a saved
			// VatFactorToUse points to.
			var previousSelectedIndex = vatFactorComboBox.SelectedIndex;
			vatFactorComboBox.Properties.Items.Clear();
			var vatFactors = _model.LegalEntity.GetVatFactors();
			var addedVatFactors = new HashSet<Decimal>();
			foreach (var vatFactor in vatFactors) {
				// Duplicate and non-selectable factors are skipped, so item indexes can differ
				// from positions in GetVatFactors.
				if (addedVatFactors.Contains(vatFactor)) {
					continue;
				}
				if (!vatFactor.IsSelectableVatFactor()) {
					continue;
				}
				addedVatFactors.Add(vatFactor);
				// Shown as a percentage, e.g. a factor of 0.19 becomes "19 %".
				vatFactorComboBox.Properties.Items.Add(RoundingHelper.Round(vatFactor * 100) + " %");
			}
			// If nothing was selected before the fill, this restores the empty selection, and
			// FillItemToControls then applies the model's VatFactorToUse.
			vatFactorComboBox.SelectedIndex = previousSelectedIndex;

		}

		public override void FillItemToControls() {

			base.FillItemToControls();

			// A new controller is built for each fill and is used only to look up country codes
			// already claimed by other sets.
			var controller = new ShopShipmentCostSetController(MainHost.Instance.ShopContext);

			nameTextBox.Text = _model.Name;
			isCatchAllCountriesCheckEdit.Checked = _model.IsCatchAllCountries;
			// An index of -1 leaves no VAT rate selected.
			vatFactorComboBox.SelectedIndex = _model.VatFactorToUse;
			// Countries already used by other sets of the same legal entity are passed in; this
			// set's own Id (0 when unsaved) is excluded from that lookup.
			countriesSelectControl.Initialize(_model.CountryCodes, controller.GetAllUsedCountryCodes(_model.LegalEntity, _model.Id.GetValueOrDefault()));

			shipmentCostsPriceBasedControl.FillItemToControls();
			shipmentCostsWeightBasedControl.FillItemToControls();

			// Runs one refresh after loading, so the country picker's enabled state matches the
			// catch-all flag that was just loaded.
			PerformUpdateUI(null);

		}

		public override void FillControlsToItem() {

			base.FillControlsToItem();

			// Trimmed on write, so leading and trailing spaces are never stored.
			_model.Name = nameTextBox.Text.Trim();
			_model.IsCatchAllCountries = isCatchAllCountriesCheckEdit.Checked;
			// Stores -1 when no VAT rate is selected.
			_model.VatFactorToUse = vatFactorComboBox.SelectedIndex;
			// A catch-all set always stores an empty country list, discarding any earlier
			// selection.
			_model.CountryCodes = isCatchAllCountriesCheckEdit.Checked ? new List<String>() : countriesSelectControl.GetSelectedCountries();

			// The nested writes happen before ValidateItem, so for a new set the ShipmentCosts
			// list checked there already holds the edited ranges.
			shipmentCostsPriceBasedControl.FillControlsToItem();
			shipmentCostsWeightBasedControl.FillControlsToItem();

			// Validation runs on the model just written, so the country rule sees the
			// catch-all-adjusted list.
			ValidateItem();

		}

		public override void ValidateItem() {

			base.ValidateItem();

			if (!_model.IsCatchAllCountries) {
				// A null country list does not fail here; only an empty one does.
				if (_model.CountryCodes?.None() == true) {
					throw new ValidationException("Bitte definieren Sie Versandkosten-Länder.", countriesSelectControl);
				}
			}

			// The stored set's ranges are checked when one exists; for a new set (Id null, so 0)
			// GetById presumably yields nothing and the in-memory model is used. A null
			// ShipmentCosts list passes this check.
			var latestCorrespondingModel = new ShopShipmentCostSetController(MainHost.Instance.ShopContext).GetById(_model.Id.GetValueOrDefault()) ?? _model;
			// If a stored set exists, its copy wins over the edited model. For example, a stored
			// set with two ranges that are both inactive fails here, even if the edited model has
			// activated one.
			if (latestCorrespondingModel.ShipmentCosts?.Where(s => s.IsActive).None() == true) {
				// This error is also attached to the country picker, not to a cost editor.
				throw new ValidationException("Bitte definieren Sie mindestens einen aktiven Versandkosten-Bereich.", countriesSelectControl);
			}

		}

		/// <summary>
		/// Each edit handler goes through notifyNeedUpdateUI, so the refresh runs at once instead
		/// of waiting.
		/// </summary>
		private void nameTextBox_EditValueChanged(Object sender, EventArgs e) {
			notifyNeedUpdateUI();
		}

		private void activeCheckEdit_CheckedChanged(Object sender, EventArgs e) {
			notifyNeedUpdateUI();
		}

		/// <summary>
		/// Both nested cost editors use this handler for their NeedUpdateUI event.
		/// </summary>
		private void shipmentCostsControl_NeedUpdateUI(Object sender, EventArgs e) {
			notifyNeedUpdateUI();
		}

		private void countriesSelectControl_Changed(Object sender, EventArgs e) {
			notifyNeedUpdateUI();
		}

		private void isCatchAllCountriesCheckEdit_CheckedChanged(Object sender, EventArgs e) {
			notifyNeedUpdateUI();
		}

		protected override void Dispose(Boolean disposing) {
			// base.Dispose runs in every case and also disposes the child controls held in
			// Controls.
			if (disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Puts the name, country picker, catch-all flag and VAT rate at the top, with the two cost
		/// editors in a table below. The table splits into two half-height rows with a 20-pixel gap
		/// row between them. Also connects the edit events to their handlers.
		/// </summary>
		private void InitializeComponent() {
			nameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			shipmentCostsPriceBasedControl = new NorvoFen.Main.Shop.ShipmentCosts.MainShopShipmentCostsPriceBasedControl();
			shipmentCostsWeightBasedControl = new NorvoFen.Main.Shop.ShipmentCosts.MainShopShipmentCostsWeightBasedControl();
			myLabelControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			isCatchAllCountriesCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			countriesSelectControl = new NorvoFen.Main.Shop.ShipmentCosts.CountriesSelectControl();
			myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			vatFactorComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)nameTextBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)nameTextBox.Properties).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)isCatchAllCountriesCheckEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)vatFactorComboBox.Properties).BeginInit();
			SuspendLayout();
			// 
			// nameTextBox
			// 
			nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			nameTextBox.CueText = "Name";
			nameTextBox.Location = new System.Drawing.Point(80, 0);
			nameTextBox.Name = "nameTextBox";
			nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			nameTextBox.Properties.Appearance.Options.UseFont = true;
			nameTextBox.Properties.Appearance.Options.UseForeColor = true;
			nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			nameTextBox.Properties.AutoHeight = false;
			nameTextBox.Properties.NullValuePrompt = null;
			nameTextBox.Size = new System.Drawing.Size(422, 30);
			nameTextBox.TabIndex = 1;
			nameTextBox.EditValueChanged += new System.EventHandler(nameTextBox_EditValueChanged);
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(shipmentCostsPriceBasedControl, 0, 0);
			tableLayoutPanel1.Controls.Add(shipmentCostsWeightBasedControl, 0, 2);
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 148);
			tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel1.Size = new System.Drawing.Size(502, 256);
			tableLayoutPanel1.TabIndex = 8;
			// 
			// shipmentCostsPriceBasedControl
			// 
			shipmentCostsPriceBasedControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			shipmentCostsPriceBasedControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			shipmentCostsPriceBasedControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			shipmentCostsPriceBasedControl.Appearance.Options.UseBackColor = true;
			shipmentCostsPriceBasedControl.Appearance.Options.UseFont = true;
			shipmentCostsPriceBasedControl.Appearance.Options.UseForeColor = true;
			shipmentCostsPriceBasedControl.Dock = System.Windows.Forms.DockStyle.Fill;
			shipmentCostsPriceBasedControl.Location = new System.Drawing.Point(0, 0);
			shipmentCostsPriceBasedControl.Margin = new System.Windows.Forms.Padding(0);
			shipmentCostsPriceBasedControl.Name = "shipmentCostsPriceBasedControl";
			shipmentCostsPriceBasedControl.Size = new System.Drawing.Size(502, 118);
			shipmentCostsPriceBasedControl.TabIndex = 0;
			shipmentCostsPriceBasedControl.NeedUpdateUI += new System.EventHandler(shipmentCostsControl_NeedUpdateUI);
			// 
			// shipmentCostsWeightBasedControl
			// 
			shipmentCostsWeightBasedControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			shipmentCostsWeightBasedControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			shipmentCostsWeightBasedControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			shipmentCostsWeightBasedControl.Appearance.Options.UseBackColor = true;
			shipmentCostsWeightBasedControl.Appearance.Options.UseFont = true;
			shipmentCostsWeightBasedControl.Appearance.Options.UseForeColor = true;
			shipmentCostsWeightBasedControl.Dock = System.Windows.Forms.DockStyle.Fill;
			shipmentCostsWeightBasedControl.Location = new System.Drawing.Point(0, 138);
			shipmentCostsWeightBasedControl.Margin = new System.Windows.Forms.Padding(0);
			shipmentCostsWeightBasedControl.Name = "shipmentCostsWeightBasedControl";
			shipmentCostsWeightBasedControl.Size = new System.Drawing.Size(502, 118);
			shipmentCostsWeightBasedControl.TabIndex = 1;
			shipmentCostsWeightBasedControl.NeedUpdateUI += new System.EventHandler(shipmentCostsControl_NeedUpdateUI);
			// 
			// myLabelControl5
			// 
			myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			myLabelControl5.Appearance.Options.UseFont = true;
			myLabelControl5.Appearance.Options.UseForeColor = true;
			myLabelControl5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			myLabelControl5.IsGrayed = false;
			myLabelControl5.Location = new System.Drawing.Point(0, 42);
			myLabelControl5.Name = "myLabelControl5";
			myLabelControl5.Size = new System.Drawing.Size(45, 19);
			myLabelControl5.TabIndex = 2;
			myLabelControl5.Text = "Länder:";
			// 
			// isCatchAllCountriesCheckEdit
			// 
			isCatchAllCountriesCheckEdit.Location = new System.Drawing.Point(80, 70);
			isCatchAllCountriesCheckEdit.Name = "isCatchAllCountriesCheckEdit";
			isCatchAllCountriesCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			isCatchAllCountriesCheckEdit.Properties.Appearance.Options.UseFont = true;
			isCatchAllCountriesCheckEdit.Properties.AutoWidth = true;
			isCatchAllCountriesCheckEdit.Properties.Caption = "Alle Länder, die nicht in anderen Versandarten enthalten sind";
			isCatchAllCountriesCheckEdit.Size = new System.Drawing.Size(396, 19);
			isCatchAllCountriesCheckEdit.TabIndex = 4;
			isCatchAllCountriesCheckEdit.CheckedChanged += new System.EventHandler(isCatchAllCountriesCheckEdit_CheckedChanged);
			// 
			// countriesSelectControl
			// 
			countriesSelectControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			countriesSelectControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			countriesSelectControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			countriesSelectControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			countriesSelectControl.Appearance.Options.UseBackColor = true;
			countriesSelectControl.Appearance.Options.UseFont = true;
			countriesSelectControl.Appearance.Options.UseForeColor = true;
			countriesSelectControl.Location = new System.Drawing.Point(80, 37);
			countriesSelectControl.MaximumSize = new System.Drawing.Size(10000, 30);
			countriesSelectControl.MinimumSize = new System.Drawing.Size(100, 30);
			countriesSelectControl.Name = "countriesSelectControl";
			countriesSelectControl.Size = new System.Drawing.Size(422, 30);
			countriesSelectControl.TabIndex = 3;
			countriesSelectControl.Changed += new System.EventHandler(countriesSelectControl_Changed);
			// 
			// myLabelControl1
			// 
			myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			myLabelControl1.Appearance.Options.UseFont = true;
			myLabelControl1.Appearance.Options.UseForeColor = true;
			myLabelControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			myLabelControl1.IsGrayed = false;
			myLabelControl1.Location = new System.Drawing.Point(0, 5);
			myLabelControl1.Name = "myLabelControl1";
			myLabelControl1.Size = new System.Drawing.Size(39, 19);
			myLabelControl1.TabIndex = 0;
			myLabelControl1.Text = "Name:";
			// 
			// vatFactorComboBox
			// 
			vatFactorComboBox.CueText = null;
			vatFactorComboBox.DisplayMember = null;
			vatFactorComboBox.Location = new System.Drawing.Point(80, 96);
			vatFactorComboBox.Name = "vatFactorComboBox";
			vatFactorComboBox.Properties.AllowFocused = false;
			vatFactorComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			vatFactorComboBox.Properties.Appearance.Options.UseFont = true;
			vatFactorComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			vatFactorComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			vatFactorComboBox.Properties.AutoHeight = false;
			vatFactorComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			vatFactorComboBox.Properties.DropDownRows = 20;
			vatFactorComboBox.Properties.NullValuePrompt = null;
			vatFactorComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			vatFactorComboBox.Size = new System.Drawing.Size(88, 30);
			vatFactorComboBox.TabIndex = 6;
			// 
			// myLabelControl2
			// 
			myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			myLabelControl2.Appearance.Options.UseFont = true;
			myLabelControl2.Appearance.Options.UseForeColor = true;
			myLabelControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			myLabelControl2.IsGrayed = false;
			myLabelControl2.Location = new System.Drawing.Point(0, 101);
			myLabelControl2.Name = "myLabelControl2";
			myLabelControl2.Size = new System.Drawing.Size(72, 19);
			myLabelControl2.TabIndex = 5;
			myLabelControl2.Text = "MwSt.-Satz:";
			// 
			// ShopShipmentCostSetCoreEditControl
			// 
			Appearance.BackColor = System.Drawing.Color.Transparent;
			Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(vatFactorComboBox);
			Controls.Add(myLabelControl2);
			Controls.Add(countriesSelectControl);
			Controls.Add(myLabelControl1);
			Controls.Add(myLabelControl5);
			Controls.Add(tableLayoutPanel1);
			Controls.Add(isCatchAllCountriesCheckEdit);
			Controls.Add(nameTextBox);
			Name = "ShopShipmentCostSetCoreEditControl";
			Size = new System.Drawing.Size(502, 407);
			((System.ComponentModel.ISupportInitialize)nameTextBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)nameTextBox).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)isCatchAllCountriesCheckEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)vatFactorComboBox.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
	}
}
