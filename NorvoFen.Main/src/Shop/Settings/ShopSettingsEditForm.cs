/*
 * Runs the shop settings dialog, whose tabs all edit one settings model. On Load it restores the
 * saved window state and centres the form. It then calls InitiallyFillLists, which loads the
 * model, gives it to every tab control and, in simple shop mode, adds four more tabs. Next,
 * FillItemToControls copies the model into the controls, and the left selector is bound to the tab
 * pages. On OK, FillControlsToItem copies the controls back into the model, which is then stored
 * inside ShopStoreHelper.ProtectStore; after that, style bundles are regenerated and web fonts
 * rechecked when needed. The form also implements the dynamic dialog owner interfaces, so it can
 * host the integrations editor and answer that editor's questions about its context.
 */
using DevExpress.XtraTab;
using System;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Persistance;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.Main.Shop.LegalEntities;
using NorvoFen.Main.Shop.OptionValues;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Shop.Settings
{
	/// <summary>
	/// The interface members at the end of the class mostly return null, false, zero or a fixed
	/// value, or do nothing. Their real effects are three: the integrations editor is owned by this
	/// form, its live values are read back through GetValueForKey, and it can set FontsChanged.
	/// </summary>
	public class ShopSettingsEditForm
		: DevExpressXtraFormBase,
		IDynamicDialogPartOwner
		, IDynamicDialogPartOwnerForm
		, ISimpleLiveNameValueStorage
		, IAdvancedArticleSettingsHolder
	{
		/// <summary>
		/// Loaded in InitiallyFillLists. Every tab control and the values provider receive this
		/// same instance, and CmdOK_Click stores its CoreModel and, in simple mode, its
		/// SimpleModeLegalEntity.
		/// </summary>
		private NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary.ShopEnrichedSettingsModel _model;
		/// <summary>
		/// These four simple-mode controls stay null unless IsSimpleShopMode is true, so every use
		/// goes through ?. or ?? true.
		/// </summary>
		private ShopLegalEntityCoreEditControl _legalEntityControl;
		private PaymentMethods.MainShopPaymentMethodsControl _paymentMethodsControl;
		private ShipmentCosts.MainShopShipmentCostSetsControl _shipmentCostsControl;
		private ShopLegalEntityMoreEditControl _legalEntityMoreControl;
		private ShopSettingsDynamicDialogPartProvider _valuesProvider;
		/// <summary>
		/// Written in FillControlsToItem and read in CmdOK_Click, so it reflects only the most
		/// recent transfer from the controls.
		/// </summary>
		private bool _wereLayoutValuesChanged;

		private FormBottomPanel formBottomPanel1;
		private MySimpleButton CmdCancel;
		private MySimpleButton CmdOK;
		private MyArrowImageListBoxWithPaddingControl shopTabPageSelectorControl;
		private MyHelperXtraTabControl tabControl;
		private MyHelperXtraTabPage settingsTabPage;
		private MyGroupControlForArrowDialogs groupControl1;
		private ShopSettingsMainCoreEditControl mainSettingsControl;
		private MyHelperXtraTabPage layoutValuesTabPage;
		private MyGroupControlForArrowDialogs myGroupControlForArrowDialogs2;
		private MainShopOptionValuesControl layoutOptionValuesControl;
		private ShopLimitedInfoControl shopLimitedInfoControl1;
		private MyPanelControl panelControl1;
		private MyHelperXtraTabPage emailValuesTabPage;
		private MyGroupControlForArrowDialogs myGroupControlForArrowDialogs1;
		private MainShopOptionValuesControl emailOptionValuesControl;
		private MyHelperXtraTabPage integrationsTabPage;
		private MyGroupControlForArrowDialogs myGroupControlForArrowDialogs3;
		private ArticleSurfaceEditorUserControl integrationsTempControl;
		private MyHelperXtraTabPage optionsTabPage;
		private MyGroupControlForArrowDialogs myGroupControlForArrowDialogs4;
		private ShopSettingsMainCoreOptionsControl optionsControl;
		private FormTopHorizontalLine formTopHorizontalLine;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Lives in application-lifetime storage, not on the instance, so it survives closing and
		/// reopening the form within one run.
		/// </summary>
		private bool _didEverChangeWidth
		{
			// The getter and the setter must use the same storage key. The stored value goes
			// through ConvertHelper.ToBoolean before it is used.
			get => ConvertHelper.ToBoolean(MainHost.Instance.ApplicationLifetimeStorage.RetrieveValue("ShopSettingsEditForm.DidEverChangeWidth"));
			set => MainHost.Instance.ApplicationLifetimeStorage.PersistValue("ShopSettingsEditForm.DidEverChangeWidth", value);
		}

		public ShopSettingsEditForm()
		{
			// Designer setup runs first, so the later BackColor assignment overrides what
			// InitializeComponent set for the integrations control, but only at runtime.
			this.InitializeComponent();
			if (!DesignModeHelper.IsDesignMode)
			{
				this.integrationsTempControl.BackColor = System.Drawing.Color.Transparent;
			}
		}

		/// <summary>
		/// Loads the settings model with colors and hands the same instance to every tab control.
		/// All tabs therefore edit one shared model that OK later stores.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			// The base list filling runs before this form replaces _model and sets up its own
			// controls.
			base.InitiallyFillLists();

			// load

			this._model = new ShopSettingsController(MainHost.Instance.ShopContext).GetSettings(loadColors: true);

			// fülle alle tab pages

			this.mainSettingsControl.Initialize(this._model);
			// The section keys "view" and "email" select which option values each shared control
			// edits.
			this.layoutOptionValuesControl.Initialize(this._model, "view");
			this.emailOptionValuesControl.Initialize(this._model, "email");
			this.optionsControl.Initialize(this._model);

			// initiale liste laden lassen
			mainSettingsControl.InitiallyFillLists();

			layoutOptionValuesControl.InitiallyFillLists();
			emailOptionValuesControl.InitiallyFillLists();
			optionsControl.InitiallyFillLists();

			// Connect runs at most once per control. A repeated InitiallyFillLists does not
			// reconnect or replace the provider.
			if (!this.integrationsTempControl.HasEverConnected)
			{
				// The provider gets the same shop context and model as the tabs, so values it
				// stores belong to that model.
				this._valuesProvider = new ShopSettingsDynamicDialogPartProvider(MainHost.Instance.ShopContext, this._model);
				// Passing this as the owner makes the integrations control query the explicit
				// interface members below, including LiveStorage.
				this.integrationsTempControl.Connect(this, this._valuesProvider, null);
			}

			// special: simple mode => noch 3-4 weitere tabs...
			if (this._model.IsSimpleShopMode)
			{
				// erstelle simple aspeket
				this._legalEntityControl = this.addTabPage("Währung", new ShopLegalEntityCoreEditControl(), insertPosition: 1);
				this._paymentMethodsControl = this.addTabPage("Zahlungsarten", new PaymentMethods.MainShopPaymentMethodsControl(), insertPosition: 2);
				this._shipmentCostsControl = this.addTabPage("Versandarten", new ShipmentCosts.MainShopShipmentCostSetsControl(), insertPosition: 3);
				this._legalEntityMoreControl = this.addTabPage("Rechnungen", new ShopLegalEntityMoreEditControl(), insertPosition: 5);

				// initial bedaten
				this._legalEntityControl.Initialize(this._model.SimpleModeLegalEntity, isSimpleMode: true);
				this._legalEntityMoreControl.Initialize(this._model.SimpleModeLegalEntity);
				this._paymentMethodsControl.Initialize(this._model.SimpleModeLegalEntity);
				this._shipmentCostsControl.Initialize(this._model.SimpleModeLegalEntity);

				// Each subscription routes a child's request through PerformUpdateUI, which
				// reaches DoUpdateUI and re-evaluates whether OK is enabled.
				this._legalEntityControl.NeedUpdateUI += (sender, args) => this.PerformUpdateUI();
				this._legalEntityMoreControl.NeedUpdateUI += (sender, args) => this.PerformUpdateUI();
				this._paymentMethodsControl.NeedUpdateUI += (sender, args) => this.PerformUpdateUI();
				this._shipmentCostsControl.NeedUpdateUI += (sender, args) => this.PerformUpdateUI();

				// The selector is narrowed from its designer width of 190 to 165. The form width
				// is then changed by the same delta, for example 165 - 190 = -25. The delta is
				// applied only once per application lifetime, tracked by _didEverChangeWidth, so
				// reopening the dialog does not shrink it again. MinimumSize is then pinned to the
				// result.
				var oldWidth = this.shopTabPageSelectorControl.Width;
				this.shopTabPageSelectorControl.Width = 165; // geändert, weil die CompanySettings-Buttons auch nur 165 sind

				var newWidth = this.shopTabPageSelectorControl.Width;
				var delta = newWidth - oldWidth;

				if (!_didEverChangeWidth)
				{
					_didEverChangeWidth = true;
					this.Width += delta; // nach rechts breitrer machen
					// The new MinimumSize keeps the current Height and the adjusted Width, so the
					// user cannot shrink the form below the size just set.
					this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);
				}
			}
		}

		/// <summary>
		/// Fügt die Tab-Page ans Ende hinzu, oder an die angegebene Stelle.
		/// Achtung - hier ist die Reihenfolge im XtraTabControl wichtig, 
		/// damit die automatische Bindung im LeftWidget zur Indizierung passt
		/// </summary>
		private T addTabPage<T>(string title, T control, int insertPosition = int.MaxValue) where T : Control
		{
			// Builds the page, then a titled group, then the control, all docked to fill.
			// tabControl_SelectedPageChanged relies on this nesting through
			// Controls[0].Controls[0].
			control.Dock = DockStyle.Fill;

			MyGroupControlForArrowDialogs group;
			MyHelperXtraTabPage tabPage;

			group = new MyGroupControlForArrowDialogs()
			{
				Text = title,
				Dock = DockStyle.Fill,
			};
			group.Controls.Add(control);

			tabPage = new MyHelperXtraTabPage();
			tabPage.Controls.Add(group);

			// Out-of-range positions append instead of throwing. With the five designer pages,
			// inserting at 1, 2 and 3 shifts the layout page to index 4, so position 5 lands the
			// invoice tab between the layout and e-mail pages. Changing the order of these calls
			// moves the tabs.
			if (insertPosition >= 0 && insertPosition < this.tabControl.TabPages.Count)
				this.tabControl.TabPages.Insert(insertPosition, tabPage);
			else
				this.tabControl.TabPages.Add(tabPage);

			// Returns the control it was given, typed as T, so the caller can keep the concrete
			// reference in a field.
			return control;
		}

		/// <summary>
		/// Copies the model into every tab. The designer tabs come first, then the integrations
		/// editor, then the simple-mode tabs, which are skipped when null.
		/// </summary>
		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			this.mainSettingsControl.FillItemToControls();
			this.layoutOptionValuesControl.FillItemToControls();
			this.emailOptionValuesControl.FillItemToControls();

			this.optionsControl.FillItemToControls();

			// The fixed flags and the null argument are passed the same way as in
			// FillControlsToItem; only the direction differs.
			this.integrationsTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, this, null);

			// die simple-tabs
			this._legalEntityControl?.FillItemToControls();
			this._legalEntityMoreControl?.FillItemToControls();
			this._paymentMethodsControl?.FillItemToControls();
			this._shipmentCostsControl?.FillItemToControls();
		}

		/// <summary>
		/// Mirrors FillItemToControls in the opposite direction and writes into the shared model
		/// without storing anything.
		/// </summary>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			this.mainSettingsControl.FillControlsToItem();

			this.layoutOptionValuesControl.FillControlsToItem();
			this.emailOptionValuesControl.FillControlsToItem();

			this.optionsControl.FillControlsToItem();

			this.integrationsTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, this, null);

			// Read after FillControlsToItem so the check sees the values just written. The flag
			// later decides whether CmdOK_Click regenerates all style bundles.
			this._wereLayoutValuesChanged = this.layoutOptionValuesControl.DidUserChangeSomething();

			// _valuesProvider is created only when the integrations control had not connected
			// before. It is null when that branch is skipped, so this call relies on the form
			// connecting it.
			this._valuesProvider.StoreModifiedOnes();

			// die simple-tabs
			this._legalEntityControl?.FillControlsToItem();
			// Outside simple mode these controls are null, so nothing is written back for them.
			this._legalEntityMoreControl?.FillControlsToItem();
			this._paymentMethodsControl?.FillControlsToItem();
			this._shipmentCostsControl?.FillControlsToItem();
		}

		/// <summary>
		/// Hier hält man die "Verknüpfungen" zwischen 
		/// Aktionen und UI-Feedback (Buttons aktivieren, etc.).
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Updates are skipped in the designer, while the application exits, and when the
			// controller declines this information.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && this.UuiController.ShouldProcess(information))
			{
				// The base update runs only inside the guard, so in the designer and during exit
				// nothing here is recomputed.
				base.DoUpdateUI(information);

				// A null simple-mode control counts as storable, so outside simple mode OK depends
				// only on the main, layout and e-mail controls.
				this.CmdOK.Enabled = this.mainSettingsControl.CanStore
					&& this.layoutOptionValuesControl.CanStore
					&& this.emailOptionValuesControl.CanStore
					&& (this._legalEntityControl?.CanStore ?? true)
					&& (this._legalEntityMoreControl?.CanStore ?? true)
					&& (this._paymentMethodsControl?.CanStore ?? true)
					&& (this._shipmentCostsControl?.CanStore ?? true)
					&& this.mainSettingsControl.CanStore;
			}
		}
		/// <summary>
		/// Wired to Load in InitializeComponent. CenterToParent runs after RestoreState, so the
		/// final location comes from centering.
		/// </summary>
		private void ShopOptionsEditForm_Load(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				// lade fenster-dimensionen
				WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this);

				// zentrieren - hier per Code
				this.CenterToParent();

				// Lists are filled before controls are populated, and the selector is bound after
				// both. In simple mode the extra tab pages exist only after InitiallyFillLists, so
				// binding earlier would miss them.
				this.InitiallyFillLists();
				// Runs after InitiallyFillLists, so the simple-mode tabs already exist and receive
				// their data in the same pass.
				this.FillItemToControls();

				// per meinen Namenskonventionen
				this.shopTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);

				// Evaluates the OK button once, after every control is filled.
				this.PerformUpdateUI();
			}
		}

		/// <summary>
		/// CmdOK carries DialogResult.OK from the designer, so the dialog closes after this handler
		/// unless the catch sets DialogResult to None.
		/// </summary>
		private void CmdOK_Click(object sender, EventArgs e)
		{
			try
			{
				// speicher bitte fensterinhalte in das Model
				this.FillControlsToItem();

				// ...abschließend speichern
				ShopStoreHelper.ProtectStore(() =>
				{
					#region Sichern

					var shopContext = MainHost.Instance.ShopContext;

					// The core settings are stored before the simple-mode legal entity is.
					new ShopSettingsController(shopContext).Store(this._model.CoreModel);
					if (this._model.IsSimpleShopMode)
					{
						// The legal entity is stored before EnsureLegalEntitesSetUp runs, so the
						// setup sees the simple-mode entity just stored.
						new ShopLegalEntityController(shopContext).Store(this._model.SimpleModeLegalEntity);
						// Setup uses a new controller instance but the same shop context.
						var legalEntityController = new ShopLegalEntityController(shopContext);
						legalEntityController.EnsureLegalEntitesSetUp();
					}

					#endregion Sichern
				});

				// Bundles are regenerated only after a successful store, and only when layout
				// values changed. Bundles are regenerated separately instead of applying all file
				// operations, because that produced duplicate URLs in the bundling.
				if (this._wereLayoutValuesChanged)
				{
					// 2022-07-06 - vorher hatte ich hier FileOperationenManager.ApplyAll(), aber dann kamen doppelte URLs im Bundling - nach neuer Logik regeneriert man separat. Wozu auch ApplyAll - ist nur für File-Service notwenig
					new BundleRenderFileOperationenManager(MainHost.Instance.FolderScopeSearchContext, StoreInformation.All).ForceRegenerateAllBundles();
				}

				// FontsChanged is set through the dynamic dialog part owner interface, not in this
				// form. Web fonts are rechecked only when it is set.
				if (((IDynamicDialogPartOwnerForm)this).FontsChanged)
				{
					new FontsUsageController(MainHost.Instance.Project).CheckNotifyPossibleWebFontsChanged(false, true);
				}
			}
			catch (ValidationException)
			{
				// Setting None keeps the dialog open after a validation failure. Rethrowing passes
				// the exception to the caller. Other exceptions are not caught here, so
				// DialogResult is left unchanged.
				this.DialogResult = DialogResult.None;
				throw;
			}
		}
		/// <summary>
		/// The four NeedUpdateUI handlers all just call PerformUpdateUI.
		/// optionValuesControl_NeedUpdateUI is wired to both the layout control and the options
		/// control.
		/// </summary>
		private void emailSettingsControl_NeedUpdateUI(object sender, EventArgs e)
		{
			this.PerformUpdateUI();
		}
		private void mainSettingsControl_NeedUpdateUI(object sender, EventArgs e)
		{
			this.PerformUpdateUI();
		}

		private void optionsControl_NeedUpdateUI(object sender, EventArgs e)
		{
			this.PerformUpdateUI();
		}
		private void optionValuesControl_NeedUpdateUI(object sender, EventArgs e)
		{
			this.PerformUpdateUI();
		}

		/// <summary>
		/// Saves to the same application-lifetime storage that ShopOptionsEditForm_Load restores
		/// from.
		/// </summary>
		private void ShopSettingsEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// speichere fensterdimensionen
			WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);
		}

		/// <summary>
		/// Wired to SelectedPageChanged in InitializeComponent. Moving between other pages does
		/// nothing here.
		/// </summary>
		private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// Only the currency tab writes back on leaving its page. The path
			// Controls[0].Controls[0] relies on the page-then-group-then-control nesting built by
			// addTabPage. A page whose first child has no children would throw here.
			if (e.PrevPage != null && e.PrevPage.Controls[0].Controls[0] == this._legalEntityControl)
				this._legalEntityControl.FillControlsToItem();
		}

		/// <summary>
		/// A new, default configuration object is returned on every access.
		/// </summary>
		DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation => new DynamicDialogPartConfigurationInformation();
		/// <summary>
		/// The form edits no article, so the article-related holder members return null.
		/// </summary>
		WebArticle IAdvancedArticleSettingsHolder.Article => null;
		MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => null;
		ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => null;
		PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => null;
		ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => null;
		ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => null;
		ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => null;

		/// <summary>
		/// Does nothing; the form has no collapsible section.
		/// </summary>
		void IAdvancedArticleSettingsHolder.Expand()
		{
		}

		void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
		{
			// nicht nötig für dieses einfache Control.
		}

		void IAdvancedArticleSettingsHolder.Collapse()
		{
			// nicht nötig für dieses einfache Control.
		}

		/// <summary>
		/// Always returns Cancel and shows no dialog.
		/// </summary>
		DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
		{
			return DialogResult.Cancel;
		}

		/// <summary>
		/// Both owner links point back to this form, so dialog parts reach the same FontsChanged
		/// flag and controls.
		/// </summary>
		IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm => this;
		void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview() { }
		bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight => false;
		/// <summary>
		/// Auto-property, so it starts false and changes only when a dialog part sets it.
		/// CmdOK_Click reads it through the same interface.
		/// </summary>
		bool IDynamicDialogPartOwnerForm.FontsChanged { get; set; }
		string IDynamicDialogPartOwnerForm.HeadlineText => null;
		Control IDynamicDialogPartOwner.OwningControl => this;
		Control IDynamicDialogPartOwnerForm.OwnerControl => this;
		/// <summary>
		/// Reads always return 0 and writes are discarded.
		/// </summary>
		int IDynamicDialogPartOwner.WidestLabelWidth { get => default; set { } }
		bool IDynamicDialogPartOwner.WantSetFocus => false;
		WebProject IDynamicDialogPartOwner.WebProject => MainHost.Instance.Project;
		WebPage IDynamicDialogPartOwner.Page => null;
		WebArticle IDynamicDialogPartOwner.ArticleToEdit => null;
		bool IDynamicDialogPartOwner.NoLabels => false;
		int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd => 0;
		/// <summary>
		/// Returning this routes the integrations editor's live lookups into GetValueForKey below.
		/// </summary>
		ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;
		bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => true;
		/// <summary>
		/// This storage is standalone: it has no parent, and Children is null rather than an empty
		/// array.
		/// </summary>
		ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null;
		ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;
		/// <summary>
		/// Value change notifications are ignored, so edits reach the model only through
		/// FillControlsToItem.
		/// </summary>
		void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
		{ }
		/// <summary>
		/// Values are read live from the integrations control rather than from the model. fallBack
		/// is not used.
		/// </summary>
		string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
		{
			// The value returned is whatever ReadControlData writes to its out parameter.
			this.integrationsTempControl.ReadControlData(key, out string value, false, false, new AdditionalExchangeOptions());
			return value;
		}

		/// <summary>
		/// Disposes the components container only when disposing is true and it is not null, then
		/// always calls the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The five pages are added in the order settings, layout, e-mail,
		/// integrations, options, which the insert positions in addTabPage depend on. The selector
		/// is set to the width of 190 that InitiallyFillLists narrows in simple mode.
		/// </summary>
		private void InitializeComponent()
		{
			this.formBottomPanel1 = new FormBottomPanel();
			this.CmdCancel = new MySimpleButton();
			this.CmdOK = new MySimpleButton();
			this.panelControl1 = new MyPanelControl();
			this.tabControl = new MyHelperXtraTabControl();
			this.settingsTabPage = new MyHelperXtraTabPage();
			this.groupControl1 = new MyGroupControlForArrowDialogs();
			this.mainSettingsControl = new ShopSettingsMainCoreEditControl();
			this.layoutValuesTabPage = new MyHelperXtraTabPage();
			this.myGroupControlForArrowDialogs2 = new MyGroupControlForArrowDialogs();
			this.layoutOptionValuesControl = new MainShopOptionValuesControl();
			this.emailValuesTabPage = new MyHelperXtraTabPage();
			this.myGroupControlForArrowDialogs1 = new MyGroupControlForArrowDialogs();
			this.emailOptionValuesControl = new MainShopOptionValuesControl();
			this.integrationsTabPage = new MyHelperXtraTabPage();
			this.myGroupControlForArrowDialogs3 = new MyGroupControlForArrowDialogs();
			this.integrationsTempControl = new ArticleSurfaceEditorUserControl();
			this.optionsTabPage = new MyHelperXtraTabPage();
			this.myGroupControlForArrowDialogs4 = new MyGroupControlForArrowDialogs();
			this.optionsControl = new ShopSettingsMainCoreOptionsControl();
			this.shopTabPageSelectorControl = new MyArrowImageListBoxWithPaddingControl();
			this.shopLimitedInfoControl1 = new ShopLimitedInfoControl();
			this.formTopHorizontalLine = new FormTopHorizontalLine();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.settingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.layoutValuesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).BeginInit();
			this.myGroupControlForArrowDialogs2.SuspendLayout();
			this.emailValuesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).BeginInit();
			this.myGroupControlForArrowDialogs1.SuspendLayout();
			this.integrationsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs3)).BeginInit();
			this.myGroupControlForArrowDialogs3.SuspendLayout();
			this.optionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs4)).BeginInit();
			this.myGroupControlForArrowDialogs4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.shopTabPageSelectorControl)).BeginInit();
			this.SuspendLayout();
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.CmdCancel);
			this.formBottomPanel1.Controls.Add(this.CmdOK);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 587);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(784, 44);
			this.formBottomPanel1.TabIndex = 2;
			// 
			// CmdCancel
			// 
			this.CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.CmdCancel.Appearance.Options.UseFont = true;
			this.CmdCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.CmdCancel.DialogResult = DialogResult.Cancel;
			this.CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.CmdCancel.ImeMode = ImeMode.NoControl;
			this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.CmdCancel.Location = new System.Drawing.Point(670, 9);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(93, 26);
			this.CmdCancel.TabIndex = 1;
			this.CmdCancel.Text = "ABBRECHEN";
			this.CmdCancel.WantDrawFocusRectangle = true;
			// 
			// CmdOK
			// 
			this.CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.CmdOK.Appearance.Options.UseFont = true;
			this.CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.CmdOK.AppearanceDisabled.Options.UseForeColor = true;
			this.CmdOK.DialogResult = DialogResult.OK;
			this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.CmdOK.ImeMode = ImeMode.NoControl;
			this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.CmdOK.Location = new System.Drawing.Point(571, 9);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(93, 26);
			this.CmdOK.TabIndex = 0;
			this.CmdOK.Text = "OK";
			this.CmdOK.WantDrawFocusRectangle = true;
			this.CmdOK.Click += new EventHandler(this.CmdOK_Click);
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.tabControl);
			this.panelControl1.Controls.Add(this.shopTabPageSelectorControl);
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 33);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(784, 554);
			this.panelControl1.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(190, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.settingsTabPage;
			this.tabControl.Size = new System.Drawing.Size(594, 554);
			this.tabControl.TabIndex = 1;
			this.tabControl.TabPages.AddRange(new XtraTabPage[] {
				this.settingsTabPage,
				this.layoutValuesTabPage,
				this.emailValuesTabPage,
				this.integrationsTabPage,
				this.optionsTabPage});
			this.tabControl.SelectedPageChanged += new TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
			// 
			// settingsTabPage
			// 
			this.settingsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			this.settingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.settingsTabPage.Controls.Add(this.groupControl1);
			this.settingsTabPage.Margin = new Padding(0);
			this.settingsTabPage.Name = "settingsTabPage";
			this.settingsTabPage.Size = new System.Drawing.Size(594, 554);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.mainSettingsControl);
			this.groupControl1.Dock = DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(594, 554);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Allgemein";
			// 
			// mainSettingsControl
			// 
			this.mainSettingsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.mainSettingsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.mainSettingsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.mainSettingsControl.Appearance.Options.UseBackColor = true;
			this.mainSettingsControl.Appearance.Options.UseFont = true;
			this.mainSettingsControl.Appearance.Options.UseForeColor = true;
			this.mainSettingsControl.AutoScrollPositionX = 0;
			this.mainSettingsControl.AutoScrollPositionY = 0;
			this.mainSettingsControl.Dock = DockStyle.Fill;
			this.mainSettingsControl.Location = new System.Drawing.Point(40, 37);
			this.mainSettingsControl.Name = "mainSettingsControl";
			this.mainSettingsControl.Size = new System.Drawing.Size(513, 476);
			this.mainSettingsControl.TabIndex = 0;
			this.mainSettingsControl.NeedUpdateUI += new EventHandler(this.mainSettingsControl_NeedUpdateUI);
			// 
			// layoutValuesTabPage
			// 
			this.layoutValuesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.layoutValuesTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.layoutValuesTabPage.Controls.Add(this.myGroupControlForArrowDialogs2);
			this.layoutValuesTabPage.Margin = new Padding(0);
			this.layoutValuesTabPage.Name = "layoutValuesTabPage";
			this.layoutValuesTabPage.Size = new System.Drawing.Size(616, 554);
			// 
			// myGroupControlForArrowDialogs2
			// 
			this.myGroupControlForArrowDialogs2.Controls.Add(this.layoutOptionValuesControl);
			this.myGroupControlForArrowDialogs2.Dock = DockStyle.Fill;
			this.myGroupControlForArrowDialogs2.Location = new System.Drawing.Point(0, 0);
			this.myGroupControlForArrowDialogs2.Name = "myGroupControlForArrowDialogs2";
			this.myGroupControlForArrowDialogs2.Size = new System.Drawing.Size(616, 554);
			this.myGroupControlForArrowDialogs2.TabIndex = 2;
			this.myGroupControlForArrowDialogs2.Text = "Layout";
			// 
			// layoutOptionValuesControl
			// 
			this.layoutOptionValuesControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.layoutOptionValuesControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.layoutOptionValuesControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.layoutOptionValuesControl.Appearance.Options.UseBackColor = true;
			this.layoutOptionValuesControl.Appearance.Options.UseFont = true;
			this.layoutOptionValuesControl.Appearance.Options.UseForeColor = true;
			this.layoutOptionValuesControl.AutoScrollPositionX = 0;
			this.layoutOptionValuesControl.AutoScrollPositionY = 0;
			this.layoutOptionValuesControl.Dock = DockStyle.Fill;
			this.layoutOptionValuesControl.Location = new System.Drawing.Point(40, 37);
			this.layoutOptionValuesControl.Name = "layoutOptionValuesControl";
			this.layoutOptionValuesControl.Size = new System.Drawing.Size(535, 476);
			this.layoutOptionValuesControl.TabIndex = 0;
			this.layoutOptionValuesControl.NeedUpdateUI += new EventHandler(this.optionValuesControl_NeedUpdateUI);
			// 
			// emailValuesTabPage
			// 
			this.emailValuesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.emailValuesTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.emailValuesTabPage.Controls.Add(this.myGroupControlForArrowDialogs1);
			this.emailValuesTabPage.Margin = new Padding(0);
			this.emailValuesTabPage.Name = "emailValuesTabPage";
			this.emailValuesTabPage.Size = new System.Drawing.Size(616, 554);
			this.emailValuesTabPage.Text = "myHelperXtraTabPage1";
			// 
			// myGroupControlForArrowDialogs1
			// 
			this.myGroupControlForArrowDialogs1.Controls.Add(this.emailOptionValuesControl);
			this.myGroupControlForArrowDialogs1.Dock = DockStyle.Fill;
			this.myGroupControlForArrowDialogs1.Location = new System.Drawing.Point(0, 0);
			this.myGroupControlForArrowDialogs1.Name = "myGroupControlForArrowDialogs1";
			this.myGroupControlForArrowDialogs1.Size = new System.Drawing.Size(616, 554);
			this.myGroupControlForArrowDialogs1.TabIndex = 3;
			this.myGroupControlForArrowDialogs1.Text = "E-Mail-Server";
			// 
			// emailOptionValuesControl
			// 
			this.emailOptionValuesControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.emailOptionValuesControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.emailOptionValuesControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.emailOptionValuesControl.Appearance.Options.UseBackColor = true;
			this.emailOptionValuesControl.Appearance.Options.UseFont = true;
			this.emailOptionValuesControl.Appearance.Options.UseForeColor = true;
			this.emailOptionValuesControl.AutoScrollPositionX = 0;
			this.emailOptionValuesControl.AutoScrollPositionY = 0;
			this.emailOptionValuesControl.Dock = DockStyle.Fill;
			this.emailOptionValuesControl.Location = new System.Drawing.Point(40, 37);
			this.emailOptionValuesControl.Name = "emailOptionValuesControl";
			this.emailOptionValuesControl.Size = new System.Drawing.Size(535, 476);
			this.emailOptionValuesControl.TabIndex = 0;
			this.emailOptionValuesControl.NeedUpdateUI += new EventHandler(this.emailSettingsControl_NeedUpdateUI);
			// 
			// integrationsTabPage
			// 
			this.integrationsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.integrationsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.integrationsTabPage.Controls.Add(this.myGroupControlForArrowDialogs3);
			this.integrationsTabPage.Margin = new Padding(0);
			this.integrationsTabPage.Name = "integrationsTabPage";
			this.integrationsTabPage.Size = new System.Drawing.Size(616, 554);
			this.integrationsTabPage.Text = "myHelperXtraTabPage1";
			// 
			// myGroupControlForArrowDialogs3
			// 
			this.myGroupControlForArrowDialogs3.Controls.Add(this.integrationsTempControl);
			this.myGroupControlForArrowDialogs3.Dock = DockStyle.Fill;
			this.myGroupControlForArrowDialogs3.Location = new System.Drawing.Point(0, 0);
			this.myGroupControlForArrowDialogs3.Name = "myGroupControlForArrowDialogs3";
			this.myGroupControlForArrowDialogs3.Size = new System.Drawing.Size(616, 554);
			this.myGroupControlForArrowDialogs3.TabIndex = 3;
			this.myGroupControlForArrowDialogs3.Text = "Integrationen";
			// 
			// integrationsTempControl
			// 
			this.integrationsTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.integrationsTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.integrationsTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.integrationsTempControl.Appearance.Options.UseBackColor = true;
			this.integrationsTempControl.Appearance.Options.UseFont = true;
			this.integrationsTempControl.Appearance.Options.UseForeColor = true;
			this.integrationsTempControl.AutoScrollPositionX = 0;
			this.integrationsTempControl.AutoScrollPositionY = 0;
			this.integrationsTempControl.Dock = DockStyle.Fill;
			this.integrationsTempControl.Location = new System.Drawing.Point(40, 37);
			this.integrationsTempControl.Margin = new Padding(0);
			this.integrationsTempControl.Name = "integrationsTempControl";
			this.integrationsTempControl.Size = new System.Drawing.Size(535, 476);
			this.integrationsTempControl.TabIndex = 4;
			// 
			// optionsTabPage
			// 
			this.optionsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.optionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.optionsTabPage.Controls.Add(this.myGroupControlForArrowDialogs4);
			this.optionsTabPage.Margin = new Padding(0);
			this.optionsTabPage.Name = "optionsTabPage";
			this.optionsTabPage.Size = new System.Drawing.Size(616, 554);
			this.optionsTabPage.Text = "Optionen";
			// 
			// myGroupControlForArrowDialogs4
			// 
			this.myGroupControlForArrowDialogs4.Controls.Add(this.optionsControl);
			this.myGroupControlForArrowDialogs4.Dock = DockStyle.Fill;
			this.myGroupControlForArrowDialogs4.Location = new System.Drawing.Point(0, 0);
			this.myGroupControlForArrowDialogs4.Name = "myGroupControlForArrowDialogs4";
			this.myGroupControlForArrowDialogs4.Size = new System.Drawing.Size(616, 554);
			this.myGroupControlForArrowDialogs4.TabIndex = 1;
			this.myGroupControlForArrowDialogs4.Text = "Optionen";
			// 
			// optionsControl
			// 
			this.optionsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.optionsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.optionsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.optionsControl.Appearance.Options.UseBackColor = true;
			this.optionsControl.Appearance.Options.UseFont = true;
			this.optionsControl.Appearance.Options.UseForeColor = true;
			this.optionsControl.AutoScrollPositionX = 0;
			this.optionsControl.AutoScrollPositionY = 0;
			this.optionsControl.Dock = DockStyle.Fill;
			this.optionsControl.Location = new System.Drawing.Point(40, 37);
			this.optionsControl.Name = "optionsControl";
			this.optionsControl.Size = new System.Drawing.Size(535, 476);
			this.optionsControl.TabIndex = 0;
			this.optionsControl.NeedUpdateUI += new EventHandler(this.optionValuesControl_NeedUpdateUI);
			// 
			// shopTabPageSelectorControl
			// 
			this.shopTabPageSelectorControl.Dock = DockStyle.Left;
			this.shopTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
			this.shopTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
			this.shopTabPageSelectorControl.Name = "shopTabPageSelectorControl";
			this.shopTabPageSelectorControl.Size = new System.Drawing.Size(190, 554);
			this.shopTabPageSelectorControl.TabIndex = 0;
			// 
			// shopLimitedInfoControl1
			// 
			this.shopLimitedInfoControl1.BackColor = System.Drawing.Color.White;
			this.shopLimitedInfoControl1.Cursor = Cursors.Hand;
			this.shopLimitedInfoControl1.Dock = DockStyle.Top;
			this.shopLimitedInfoControl1.Location = new System.Drawing.Point(0, 1);
			this.shopLimitedInfoControl1.Name = "shopLimitedInfoControl1";
			this.shopLimitedInfoControl1.Size = new System.Drawing.Size(784, 32);
			this.shopLimitedInfoControl1.TabIndex = 3;
			this.shopLimitedInfoControl1.TabStop = false;
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size(784, 1);
			this.formTopHorizontalLine.TabIndex = 4;
			// 
			// ShopSettingsEditForm
			// 
			this.AcceptButton = this.CmdOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(784, 631);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.shopLimitedInfoControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(800, 670);
			this.Name = "ShopSettingsEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Shop-Einstellungen";
			this.FormClosing += new FormClosingEventHandler(this.ShopSettingsEditForm_FormClosing);
			this.Load += new EventHandler(this.ShopOptionsEditForm_Load);
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.settingsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.layoutValuesTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).EndInit();
			this.myGroupControlForArrowDialogs2.ResumeLayout(false);
			this.emailValuesTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).EndInit();
			this.myGroupControlForArrowDialogs1.ResumeLayout(false);
			this.integrationsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs3)).EndInit();
			this.myGroupControlForArrowDialogs3.ResumeLayout(false);
			this.optionsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs4)).EndInit();
			this.myGroupControlForArrowDialogs4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.shopTabPageSelectorControl)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
