/*
 * Edits one WebPage by handing each step to six content controls, each on its own tab, with the
 * left selector list bound to the tab control for navigation. On Load it fills lists, copies the
 * page into the controls, refreshes the UI and selects a start tab. On OK it copies the controls
 * back into the page and validates it before the dialog closes. Each control receives the form in
 * Initialize, and the form's Notify methods pass changes from one control to others, for example a
 * name change to the SEO and Open Graph controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using DevExpress.XtraTab;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.LicensingV16;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Pages.Edit
{
	public partial class PageEditForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Read only in PageEditFormNew_Load, so WantStartAtPage must be set before the form is
		/// shown.
		/// </summary>
		public enum StartAtPage
		{
			Default,
			Seo,
			OpenGraph
		}

		#region Konstruktoren

		public PageEditForm()
			: base()
		{
			InitializeComponent();

			// Event wiring, Initialize and license checks run only at runtime; in design mode the
			// form keeps all seven tabs from the designer layout.
			if (!DesignModeHelper.IsDesignMode)
			{
				// A content control's request for an update refreshes the whole form, and
				// DoUpdateUI then refreshes all six controls.
				this.pageContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
				this.seoContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
				this.openGraphContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
				this.visibilityContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
				this.areasContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
				this.attributesContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);

				this.pageContent.Initialize(this);
				this.seoContent.Initialize(this);
				this.openGraphContent.Initialize(this);
				this.visibilityContent.Initialize(this);
				this.areasContent.Initialize(this);
				this.attributesContent.Initialize(this);

        if (!LicenseManager.Instance.HasFeature(FeatureTypes.GlobalVisibilitySettings))
          this.tabControl.TabPages.Remove(this.visibilitySettingsTabPage);

        if (!LicenseManager.Instance.HasFeature(FeatureTypes.UserAndRightsManagement))
          this.tabControl.TabPages.Remove(this.permissionsTabPage);
      }
		}

		#endregion

		#region Eigenschaften

		public PageEditForm.StartAtPage WantStartAtPage { get; set; } = PageEditForm.StartAtPage.Default;

		/// <summary>
		/// True only while Load runs InitiallyFillLists and FillItemToControls; the finally block
		/// resets it even when filling throws.
		/// </summary>
		public bool DuringFillItemToControls { get; private set; } = false;

		/// <summary>
		/// Must be set before the form loads, because InitiallyFillLists and Load read it with no
		/// null check.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebPage PageToEdit { internal get; set; }

		#endregion

		#region Initialisieren und Daten hin- und herschieben

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			pageContent.InitiallyFillLists();
			seoContent.InitiallyFillLists();
			openGraphContent.InitiallyFillLists();
			visibilityContent.InitiallyFillLists();
			areasContent.InitiallyFillLists();
			attributesContent.InitiallyFillLists();

			// The permissions tab is hidden for non-administrators, when user management is
			// disabled, or without the license feature.
			bool userManagementHided = ((!PageToEdit.WebProject.SettingsGeneral.CurrentUser.IsAdministrator) || PageToEdit.WebProject.SettingsGeneral.UserManagementDisabled);
			if (userManagementHided || (!LicenseManager.Instance.HasFeature(FeatureTypes.UserAndRightsManagement)))
				this.tabControl.TabPages.Remove(this.permissionsTabPage);

			this.permissionsEditControl.ElementToEdit = this.PageToEdit;

			this.pageConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Nothing is refreshed while the application is exiting or when UuiController rejects
			// the information; otherwise the base update runs first, then each child control.
			if ((!DesignModeHelper.IsDesignMode)
				&& (!AppHost.MainHost.Instance.IsExiting)
				&& (UuiController.ShouldProcess(information))
			)
			{
				base.DoUpdateUI(information);

				pageContent.PerformUpdateUI(null);
				seoContent.PerformUpdateUI(null);
				openGraphContent.PerformUpdateUI(null);
				visibilityContent.PerformUpdateUI(null);
				areasContent.PerformUpdateUI(null);
				attributesContent.PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// The base fill runs before the six controls, in the same order as the other pass-through
		/// methods.
		/// </summary>
		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			pageContent.FillItemToControls();
			seoContent.FillItemToControls();
			openGraphContent.FillItemToControls();
			visibilityContent.FillItemToControls();
			areasContent.FillItemToControls();
			attributesContent.FillItemToControls();
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			pageContent.FillControlsToItem();
			seoContent.FillControlsToItem();
			openGraphContent.FillControlsToItem();
			visibilityContent.FillControlsToItem();
			areasContent.FillControlsToItem();
			attributesContent.FillControlsToItem();
		}

		/// <summary>
		/// Public entry point that copies control values into PageToEdit without validating or
		/// closing the dialog.
		/// </summary>
		public void DoFillControlsToItem()
		{
			FillControlsToItem();
		}

		private void PageEditFormNew_Load(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				CenterToParent();
				this.DuringFillItemToControls = true;
				try
				{
					InitiallyFillLists();
					FillItemToControls();
				}
				finally
				{
					this.DuringFillItemToControls = false;
				}
				this.ConnectTabControlInitializingEvents(this.tabControl);

				// Bound again after ConnectTabControlInitializingEvents has attached the tab
				// control events.
				this.pageConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);
				PerformUpdateUI(null);
				this.DoUpdateUI(new UpdateUIInformation(null));
				// An empty page starts on the name tab; a WantStartAtPage of Seo or OpenGraph
				// below still overrides this.
				if (this.PageToEdit.IsEmpty)
				{
					this.tabControl.SelectedTabPage = this.pageSettingsTabPage;
				}

				// NotifyLoad runs only after the data is in the controls and the UI has been
				// refreshed.
				pageContent.NotifyLoad();
				seoContent.NotifyLoad();
				openGraphContent.NotifyLoad();
				visibilityContent.NotifyLoad();
				areasContent.NotifyLoad();
				attributesContent.NotifyLoad();

				switch (this.WantStartAtPage)
				{
					case StartAtPage.Seo:
						this.tabControl.SelectedTabPage = this.seoSettingsTabPage;
						break;
					case StartAtPage.OpenGraph:
						this.tabControl.SelectedTabPage = this.openGraphTabPage;
						break;
					case StartAtPage.Default:
						break;
					default:
						// Any value other than the three enum members throws, so a new StartAtPage
						// member needs its own case here.
						throw new ArgumentOutOfRangeException("WantStartAtPage", this.WantStartAtPage, null);
				}
			}
		}
		#endregion

		#region Steuerelement-Eventhandler

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				checkCanDoSave();
			}
			catch (ValidationException)
			{
				// The OK button carries DialogResult.OK; resetting it to None keeps the dialog
				// open when validation fails, and the exception is still rethrown.
				this.DialogResult = DialogResult.None;
				throw;
			}
			{
				// Reached only after validation succeeds; the SEO control's result decides what
				// the Open Graph control does next.
				var seoContentResultsWantToShowLargePopup = seoContent.NotifyAfterOKClick();
				openGraphContent.NotifyAfterOKClick(seoContentResultsWantToShowLargePopup);
			}
		}

		private void checkCanDoSave()
		{
			// PageToEdit is updated before Validate, so validation checks what the user entered,
			// and the page keeps those values even when validation fails.
			FillControlsToItem();
			PageToEdit.Validate(true);
		}

		private void PageEditForm_Shown(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				pageContent.NotifyShown();
			}
		}

		private void tabControl_SelectedPageChanged(
			object sender
			, DevExpress.XtraTab.TabPageChangedEventArgs e
		)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				// Switching tabs refreshes the UI, so enabled states are up to date on the newly
				// shown tab.
				PerformUpdateUI(null);
			}
		}

		#endregion

		#region Methoden

		public void NotifyTemplateSelected(bool visible)
		{
		}

		public void NotifyOKWanted()
		{
			// The refresh runs first so buttonOK.Enabled matches the current input; the click then
			// runs the same validation as a real click.
			PerformUpdateUI(null);
			if (buttonOK.Enabled)
				buttonOK.PerformClick();
		}

		public void NotifyNeedFillGooglePreview()
		{
			this.seoContent.fillSearchEngineResultItemPreview();
			this.PerformUpdateUI(null);
		}

		public void NotifyNameChanged(string name)
		{
			this.seoContent.NotifyNameChanged(name);
			this.openGraphContent.NotifyNameChanged(name);
		}

		public void NotifyShowHideAreaCssControls()
		{
			areasContent.ShowHideAreaCssControls();
		}

		public PageTemplateInfo GetSelectedTemplateHtmlFileInfo()
		{
			return pageContent.GetSelectedTemplateHtmlFileInfo();
		}

		public void NotifyHideAreasTab()
		{
			tabControl.TabPages.Remove(areasTabPage);
		}

		#endregion
	}
}
