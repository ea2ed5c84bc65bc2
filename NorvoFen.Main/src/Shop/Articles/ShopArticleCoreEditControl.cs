/*
 * Edits a shop article's core fields: a multilingual name, short and long descriptions and prices
 * through a legal entity switcher, plus article number, EAN, weight, VAT rate and active flag.
 * Initialize stores the model and binds the multilingual editors to the switcher, whose selection
 * change sets the price units and refills the VAT list. FillItemToControls and FillControlsToItem
 * copy values between model and editors in opposite directions, and both first make sure the base
 * price child control exists inside its popup container. Edit events funnel into
 * notifyNeedUpdateUI, and CanStore tells whether name, article number and the base price child
 * allow saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;
using NorvoFen.Main.Shop.Grundpreis;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

namespace NorvoFen.Main.Shop.Articles
{
	/// <summary>
	/// Initialize must run before either fill method, because both dereference _model directly.
	/// </summary>
	public class ShopArticleCoreEditControl : DevExpressXtraUserControlBase
	{
		// model
		private ShopArticleModel _model;

		// designer controls
		private BrowserBasedHtmlEditor descriptionTextBox;
		private MyCheckEdit isActiveCheckBox;
		private MySpinEdit weightControl;
		private MyLabelControl labelControl22;
		private MyTextEdit eanTextBox;
		private MyLabelControl myLabelControl4;
		private MyTextEdit articleNumberTextBox;
		private MyLabelControl myLabelControl2;
		private MyLabelControl myLabelControl9;
		private MyLabelControl myLabelControl7;
		private LegalEntitySwitchControl legalEntityControl;
		private MySpinEdit nonReducedPriceControl;
		private MySpinEdit priceControl;
		private MyLabelControl legalEntityLabel;
		private MyLabelControl myLabelControl5;
		private MyLabelControl priceLabel;
		private MyComboBoxEdit vatFactorComboBox;
		private MyLabelControl vatLabel;
		private VerticalLineUserControl verticalLineUserControl1;
		private MyLabelControl myLabelControl1;
		private BrowserBasedHtmlEditor longDescriptionControl;
		private MyTextEdit nameTextBox;
		private MyBarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private MyPopupControlContainer grundpreisDropDownContainer;
		private MyDropDownButton buttonGrundpreis;
		private BarButtonItem buttonDelete2;
		private BarSubItem buttonView;
		private BarButtonItem buttonProperties;
		private BarCheckItem buttonShowDetails;
		private IContainer components = null;

		/// <summary>
		/// Set up the user control with the article
		/// </summary>
		/// <param name="model"></param>
		public void Initialize(ShopArticleModel model)
		{
			// The fill methods later read and write this same reference.
			_model = model;

			var shopContext = MainHost.Instance.ShopContext;

			// Each binding pairs an editor with one key of the model's multilingual text, and only
			// the Name binding sets Key, which CanStore later checks through
			// IsEmptyForKey("Name").
			legalEntityControl.ConnectWith(new ConnectInformation()
			{
				BindingInformation = new ConnectBindingInformation[]
					{
						new ConnectBindingInformation(){BindedControl = nameTextBox, BindedText = _model.ToMultiLanguageText()["Name"], Key = "Name"},
						new ConnectBindingInformation(){BindedControl = descriptionTextBox, BindedText = _model.ToMultiLanguageText()["ShortDescription"]},
						new ConnectBindingInformation(){BindedControl = priceControl, BindedText = _model.ToMultiLanguageText()["Price"]},
						new ConnectBindingInformation(){BindedControl = nonReducedPriceControl, BindedText = _model.ToMultiLanguageText()["NonReducedPrice"]},
						new ConnectBindingInformation(){BindedControl = longDescriptionControl, BindedText = _model.ToMultiLanguageText()["Description"]},
					},
				OnSelectedLegalEntityChanged = updateUnitLabel,
				DisplayKind = DisplayKind.All,
			});

			// Returns at once if the switcher has no selected entity yet.
			adjustVatFactorComboBox();

			// hide legal entity; there might be only one legal entity in a shop; so
			// ... adjust the positions of others
			if (new ShopSettingsController(shopContext).CalculatedUseSimpleOnlineShop)
			{
				legalEntityLabel.Visible = false;
				legalEntityControl.Visible = false;

				legalEntityLabel.Visible = false;
				legalEntityControl.Visible = false;

				// With the designer positions, priceLabel.Top 65 minus legalEntityLabel.Top -1
				// gives 66, and every control right of the line (Left above 471) whose Bottom is
				// below 52 moves up 66, so the price label lands where the hidden label was while
				// the two hidden controls stay put.
				var delta = priceLabel.Top - legalEntityLabel.Top;
				Controls
					.Cast<Control>()
					.Where(c => c.Left > verticalLineUserControl1.Right && c.Bottom > legalEntityControl.Bottom)
					.ForEach(c => c.Top -= delta);

				// The hidden switcher still needs its current entity applied, so its selection
				// change is simulated and the currency units and VAT list are then set directly.
				legalEntityControl.SimulateSelectedIndexChanged();
				updateUnitLabel();
			}

			notifyNeedUpdateUI();
		}

		/// <summary>
		/// Update the UI
		/// </summary>
		/// <param name="information"></param>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Work is skipped in the designer, while the application is exiting or when
			// UuiController declines the request, and the base price child is null until it has
			// been created.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
			{
				grundpreisControl?.NeedRecalculateValues();
				base.DoUpdateUI(information);
			}
		}

		/// <summary>
		/// Refills the VAT factors from the selected legal entity
		/// </summary>
		private void adjustVatFactorComboBox()
		{
			if (legalEntityControl?.SelectedLegalEntity?.Model == null)
				return;

			// The selection is kept as a position, so after a refill the same index is chosen even
			// if the new entity lists different rates there.
			var selectedIndex = vatFactorComboBox.SelectedIndex;
			vatFactorComboBox.Properties.Items.Clear();
			var vatFactors = legalEntityControl.SelectedLegalEntity.Model.GetVatFactors();
			// Duplicates and rates that are not selectable are dropped, so factors 0.19, 0.07 and
			// 0.19 yield two items, each shown as the rate times 100 followed by " %".
			var uniqueVatFactors = new HashSet<decimal>();
			foreach (var currentVatFactor in vatFactors)
			{
				if (!uniqueVatFactors.Contains(currentVatFactor) && currentVatFactor.IsSelectableVatFactor())
				{
					uniqueVatFactors.Add(currentVatFactor);
					vatFactorComboBox.Properties.Items.Add(RoundingHelper.Round(currentVatFactor * 100) + " %");
				}
			}
			vatFactorComboBox.SelectedIndex = selectedIndex;
		}

		public decimal Preis => priceControl.Value;
		public string CurrencyCode => legalEntityControl.SelectedLegalEntity.CurrencyCode;

		/// <summary>
		/// Called when the selected legal entity has changed
		/// </summary>
		private void updateUnitLabel()
		{
			// The currency code becomes the unit of both price editors, and the VAT list is
			// rebuilt because the rates come from the selected entity.
			var unit = legalEntityControl.SelectedLegalEntity.CurrencyCode;
			MySpinEditForCurrencyAndCoConfigurator.ConfigureForCurrencyAndCo(priceControl, unit);
			MySpinEditForCurrencyAndCoConfigurator.ConfigureForCurrencyAndCo(nonReducedPriceControl, unit);
			adjustVatFactorComboBox();
		}

		/// <summary>
		/// Fill the item's value to the controls
		/// </summary>
		public override void FillItemToControls()
		{
			base.FillItemToControls();

			articleNumberTextBox.Text = _model.Number;
			eanTextBox.Text = _model.Ean;
			weightControl.Value = _model.Weight;
			// VatFactorToUse holds a list position from adjustVatFactorComboBox, not a rate.
			vatFactorComboBox.SelectedIndex = _model.VatFactorToUse;
			isActiveCheckBox.Checked = _model.IsActive;

			// grundpreisControl is null until the child exists, so it is created before the helper
			// receives it.
			checkInitializeGrundpreisControl();
			GrundpreisStoreHelper.FillItemToControls(_model, grundpreisControl);
		}

		/// <summary>
		/// Fill the controls' values and validate
		/// </summary>
		public override void FillControlsToItem()
		{
			base.FillControlsToItem();

			// The multilingual name, descriptions and prices are read back from the switcher, not
			// from the individual editors.
			_model.FromMultiLanguageText(legalEntityControl.GetBindedTextGroup(true), MainHost.Instance.ShopContext);

			// Number and EAN are stored without surrounding whitespace.
			_model.Number = articleNumberTextBox.Text.Trim();
			_model.Ean = eanTextBox.Text.Trim();
			_model.Weight = weightControl.Value;
			_model.VatFactorToUse = vatFactorComboBox.SelectedIndex;
			_model.IsActive = isActiveCheckBox.Checked;

			checkInitializeGrundpreisControl();
			GrundpreisStoreHelper.FillControlsToItem(grundpreisControl, _model);

			// Validation runs only after every value, base price included, is written to the
			// model.
			ValidateItem();
		}

		/// <summary>
		/// Initial filling lists
		/// </summary>
		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			checkInitializeGrundpreisControl();
		}

		private void checkInitializeGrundpreisControl()
		{
			// The container's child count is the only marker that the child exists, and Initialize
			// is reached through grundpreisControl, so it has to follow the Add.
			if (grundpreisDropDownContainer.Controls.Count <= 0)
			{
				var ctrl = new Articles.ShopArticleGrundpreisControl();
				{
					ctrl.Dock = DockStyle.Fill;
				}
				grundpreisDropDownContainer.Size = ctrl.Size;
				grundpreisDropDownContainer.Controls.Add(ctrl);
				grundpreisControl.Initialize(this);
			}
		}

		/// <summary>
		/// Returns the container's first child as the base price control, or null while the
		/// container is empty.
		/// </summary>
		private Articles.ShopArticleGrundpreisControl grundpreisControl =>
			grundpreisDropDownContainer.Controls.Count > 0
				? grundpreisDropDownContainer.Controls[0] as Articles.ShopArticleGrundpreisControl
				: null;

		/// <summary>
		/// Saving needs a non-empty name in the switcher, a non-blank article number and a base
		/// price child that is either absent or agrees.
		/// </summary>
		public bool CanStore => 
			!legalEntityControl.IsEmptyForKey("Name")
			&& !string.IsNullOrWhiteSpace(articleNumberTextBox.Text)
			&& (grundpreisControl == null || grundpreisControl.CanStore);

		/// <summary>
		/// Notify the parent that it should go and update the UI
		/// </summary>
		private void notifyNeedUpdateUI()
		{
			// The parent is told first, then this control updates itself at once with no update
			// information.
			NotifyNeedUpdateUI();
			PerformUpdateUI(null);
		}

		private void ShopArticleCoreEditControl_Load(object sender, EventArgs e)
		{
			// At load the bar manager is pointed at the containing form, or at this control when
			// there is no form yet.
			barManager.Form = this.FindForm() ?? (Control)this;
		}

		private void isActiveCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		private void legalEntityControl_TextHasChanged(object sender, EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		/// <summary>
		/// nameTextBox is wired to this handler as well.
		/// </summary>
		private void articleNumberTextBox_EditValueChanged_1(object sender, EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		private void eanTextBox_EditValueChanged(object sender, EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		private void weightControl_EditValueChanged(object sender, EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		public void NotifyVariantCountChanged(int variantCount)
		{
			notifyNeedUpdateUI();
		}

		private void grundpreisDropDownContainer_CloseUp(object sender, EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		private void grundpreisDropDownContainer_Popup(object sender, EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		public ShopArticleCoreEditControl()
		{
			InitializeComponent();

			// The weight editor gets "kg" as its unit and the popup container's designer anchor is
			// replaced, only at run time.
			if (!DesignModeHelper.IsDesignMode)
			{
				// some initial stuff
				MySpinEditForCurrencyAndCoConfigurator.ConfigureForCurrencyAndCo(weightControl, "kg");
				grundpreisDropDownContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: name and the two HTML editors on the left, the switcher, prices, base
		/// price button, VAT, number, EAN, weight and active flag right of the line at x 470, with
		/// the three spin editors starting at 5.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			descriptionTextBox = new BrowserBasedHtmlEditor();
			isActiveCheckBox = new MyCheckEdit();
			weightControl = new MySpinEdit();
			labelControl22 = new MyLabelControl();
			eanTextBox = new MyTextEdit();
			myLabelControl4 = new MyLabelControl();
			articleNumberTextBox = new MyTextEdit();
			myLabelControl2 = new MyLabelControl();
			myLabelControl7 = new MyLabelControl();
			myLabelControl9 = new MyLabelControl();
			legalEntityControl = new LegalEntitySwitchControl();
			nonReducedPriceControl = new MySpinEdit();
			priceControl = new MySpinEdit();
			legalEntityLabel = new MyLabelControl();
			myLabelControl5 = new MyLabelControl();
			priceLabel = new MyLabelControl();
			vatFactorComboBox = new MyComboBoxEdit();
			vatLabel = new MyLabelControl();
			verticalLineUserControl1 = new VerticalLineUserControl();
			myLabelControl1 = new MyLabelControl();
			longDescriptionControl = new BrowserBasedHtmlEditor();
			nameTextBox = new MyTextEdit();
			barManager = new MyBarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			buttonDelete2 = new BarButtonItem();
			buttonView = new BarSubItem();
			buttonProperties = new BarButtonItem();
			buttonShowDetails = new BarCheckItem();
			grundpreisDropDownContainer = new MyPopupControlContainer();
			buttonGrundpreis = new MyDropDownButton();
			((ISupportInitialize)descriptionTextBox).BeginInit();
			((ISupportInitialize)isActiveCheckBox.Properties).BeginInit();
			((ISupportInitialize)weightControl).BeginInit();
			((ISupportInitialize)weightControl.Properties).BeginInit();
			((ISupportInitialize)eanTextBox).BeginInit();
			((ISupportInitialize)eanTextBox.Properties).BeginInit();
			((ISupportInitialize)articleNumberTextBox).BeginInit();
			((ISupportInitialize)articleNumberTextBox.Properties).BeginInit();
			((ISupportInitialize)nonReducedPriceControl).BeginInit();
			((ISupportInitialize)nonReducedPriceControl.Properties).BeginInit();
			((ISupportInitialize)priceControl).BeginInit();
			((ISupportInitialize)priceControl.Properties).BeginInit();
			((ISupportInitialize)vatFactorComboBox.Properties).BeginInit();
			((ISupportInitialize)longDescriptionControl).BeginInit();
			((ISupportInitialize)nameTextBox).BeginInit();
			((ISupportInitialize)nameTextBox.Properties).BeginInit();
			((ISupportInitialize)barManager).BeginInit();
			((ISupportInitialize)grundpreisDropDownContainer).BeginInit();
			SuspendLayout();
			// 
			// descriptionTextBox
			// 
			descriptionTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			descriptionTextBox.ArticleID = 0;
			descriptionTextBox.FieldDefinition = null;
			descriptionTextBox.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			descriptionTextBox.IsFormMainWindow = false;
			descriptionTextBox.IsModified = false;
			descriptionTextBox.Location = new Point(0, 383);
			descriptionTextBox.MinimalEditor = true;
			descriptionTextBox.Name = "descriptionTextBox";
			descriptionTextBox.Padding = new Padding(1);
			descriptionTextBox.Size = new Size(438, 145);
			descriptionTextBox.TabIndex = 5;
			// 
			// isActiveCheckBox
			// 
			isActiveCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			isActiveCheckBox.Location = new Point(504, 484);
			isActiveCheckBox.Name = "isActiveCheckBox";
			isActiveCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			isActiveCheckBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			isActiveCheckBox.Properties.Appearance.Options.UseFont = true;
			isActiveCheckBox.Properties.Appearance.Options.UseForeColor = true;
			isActiveCheckBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			isActiveCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			isActiveCheckBox.Properties.AutoWidth = true;
			isActiveCheckBox.Properties.Caption = "&Aktiv";
			isActiveCheckBox.Size = new Size(55, 19);
			isActiveCheckBox.TabIndex = 23;
			isActiveCheckBox.CheckedChanged += isActiveCheckBox_CheckedChanged;
			// 
			// weightControl
			// 
			weightControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			weightControl.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
			weightControl.Location = new Point(504, 442);
			weightControl.Name = "weightControl";
			weightControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			weightControl.Properties.Appearance.Options.UseFont = true;
			weightControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			weightControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			weightControl.Properties.AutoHeight = false;
			weightControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			weightControl.Size = new Size(122, 30);
			weightControl.TabIndex = 22;
			weightControl.EditValueChanged += weightControl_EditValueChanged;
			// 
			// labelControl22
			// 
			labelControl22.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			labelControl22.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			labelControl22.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			labelControl22.Appearance.Options.UseFont = true;
			labelControl22.Appearance.Options.UseForeColor = true;
			labelControl22.IsGrayed = false;
			labelControl22.Location = new Point(504, 420);
			labelControl22.Name = "labelControl22";
			labelControl22.Size = new Size(52, 19);
			labelControl22.TabIndex = 21;
			labelControl22.Text = "Gewicht:";
			// 
			// eanTextBox
			// 
			eanTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			eanTextBox.CueText = null;
			eanTextBox.Location = new Point(504, 380);
			eanTextBox.Name = "eanTextBox";
			eanTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			eanTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			eanTextBox.Properties.Appearance.Options.UseFont = true;
			eanTextBox.Properties.Appearance.Options.UseForeColor = true;
			eanTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			eanTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			eanTextBox.Properties.AutoHeight = false;
			eanTextBox.Properties.MaxLength = 255;
			eanTextBox.Properties.NullValuePrompt = null;
			eanTextBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;
			eanTextBox.Size = new Size(122, 30);
			eanTextBox.TabIndex = 20;
			eanTextBox.EditValueChanged += eanTextBox_EditValueChanged;
			// 
			// myLabelControl4
			// 
			myLabelControl4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			myLabelControl4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			myLabelControl4.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			myLabelControl4.Appearance.Options.UseFont = true;
			myLabelControl4.Appearance.Options.UseForeColor = true;
			myLabelControl4.IsGrayed = false;
			myLabelControl4.Location = new Point(504, 358);
			myLabelControl4.Name = "myLabelControl4";
			myLabelControl4.Size = new Size(29, 19);
			myLabelControl4.TabIndex = 19;
			myLabelControl4.Text = "EAN:";
			// 
			// articleNumberTextBox
			// 
			articleNumberTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			articleNumberTextBox.CueText = null;
			articleNumberTextBox.Location = new Point(504, 318);
			articleNumberTextBox.Name = "articleNumberTextBox";
			articleNumberTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			articleNumberTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			articleNumberTextBox.Properties.Appearance.Options.UseFont = true;
			articleNumberTextBox.Properties.Appearance.Options.UseForeColor = true;
			articleNumberTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			articleNumberTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			articleNumberTextBox.Properties.AutoHeight = false;
			articleNumberTextBox.Properties.MaxLength = 255;
			articleNumberTextBox.Properties.NullValuePrompt = null;
			articleNumberTextBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;
			articleNumberTextBox.Size = new Size(122, 30);
			articleNumberTextBox.TabIndex = 18;
			articleNumberTextBox.EditValueChanged += articleNumberTextBox_EditValueChanged_1;
			// 
			// myLabelControl2
			// 
			myLabelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			myLabelControl2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			myLabelControl2.Appearance.Options.UseFont = true;
			myLabelControl2.Appearance.Options.UseForeColor = true;
			myLabelControl2.IsGrayed = false;
			myLabelControl2.Location = new Point(504, 296);
			myLabelControl2.Name = "myLabelControl2";
			myLabelControl2.Size = new Size(94, 19);
			myLabelControl2.TabIndex = 17;
			myLabelControl2.Text = "Artikelnummer:";
			// 
			// myLabelControl7
			// 
			myLabelControl7.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			myLabelControl7.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			myLabelControl7.Appearance.Options.UseFont = true;
			myLabelControl7.Appearance.Options.UseForeColor = true;
			myLabelControl7.IsGrayed = false;
			myLabelControl7.Location = new Point(0, 0);
			myLabelControl7.Name = "myLabelControl7";
			myLabelControl7.Size = new Size(28, 19);
			myLabelControl7.TabIndex = 0;
			myLabelControl7.Text = "Titel:";
			// 
			// myLabelControl9
			// 
			myLabelControl9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			myLabelControl9.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			myLabelControl9.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			myLabelControl9.Appearance.Options.UseFont = true;
			myLabelControl9.Appearance.Options.UseForeColor = true;
			myLabelControl9.IsGrayed = false;
			myLabelControl9.Location = new Point(0, 361);
			myLabelControl9.Name = "myLabelControl9";
			myLabelControl9.Size = new Size(112, 19);
			myLabelControl9.TabIndex = 4;
			myLabelControl9.Text = "Kurzbeschreibung:";
			// 
			// legalEntityControl
			// 
			legalEntityControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			legalEntityControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
			legalEntityControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			legalEntityControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			legalEntityControl.Appearance.Options.UseBackColor = true;
			legalEntityControl.Appearance.Options.UseFont = true;
			legalEntityControl.Appearance.Options.UseForeColor = true;
			legalEntityControl.AutoScrollPositionX = 0;
			legalEntityControl.AutoScrollPositionY = 0;
			legalEntityControl.Location = new Point(504, 22);
			legalEntityControl.MaximumSize = new Size(4096, 30);
			legalEntityControl.MinimumSize = new Size(30, 30);
			legalEntityControl.Name = "legalEntityControl";
			legalEntityControl.Size = new Size(122, 30);
			legalEntityControl.TabIndex = 8;
			legalEntityControl.TextHasChanged += legalEntityControl_TextHasChanged;
			// 
			// nonReducedPriceControl
			// 
			nonReducedPriceControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			nonReducedPriceControl.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
			nonReducedPriceControl.Location = new Point(504, 193);
			nonReducedPriceControl.Name = "nonReducedPriceControl";
			nonReducedPriceControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			nonReducedPriceControl.Properties.Appearance.Options.UseFont = true;
			nonReducedPriceControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			nonReducedPriceControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			nonReducedPriceControl.Properties.AutoHeight = false;
			nonReducedPriceControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			nonReducedPriceControl.Size = new Size(122, 30);
			nonReducedPriceControl.TabIndex = 14;
			// 
			// priceControl
			// 
			priceControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			priceControl.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
			priceControl.Location = new Point(504, 86);
			priceControl.Name = "priceControl";
			priceControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			priceControl.Properties.Appearance.Options.UseFont = true;
			priceControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			priceControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			priceControl.Properties.AutoHeight = false;
			priceControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			priceControl.Size = new Size(122, 30);
			priceControl.TabIndex = 10;
			// 
			// legalEntityLabel
			// 
			legalEntityLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			legalEntityLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			legalEntityLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			legalEntityLabel.Appearance.Options.UseFont = true;
			legalEntityLabel.Appearance.Options.UseForeColor = true;
			legalEntityLabel.ImeMode = ImeMode.NoControl;
			legalEntityLabel.IsGrayed = false;
			legalEntityLabel.Location = new Point(504, -1);
			legalEntityLabel.Name = "legalEntityLabel";
			legalEntityLabel.Size = new Size(59, 19);
			legalEntityLabel.TabIndex = 7;
			legalEntityLabel.Text = "Mandant:";
			// 
			// myLabelControl5
			// 
			myLabelControl5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			myLabelControl5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			myLabelControl5.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			myLabelControl5.Appearance.Options.UseFont = true;
			myLabelControl5.Appearance.Options.UseForeColor = true;
			myLabelControl5.ImeMode = ImeMode.NoControl;
			myLabelControl5.IsGrayed = false;
			myLabelControl5.Location = new Point(504, 171);
			myLabelControl5.Name = "myLabelControl5";
			myLabelControl5.Size = new Size(94, 19);
			myLabelControl5.TabIndex = 13;
			myLabelControl5.Text = "Regulärer Preis:";
			// 
			// priceLabel
			// 
			priceLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			priceLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			priceLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			priceLabel.Appearance.Options.UseFont = true;
			priceLabel.Appearance.Options.UseForeColor = true;
			priceLabel.ImeMode = ImeMode.NoControl;
			priceLabel.IsGrayed = false;
			priceLabel.Location = new Point(504, 65);
			priceLabel.Name = "priceLabel";
			priceLabel.Size = new Size(32, 19);
			priceLabel.TabIndex = 9;
			priceLabel.Text = "Preis:";
			// 
			// vatFactorComboBox
			// 
			vatFactorComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			vatFactorComboBox.CueText = null;
			vatFactorComboBox.DisplayMember = null;
			vatFactorComboBox.Location = new Point(504, 255);
			vatFactorComboBox.Name = "vatFactorComboBox";
			vatFactorComboBox.Properties.AllowFocused = false;
			vatFactorComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			vatFactorComboBox.Properties.Appearance.Options.UseFont = true;
			vatFactorComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			vatFactorComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			vatFactorComboBox.Properties.AutoHeight = false;
			vatFactorComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			vatFactorComboBox.Properties.DropDownRows = 20;
			vatFactorComboBox.Properties.NullValuePrompt = null;
			vatFactorComboBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;
			vatFactorComboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			vatFactorComboBox.Size = new Size(122, 30);
			vatFactorComboBox.TabIndex = 16;
			// 
			// vatLabel
			// 
			vatLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			vatLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			vatLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			vatLabel.Appearance.Options.UseFont = true;
			vatLabel.Appearance.Options.UseForeColor = true;
			vatLabel.ImeMode = ImeMode.NoControl;
			vatLabel.IsGrayed = false;
			vatLabel.Location = new Point(504, 233);
			vatLabel.Name = "vatLabel";
			vatLabel.Size = new Size(72, 19);
			vatLabel.TabIndex = 15;
			vatLabel.Text = "MwSt.-Satz:";
			// 
			// verticalLineUserControl1
			// 
			verticalLineUserControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			verticalLineUserControl1.Location = new Point(470, 3);
			verticalLineUserControl1.Name = "verticalLineUserControl1";
			verticalLineUserControl1.Size = new Size(1, 590);
			verticalLineUserControl1.TabIndex = 6;
			verticalLineUserControl1.Text = "verticalLineUserControl1";
			// 
			// myLabelControl1
			// 
			myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			myLabelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			myLabelControl1.Appearance.Options.UseFont = true;
			myLabelControl1.Appearance.Options.UseForeColor = true;
			myLabelControl1.IsGrayed = false;
			myLabelControl1.Location = new Point(0, 66);
			myLabelControl1.Name = "myLabelControl1";
			myLabelControl1.Size = new Size(85, 19);
			myLabelControl1.TabIndex = 2;
			myLabelControl1.Text = "Beschreibung:";
			// 
			// longDescriptionControl
			// 
			longDescriptionControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			longDescriptionControl.ArticleID = 0;
			longDescriptionControl.FieldDefinition = null;
			longDescriptionControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			longDescriptionControl.IsFormMainWindow = false;
			longDescriptionControl.IsModified = false;
			longDescriptionControl.Location = new Point(0, 88);
			longDescriptionControl.Name = "longDescriptionControl";
			longDescriptionControl.Padding = new Padding(1);
			longDescriptionControl.Size = new Size(438, 261);
			longDescriptionControl.TabIndex = 3;
			// 
			// nameTextBox
			// 
			nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			nameTextBox.CueText = "Artikelbezeichnung";
			nameTextBox.Location = new Point(0, 22);
			nameTextBox.Name = "nameTextBox";
			nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			nameTextBox.Properties.Appearance.Options.UseFont = true;
			nameTextBox.Properties.Appearance.Options.UseForeColor = true;
			nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			nameTextBox.Properties.AutoHeight = false;
			nameTextBox.Properties.MaxLength = 255;
			nameTextBox.Properties.NullValuePrompt = null;
			nameTextBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;
			nameTextBox.Size = new Size(438, 30);
			nameTextBox.TabIndex = 1;
			nameTextBox.EditValueChanged += articleNumberTextBox_EditValueChanged_1;
			// 
			// barManager
			// 
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new BarItem[] { buttonDelete2, buttonView, buttonProperties, buttonShowDetails });
			barManager.MaxItemId = 13;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new Point(0, 0);
			barDockControlTop.Manager = barManager;
			barDockControlTop.Size = new Size(626, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new Point(0, 528);
			barDockControlBottom.Manager = barManager;
			barDockControlBottom.Size = new Size(626, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new Point(0, 0);
			barDockControlLeft.Manager = barManager;
			barDockControlLeft.Size = new Size(0, 528);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new Point(626, 0);
			barDockControlRight.Manager = barManager;
			barDockControlRight.Size = new Size(0, 528);
			// 
			// buttonDelete2
			// 
			buttonDelete2.Caption = "Löschen";
			buttonDelete2.Id = 1;
			buttonDelete2.Name = "buttonDelete2";
			// 
			// buttonView
			// 
			buttonView.Caption = "Ansicht";
			buttonView.Id = 4;
			buttonView.Name = "buttonView";
			// 
			// buttonProperties
			// 
			buttonProperties.Caption = "Eigenschaften";
			buttonProperties.Id = 11;
			buttonProperties.Name = "buttonProperties";
			// 
			// buttonShowDetails
			// 
			buttonShowDetails.Caption = "Details";
			buttonShowDetails.Id = 12;
			buttonShowDetails.Name = "buttonShowDetails";
			// 
			// grundpreisDropDownContainer
			// 
			grundpreisDropDownContainer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			grundpreisDropDownContainer.BorderStyle = BorderStyles.NoBorder;
			grundpreisDropDownContainer.Location = new Point(602, 135);
			grundpreisDropDownContainer.Manager = barManager;
			grundpreisDropDownContainer.Name = "grundpreisDropDownContainer";
			grundpreisDropDownContainer.Size = new Size(21, 21);
			grundpreisDropDownContainer.TabIndex = 12;
			grundpreisDropDownContainer.Visible = false;
			grundpreisDropDownContainer.CloseUp += grundpreisDropDownContainer_CloseUp;
			grundpreisDropDownContainer.Popup += grundpreisDropDownContainer_Popup;
			// 
			// buttonGrundpreis
			// 
			buttonGrundpreis.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonGrundpreis.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			buttonGrundpreis.Appearance.Options.UseFont = true;
			buttonGrundpreis.DropDownArrowStyle = DropDownArrowStyle.Hide;
			buttonGrundpreis.DropDownControl = grundpreisDropDownContainer;
			buttonGrundpreis.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			buttonGrundpreis.Location = new Point(504, 132);
			buttonGrundpreis.Name = "buttonGrundpreis";
			buttonGrundpreis.ShowFocusRectangle = DefaultBoolean.False;
			buttonGrundpreis.Size = new Size(122, 26);
			buttonGrundpreis.TabIndex = 11;
			buttonGrundpreis.TabStop = false;
			buttonGrundpreis.Text = "GRUNDPREIS";
			// 
			// ShopArticleCoreEditControl
			// 
			Appearance.BackColor = Color.Transparent;
			Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(grundpreisDropDownContainer);
			Controls.Add(buttonGrundpreis);
			Controls.Add(longDescriptionControl);
			Controls.Add(verticalLineUserControl1);
			Controls.Add(vatFactorComboBox);
			Controls.Add(legalEntityControl);
			Controls.Add(nonReducedPriceControl);
			Controls.Add(priceControl);
			Controls.Add(legalEntityLabel);
			Controls.Add(myLabelControl5);
			Controls.Add(vatLabel);
			Controls.Add(priceLabel);
			Controls.Add(weightControl);
			Controls.Add(labelControl22);
			Controls.Add(eanTextBox);
			Controls.Add(nameTextBox);
			Controls.Add(myLabelControl4);
			Controls.Add(articleNumberTextBox);
			Controls.Add(myLabelControl1);
			Controls.Add(myLabelControl9);
			Controls.Add(myLabelControl7);
			Controls.Add(myLabelControl2);
			Controls.Add(descriptionTextBox);
			Controls.Add(isActiveCheckBox);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "ShopArticleCoreEditControl";
			Size = new Size(626, 528);
			Load += ShopArticleCoreEditControl_Load;
			((ISupportInitialize)descriptionTextBox).EndInit();
			((ISupportInitialize)isActiveCheckBox.Properties).EndInit();
			((ISupportInitialize)weightControl.Properties).EndInit();
			((ISupportInitialize)weightControl).EndInit();
			((ISupportInitialize)eanTextBox.Properties).EndInit();
			((ISupportInitialize)eanTextBox).EndInit();
			((ISupportInitialize)articleNumberTextBox.Properties).EndInit();
			((ISupportInitialize)articleNumberTextBox).EndInit();
			((ISupportInitialize)nonReducedPriceControl.Properties).EndInit();
			((ISupportInitialize)nonReducedPriceControl).EndInit();
			((ISupportInitialize)priceControl.Properties).EndInit();
			((ISupportInitialize)priceControl).EndInit();
			((ISupportInitialize)vatFactorComboBox.Properties).EndInit();
			((ISupportInitialize)longDescriptionControl).EndInit();
			((ISupportInitialize)nameTextBox.Properties).EndInit();
			((ISupportInitialize)nameTextBox).EndInit();
			((ISupportInitialize)barManager).EndInit();
			((ISupportInitialize)grundpreisDropDownContainer).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
