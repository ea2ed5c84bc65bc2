namespace NorvoFen.Tests.Shop
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using global::EltaTor.Tools.Storage;
	using NorvoFen.ExtendedControls.Core;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
	using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
	using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
	using NorvoFen.Main.AppHost;
	using NorvoFen.Main.BuildPublish.StatusIndicator;
	using NorvoFen.Main.Main.MainWindow.Core;
	using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.Elements;
	using NorvoFen.Main.Project.PublishingSettings;
	using NorvoFen.Main.ProjectUpgrading;
	using NorvoFen.Main.Shop.ArticleAttributeValues;
	using NorvoFen.Main.Shop.ArticleAttributes;
	using NorvoFen.Main.Shop.ArticleVariants;
	using NorvoFen.Main.Shop.Articles;
	using NorvoFen.Main.Shop.Categories;
	using NorvoFen.Main.Shop.CategoriesAndArticles.Main;
	using NorvoFen.Main.Shop.Discounts;
	using NorvoFen.Main.Shop.Filling;
	using NorvoFen.Main.Shop.Helper;
	using NorvoFen.Main.Shop.LegalEntities;
	using NorvoFen.Main.Shop.OptionValues;
	using NorvoFen.Main.Shop.Settings;
	using NorvoFen.Main.Shop.ShipmentCosts;
	using NorvoFen.Main.Shop.Texts;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
	using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.Tests.MainProgram;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>
	/// The shop as the main window's ribbon reaches it, on a project the program's host has open: "Shop einrichten"
	/// from the template that ships beside the program, then the shop's configuration and articles dialogs.
	/// </summary>
	[Collection("Skin")]
	public sealed class ShopFromTheRibbonTests : IDisposable
	{
		private readonly WebProject _project;
		private readonly ThisThreadsLoop _loop = new ThisThreadsLoop();

		public ShopFromTheRibbonTests()
		{
			DesignModeHelper.TurnOffDesignMode();
			if (ProducerSkinManager.Instance.CurrentSkin == null)
			{
				ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
			}
			StylesAndToolsTests.EnsureHost();
			_project = MainHost.Instance.Project;
			_project.Load(new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Shop " + Guid.NewGuid().ToString("N"), GlobalFolderEnvironment = MainHost.Instance })
				.ProjectFileOrFolderPath);
		}

		public void Dispose()
		{
			var folder = _project.BaseFolderPath.FullName;
			_project.Close();
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
			_loop.Dispose();
		}

		private static object field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>The main window as the program's host shows it: the host's context names it, and it has its build queue.</summary>
		private static MainForm mainWindow()
		{
			var context = new MainApplicationContext();
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
			var mainForm = new MainForm();
			typeof(MainForm).GetProperty(nameof(MainForm.BuildPublishUIController)).SetValue(mainForm, new BuildPublishUIController());
			context.MainForm = mainForm;
			return mainForm;
		}

		/// <summary>What the fill wizard's Start runs, with the e-mail address the user typed.</summary>
		private static void fill()
		{
			ShopFillingController.Fill(new ShopFillingInformation { Context = MainHost.Instance.ShopContext, EMail = "shop@example.org" });
		}

		[Fact]
		public void TheShippedTemplateFillsTheShopAndSwitchesItOnWithTheGivenEMail()
		{
			var ctx = MainHost.Instance.ShopContext;
			// The main window has read the shop settings: still no database, so "Shop einrichten" shows the wizard.
			Assert.False(new ShopSettingsController(ctx).WantOnlineShop);
			Assert.False(new ShopLocalStorageController(ctx).GetDbFilePath().SafeExists());

			fill();

			var settings = new ShopSettingsController(ctx);
			Assert.True(settings.WantOnlineShop);
			Assert.Equal("shop@example.org", settings.GetSettings().CoreModel.EMailAddress);
			var entity = new ShopLegalEntityController(ctx).GetDefaultEntity();
			Assert.Single(entity.PaymentMethods, p => p.IsActive);
			var category = new ShopCategoryInListController(ctx).GetRootCategories().Single();
			Assert.Equal(2, new ShopArticleInListController(ctx).GetArticlesInCategory(category.Id).Count());
			// The pages the template brings are the ones its legal entity links as terms, withdrawal and shipment costs.
			var pages = _project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All).ToList();
			Assert.Empty(new[] { entity.AgbPageOid, entity.RevocationPageOid, entity.ShipmentCostsPageOid }.Except(pages.Select(p => p.BuildObjectIDString())));
			Assert.Contains("agb.html", pages.Select(p => Path.GetFileName(RenderEngine.GetPageFileRelativePath(p))));
		}

		[Fact]
		public void TheRibbonShowsTheShopTabOnceTheShopIsFilled()
		{
			using (var mainForm = mainWindow())
			{
				var ribbon = (Control)field(mainForm, "ribbon");
				Func<bool> shopTabShown = () => ribbon.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Any(i => i.Text == "Shop");
				mainForm.PerformUpdateUI();
				Assert.False(shopTabShown());

				fill();
				// The main window's next UI update, without a click on another tab.
				mainForm.PerformUpdateUI();

				Assert.True(shopTabShown());
			}
		}

		[Fact]
		public void AShopWebsiteOpenedAgainShowsLayoutAndWireframesOnTheWebsiteTabAtOnceAndWireframesShowsItsState()
		{
			fill();
			var folder = _project.BaseFolderPath.FullName;
			_project.Close();
			using (var mainForm = mainWindow())
			{
				var ribbon = (Control)field(mainForm, "ribbon");
				mainForm.PerformUpdateUI();
				// The website is opened once the main window is up; the UI update shows the shop tab before the layout and
				// wireframe buttons.
				_project.Load(new ZlpFileOrDirectoryInfo(folder));
				mainForm.PerformUpdateUI();

				var shown = ribbon.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Select(i => i.Text).ToList();
				Assert.Contains("Shop", shown);
				Assert.Contains("Layout bearbeiten", shown);
				Assert.Contains("Wireframes", shown);

				// A click on Wireframes turns the wireframe view on, and the button shows it pressed.
				var wireframes = ribbon.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripButton>()).Single(i => i.Text == "Wireframes");
				wireframes.PerformClick();
				Assert.True(wireframes.Checked);
			}
		}

		[Fact]
		public void TheWebsiteTabsShortcutsRunTheirItemsBeforeAMenuOpensAndAfterTheRibbonIsRebuilt()
		{
			using (var mainForm = mainWindow())
			{
				mainForm.PerformUpdateUI();
				var column = (BarButtonItem)field(mainForm, "buttomColumnMode");
				var strips = ((Control)field(mainForm, "ribbon")).Controls.OfType<ToolStrip>();
				// F8 as the form takes a key pressed in it; the item's caption names the view the next press switches to.
				Action pressF8 = () =>
				{
					var msg = Message.Create(mainForm.Handle, 0x100, (IntPtr)Keys.F8, IntPtr.Zero);
					Assert.True(mainForm.PreProcessMessage(ref msg));
				};

				// Before "Erweitert" was ever opened.
				pressF8();
				Assert.Equal("Vorschauansicht", column.Caption);

				// After the user went to "Extras" and back (the ribbon's items are made anew).
				strips.SelectMany(s => s.Items.OfType<ToolStripButton>()).Single(i => i.Text == "Extras").PerformClick();
				strips.SelectMany(s => s.Items.OfType<ToolStripButton>()).Single(i => i.Text == "Website").PerformClick();
				pressF8();
				Assert.Equal("Spaltenansicht", column.Caption);

				// After "Erweitert" was opened and closed: one press still switches once.
				var extended = strips.SelectMany(s => s.Items.OfType<ToolStripDropDownItem>()).Single(i => i.Text == "Erweitert");
				extended.Owner.PerformLayout();
				extended.ShowDropDown();
				Application.DoEvents();
				extended.HideDropDown();
				pressF8();
				Assert.Equal("Vorschauansicht", column.Caption);

				// Ctrl+O, the shortcut of the tab's own button "Websites", opens the websites dialog (with its list of recent websites);
				// the user cancels it.
				typeof(MainHost).GetProperty(nameof(MainHost.MruController)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new NorvoFen.Main.Main.MainWindow.Mru.MruController(PersistanceHelper.Storage, "MRU") });
				var opened = false;
				EventHandler idle = (s, e) =>
				{
					var dialog = Application.OpenForms.OfType<NorvoFen.Main.Project.Creation.CreateNewWebsiteWizardForm3>().FirstOrDefault(f => f.Visible);
					if (dialog == null) return;
					opened = true;
					dialog.DialogResult = DialogResult.Cancel;
				};
				Application.Idle += idle;
				try
				{
					var msg = Message.Create(mainForm.Handle, 0x100, (IntPtr)Keys.O, IntPtr.Zero);
					Assert.True((bool)typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mainForm, new object[] { msg, Keys.Control | Keys.O }));
				}
				finally
				{
					Application.Idle -= idle;
				}
				Assert.True(opened);
			}
		}

		[Fact]
		public void TheConfigurationStoresTheShopsNameAndEMailAndKeepsThePagesOfTabsNotShown()
		{
			fill();
			var pagesBefore = new ShopLegalEntityController(MainHost.Instance.ShopContext).GetDefaultEntity().AgbPageOid;

			// As the ribbon's "Shop-Einstellungen" opens it; the user fills the first tab and clicks OK.
			using (var form = new ShopSettingsEditForm())
			{
				form.Show();
				Application.DoEvents();
				var main = field(form, "mainSettingsControl");
				((Control)field(main, "nameTextBox")).Text = "Mein Laden";
				((Control)field(main, "shopEMailAddressControl")).Text = "laden@example.org";
				((Control)field(main, "shopPasswordTextBox")).Text = "geheim";
				Application.DoEvents();
				var ok = (MySimpleButton)field(form, "CmdOK");
				Assert.True(ok.Enabled);
				ok.PerformClick();
				form.Close();
			}

			var ctx = MainHost.Instance.ShopContext;
			var settings = new ShopSettingsController(ctx).GetSettings().CoreModel;
			Assert.Equal("Mein Laden", settings.ShopName);
			Assert.Equal("laden@example.org", settings.EMailAddress);
			Assert.Equal(pagesBefore, new ShopLegalEntityController(ctx).GetDefaultEntity().AgbPageOid);
		}

		[Fact]
		public void TheShopDialogsShowTheirInputsAtTheirOpeningSize()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var voucher = new ShopDiscountEditForm();
			voucher.Initialize(new ShopDiscountModel().Initialize(ctx));
			var step = new ShopShipmentCostPriceBasedEditForm();
			step.Initialize(new ShopShipmentCostModel().Initialize(ShopShipmentCostKind.PriceBased, new ShopShipmentCostSetModel(), _project));
			var optionsOfArticle = new ShopArticleOptionsForm();
			optionsOfArticle.Initialize(new ShopArticleController(ctx).GetAll().First());
			var text = new MainShopOptionValueEditSingleLineForm();
			text.Initialize(new ShopOptionValueController(ctx).GetAllOptionValues().First(o => o.Info.Kind == ShopOptionValueKind.TextSingleLine));
			// As the program opens each one (e.g. "NEUER GUTSCHEIN", a shipment cost range, "Neue Option"): its inputs lie inside its visible edit control,
			// and no label of it paints over them (the values box's first line).
			foreach (var check in new[]
			{
				Tuple.Create((Form)voucher, "_editControl", new[] { "validFromControl", "validUntilControl", "validUntilCheckBox" }),
				Tuple.Create((Form)step, "_editControl", new[] { "_nameTextBox", "_activeCheckEdit" }),
				Tuple.Create((Form)new ShopNameInputForm("Neue Option", "Name", string.Empty, "Werte (einer je Zeile)"), "_input", new[] { "NameTextBox", "LinesMemo" }),
				Tuple.Create((Form)optionsOfArticle, "_control", new[] { "OptionsListBox" }),
				Tuple.Create((Form)text, "_editControl", new[] { "_textBox" }),
			})
			{
				using (var form = check.Item1)
				{
					form.Show();
					Application.DoEvents();
					var control = (Control)field(form, check.Item2);
					foreach (var name in check.Item3)
					{
						var input = (Control)field(control, name);
						Assert.True(control.ClientRectangle.Contains(input.Bounds), form.Name + "." + name);
						Assert.DoesNotContain(control.Controls.OfType<MyLabelControl>(), l => l.Bounds.IntersectsWith(input.Bounds));
					}
					form.Close();
				}
			}
			// "Neue Kategorie" (name, description, language switch), the settings' Versandarten and Rechnungen pages (list, page choices), the Attributsätze
			// and Texte dialogs' lists, a form field's editor, the proxy dialog's buttons, the upgrade question's project name and the article's Varianten
			// page ("Optionen verwalten", right-aligned and as wide as its caption): inside their control.
			foreach (var page in new Control[] { new ShopCategoryCoreEditControl(), new MainShopShipmentCostSetsControl(), new MainShopArticleAttributeSetsControl(),
				new MainShopTextsControl(), new ShopLegalEntityMoreEditControl(), new FormElementEditHiddenUserControl(), new MainShopArticleVariantsControl(),
				(Control)field(new WebSettingsPublishingProxyServerAdvancedForm(), "formBottomPanel"), (Control)field(new AboutToUpgradeMinorForm(), "panelControl1") })
			{
				Assert.All(page.Controls.Cast<Control>(), c => Assert.True(page.ClientRectangle.Contains(c.Bounds), page.Name + "." + c.GetType().Name));
			}
		}

		[Fact]
		public void ANewArticlesOptionAndVariantAreStoredWithTheArticleOnOKAndNotBeforeIt()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var articles = new ShopArticleController(ctx);
			var count = articles.GetAll().Count;
			// "Neuer Artikel" → Varianten → "Optionen verwalten" → NEUE OPTION "Farbe" with "rot", "blau" → OK → SCHLIESSEN, then ABBRECHEN: nothing stored.
			var article = new ShopArticleModel().Initialize(ctx);
			using (var options = new ShopArticleOptionsForm())
			{
				options.Initialize(article);
				options.Show();
				EventHandler idle = null;
				idle = (s, e) =>
				{
					var input = Application.OpenForms.OfType<ShopNameInputForm>().FirstOrDefault(f => f.Visible);
					if (input == null) return;
					Application.Idle -= idle;
					((Control)field(field(input, "_input"), "NameTextBox")).Text = "Farbe";
					((Control)field(field(input, "_input"), "LinesMemo")).Text = "rot\r\nblau";
					((MySimpleButton)input.Controls.Find("CmdOK", true).Single()).PerformClick();
				};
				Application.Idle += idle;
				((MySimpleButton)field(field(options, "_control"), "ButtonNew")).PerformClick();
				options.Close();
			}
			Assert.Equal(count, articles.GetAll().Count);

			// The same with a variant of "blau" made on the Varianten page (its editor shows "blau" again), then OK: read back, the variant chooses "blau".
			var variant = new ShopArticleVariantModel().Initialize(article, ctx);
			variant.OptionValues.Add(article.Options.Single().Values[1]);
			article.Variants.Add(variant);
			new ShopArticleVariantController(ctx).Store(variant);
			using (var editor = new ShopArticleVariantEditForm())
			{
				editor.Initialize(variant);
				editor.Show();
				Application.DoEvents();
				Assert.Equal("blau", ((Control)field(editor, "optionsControl")).Controls.OfType<ArticleOptionComboBoxEdit>().Single().Text);
				editor.Close();
			}
			articles.Store(article);
			var stored = articles.GetArticleById(article.Id.Value);
			Assert.Equal("blau", stored.Variants.Single().OptionValues.Single().GetLanguage(ctx).Name);
			Assert.Same(stored.Options.Single().Values[1], stored.Variants.Single().OptionValues.Single());
		}

		[Fact]
		public void ANewArticlesAttributesPageShowsAnEmptyInputForEachTextAttributeOfTheChosenSet()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			// "Attributsätze": a set "Bücher" with the single-line attribute "Autor" and the multi-line "Klappentext".
			var set = new ShopArticleAttributeSetModel().Initialize(ctx);
			set.GetLanguage(ctx).Name = "Bücher";
			foreach (var pair in new[] { Tuple.Create("Autor", ShopArticleAttribute.SingleLineText), Tuple.Create("Klappentext", ShopArticleAttribute.MultiLineText) })
			{
				var attribute = new ShopArticleAttributeModel().Initialize(set, ctx);
				attribute.Type = pair.Item2;
				attribute.GetLanguage(ctx).Name = pair.Item1;
				set.ArticleAttributes.Add(attribute);
			}
			new ShopArticleAttributeSetController(ctx).Store(set);

			// "Neuer Artikel" → Attribute → the set chosen: the article has no values yet, so each input comes empty.
			using (var control = new MainShopArticleAttributeValuesControl())
			{
				control.Initialize(new ShopArticleModel().Initialize(ctx));
				control.InitiallyFillLists();
				control.FillItemToControls();
				var sets = (ComboBoxEdit)field(control, "attributeSetComboBox");
				sets.SelectedItem = sets.Properties.Items.OfType<ShopArticleAttributeSetViewModel>().Single();
				var inputs = ((Control)field(control, "tempControl")).Controls.Cast<Control>().Where(c => c is TextEdit).ToArray();
				Assert.Equal(2, inputs.Length);
				Assert.All(inputs, c => Assert.Equal(string.Empty, c.Text));
			}
		}

		[Fact]
		public void ATextsEditorOpensWithTheTextInForceKeepsAChangeAndStoresNothingForAnUnchangedText()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var shown = new List<string>();
			// "Texte" → a text → "Bearbeiten": the editor shows the text; the user clicks OK, or types a new text first.
			Action<string, string> edit = (key, typed) =>
			{
				using (var form = new ShopTextsEditForm())
				{
					form.Show();
					Application.DoEvents();
					var texts = field(form, "mainShopTextsControl1");
					var list = (ListView)field(texts, "_textsListView");
					list.Items.Cast<ListViewItem>().Single(i => ((ShopTextViewModel)i.Tag).Model.Key == key).Selected = true;
					EventHandler idle = null;
					idle = (s, e) =>
					{
						var editor = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Name.StartsWith("MainShopTextEdit"));
						if (editor == null) return;
						Application.Idle -= idle;
						var box = (Control)field(editor, "textTextBox");
						shown.Add(box.Text);
						if (typed != null) box.Text = typed;
						((MySimpleButton)field(editor, "CmdOK")).PerformClick();
					};
					Application.Idle += idle;
					((MySimpleButton)field(texts, "_buttonEdit")).PerformClick();
					shown.Add(list.SelectedItems[0].SubItems[1].Text);
					form.Close();
				}
			};
			Func<string, string[]> stored = key => new ShopTextController(ctx).GetAll().Single(t => t.Key == key).Languages.Select(l => l.Value).ToArray();

			edit("basket-title", null);
			edit("order-thanks-html", null);
			Assert.Empty(stored("basket-title"));
			Assert.Empty(stored("order-thanks-html"));
			edit("basket-title", "Ihr Korb");
			edit("basket-title", null);

			Assert.Equal(new[] { "Warenkorb", "Warenkorb", "<p>Vielen Dank für Ihre Bestellung.</p>", "<p>Vielen Dank für Ihre Bestellung.</p>",
				"Warenkorb", "Ihr Korb", "Ihr Korb", "Ihr Korb" }, shown);
			Assert.Equal(new[] { "Ihr Korb" }, stored("basket-title"));
		}

		[Fact]
		public void TheArticlesDialogListsTheArticlesOfTheChosenCategoryAndMakesANamedArticleInItWithItsPrice()
		{
			fill();
			// The program runs in German: the price field's 19,90 is kept as 19.90, not 1990.
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");

			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				var tree = (TreeList)field(field(form, "categoriesControl"), "categoriesTreeList");
				Assert.Equal(new[] { "Alle Artikel", "Produkte" }, tree.Nodes.Select(n => n.GetDisplayText(tree.Columns.ColumnByFieldName("Name"))));

				// The first category comes chosen, its articles listed without a pick.
				var grid = (DevExpress.XtraGrid.GridControl)field(field(form, "articlesControl"), "articlesGridControl");
				Assert.Equal(2, ((IList)grid.DataSource).Count);

				// "Neuer Artikel": the article dialog has the chosen category checked, and its OK waits for a name.
				var okWithoutName = true;
				EventHandler idle = null;
				idle = (s, e) =>
				{
					var edit = Application.OpenForms.OfType<ShopArticleEditForm>().FirstOrDefault(f => f.Visible);
					if (edit == null) return;
					Application.Idle -= idle;
					var core = field(edit, "editControl");
					((Control)field(core, "articleNumberTextBox")).Text = "T-1";
					Application.DoEvents();
					var ok = (MySimpleButton)field(edit, "CmdOK");
					okWithoutName = ok.Enabled;
					((Control)field(core, "nameTextBox")).Text = "Tasse";
					((NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit)field(core, "priceControl")).Value = 19.90m;
					Application.DoEvents();
					if (ok.Enabled) ok.PerformClick(); else edit.DialogResult = DialogResult.Cancel;
				};
				Application.Idle += idle;
				((CoreArticlesControl)field(form, "articlesControl")).PerformNewArticle();

				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
				Assert.False(okWithoutName);
				var ctx = MainHost.Instance.ShopContext;
				var tasse = new ShopArticleInListController(ctx)
					.GetArticlesInCategory(new ShopCategoryInListController(ctx).GetRootCategories().Single().Id).Single(a => a.Name == "Tasse");
				Assert.Equal(19.90m, tasse.Price);
				// The categories tab linked the new article only once it had its id.
				Assert.Empty(new ShopArticleController(ctx).GetCategoriesForArticle(0));
				form.Close();
			}
		}

		[Fact]
		public void ANewSubCategoryShowsChosenBelowItsParentAtOnceAndOnceAfterReopeningAndDeletedHandsTheChoiceOn()
		{
			fill();
			Func<TreeListNode, string> name = n => n.GetDisplayText(n.TreeList.Columns.ColumnByFieldName("Name"));
			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				var control = (CoreCategoriesControl)field(form, "categoriesControl");
				var tree = (ExtendedTreeListControl)field(control, "categoriesTreeList");
				// "Neue Unterkategorie" on the chosen "Produkte": the user names it "Tassen" and clicks OK.
				EventHandler idle = null;
				idle = (s, e) =>
				{
					var edit = Application.OpenForms.OfType<ShopCategoryEditForm>().FirstOrDefault(f => f.Visible);
					if (edit == null) return;
					Application.Idle -= idle;
					((Control)field(edit, "categoryControl")).Controls.OfType<MyTextEdit>().First().Text = "Tassen";
					Application.DoEvents();
					var ok = (MySimpleButton)field(edit, "CmdOK");
					if (ok.Enabled) ok.PerformClick(); else edit.DialogResult = DialogResult.Cancel;
				};
				Application.Idle += idle;
				control.PerformNewChildCategory();

				Assert.Equal("Tassen", name(tree.SelectedNode));
				Assert.Equal("Produkte", name(tree.SelectedNode.ParentNode));
				form.Close();
			}

			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				var control = (CoreCategoriesControl)field(form, "categoriesControl");
				var tree = (ExtendedTreeListControl)field(control, "categoriesTreeList");
				Assert.Equal(new[] { "Alle Artikel", "Produkte" }, tree.Nodes.Select(name));
				Assert.Equal(new[] { "Tassen" }, tree.Nodes[1].Nodes.Select(name));

				// "Löschen" on the chosen "Tassen", confirmed: the node above it is chosen and can be edited at once.
				tree.SelectedNode = tree.Nodes[1].Nodes[0];
				EventHandler idle = null;
				idle = (s, e) =>
				{
					var box = Application.OpenForms.OfType<MyMessageBoxTemplateForm>().FirstOrDefault(f => f.Visible);
					if (box == null) return;
					Application.Idle -= idle;
					StylesAndToolsTests.all<MySimpleButton>(box).Single(b => b.DialogResult == DialogResult.Yes).PerformClick();
				};
				Application.Idle += idle;
				control.PerformDeleteCategory();
				Application.DoEvents();

				Assert.Equal(new[] { "Alle Artikel", "Produkte" }, tree.Nodes.Select(name));
				Assert.Empty(tree.Nodes[1].Nodes);
				Assert.Same(tree.Nodes[1], tree.FocusedNode);
				Assert.True(((BarItem)field(form, "buttonEditCategory")).Enabled);
				form.Close();
			}
		}

		[Fact]
		public void ACategoryRenamedInTheCategoriesDialogShowsItsNewNameAtOnce()
		{
			fill();
			Func<TreeListNode, string> name = n => n.GetDisplayText(n.TreeList.Columns.ColumnByFieldName("Name"));
			using (var form = new ShopCategoriesEditForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				var control = (MainShopCategoriesControl)field(form, "_categoriesControl");
				var tree = (ExtendedTreeListControl)field(control, "categoriesTreeList");
				// "Bearbeiten" on the chosen "Produkte": the user renames it "Waren" and clicks OK.
				tree.SelectedNode = tree.Nodes[0];
				EventHandler idle = null;
				idle = (s, e) =>
				{
					var edit = Application.OpenForms.OfType<ShopCategoryEditForm>().FirstOrDefault(f => f.Visible);
					if (edit == null) return;
					Application.Idle -= idle;
					((Control)field(edit, "categoryControl")).Controls.OfType<MyTextEdit>().First().Text = "Waren";
					Application.DoEvents();
					var ok = (MySimpleButton)field(edit, "CmdOK");
					if (ok.Enabled) ok.PerformClick(); else edit.DialogResult = DialogResult.Cancel;
				};
				Application.Idle += idle;
				typeof(MainShopCategoriesControl).GetMethod("buttonEdit_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { null, null });

				Assert.Equal("Waren", name(tree.Nodes[0]));
				form.Close();
			}
		}

		[Fact]
		public void ACategoryDraggedOntoTheEmptySpaceBelowTheTreesNodesMayNotBeDroppedThere()
		{
			fill();
			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				var control = (CoreCategoriesControl)field(form, "categoriesControl");
				var tree = (ExtendedTreeListControl)field(control, "categoriesTreeList");
				tree.SelectedNode = tree.Nodes[1];
				// "Produkte" is dragged in at the foot of the tree, where no node is.
				var data = new DataObject();
				data.SetData(typeof(TreeListNode), tree.Nodes[1]);
				var foot = control.PointToScreen(new System.Drawing.Point(5, control.Height - 5));
				var drag = new DragEventArgs(data, 0, foot.X, foot.Y, DragDropEffects.Move, DragDropEffects.Move);
				typeof(CoreCategoriesControl).GetMethod("categoriesTreeList_DragEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { tree, drag });

				Assert.Equal(DragDropEffects.None, drag.Effect);
				form.Close();
			}
		}

		[Fact]
		public void GrundpreisDropsDownItsInputsWhichTakeKeysAndTheArticleKeepsItsUnitPrice()
		{
			fill();
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			var ctx = MainHost.Instance.ShopContext;
			bool inputsInPopUp = false, containerBack = false;
			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				EventHandler idle = null;
				idle = (s, e) =>
				{
					var edit = Application.OpenForms.OfType<ShopArticleEditForm>().FirstOrDefault(f => f.Visible);
					if (edit == null) return;
					Application.Idle -= idle;
					var core = (Control)field(edit, "editControl");
					((Control)field(core, "nameTextBox")).Text = "Kaffee";
					((Control)field(core, "articleNumberTextBox")).Text = "K-1";
					((NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit)field(core, "priceControl")).Value = 4.95m;
					// GRUNDPREIS drops its pop-up down: the unit price's inputs show in it and take a typed key.
					var button = (DropDownButton)field(core, "buttonGrundpreis");
					button.PerformClick();
					var container = (Control)field(core, "grundpreisDropDownContainer");
					NorvoFen.Main.Shop.Grundpreis.IGrundpreisControl unit = (ShopArticleGrundpreisControl)container.Controls[0];
					var value = unit.GrundpreisMasseinheitValueControl;
					inputsInPopUp = container.TopLevelControl.Visible && container.TopLevelControl.Bounds.Contains(value.RectangleToScreen(value.ClientRectangle));
					var key = Message.Create(value.MaskBox.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)Keys.D5, IntPtr.Zero);
					value.MaskBox.PreProcessMessage(ref key);
					// 500 g at 4,95 (the base quantity follows the unit: 1 kg); the pop-up closes, its inputs back in the dialog, then OK.
					unit.GrundpreisCheckEdit.Checked = true;
					value.Value = 500;
					unit.GrundpreisMasseinheitUnitControl.SelectedIndex = unit.GrundpreisMasseinheitUnitControl.Properties.Items.IndexOf("g");
					button.HideDropDown();
					containerBack = container.Parent == core && !container.Visible;
					Application.DoEvents();
					var ok = (MySimpleButton)field(edit, "CmdOK");
					if (ok.Enabled) ok.PerformClick(); else edit.DialogResult = DialogResult.Cancel;
				};
				Application.Idle += idle;
				((CoreArticlesControl)field(form, "articlesControl")).PerformNewArticle();
				form.Close();
			}
			System.Threading.Thread.CurrentThread.CurrentCulture = culture;

			Assert.True(inputsInPopUp);
			Assert.True(containerBack);
			var kaffee = new ShopArticleInListController(ctx).GetArticlesInCategory(new ShopCategoryInListController(ctx).GetRootCategories().Single().Id).Single(a => a.Name == "Kaffee");
			var stored = new ShopArticleController(ctx).GetArticleById(kaffee.Id);
			Assert.Equal(new object[] { true, 500m, "g", 1m, "kg", 9.90m }, new object[] { stored.UseGrundpreis, stored.GrundpreisMasseinheitValue, stored.GrundpreisMasseinheitUnit, stored.GrundpreisBasiseinheitValue, stored.GrundpreisBasiseinheitUnit, stored.LatestCalculationResultValue1 });
		}

		[Fact]
		public void TheCategorysMenuSortsItsArticlesByTheSubMenuItemClicked()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var category = new ShopCategoryInListController(ctx).GetRootCategories().Single().Id;
			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				// The chosen category's menu → "Artikel sortieren" → "Nach Preis absteigend", as the menu shows it.
				var menu = (DevExpress.XtraBars.PopupMenu)field(field(form, "categoriesControl"), "popupMenu");
				menu.ShowPopup(form.PointToScreen(System.Drawing.Point.Empty));
				var strip = (ContextMenuStrip)typeof(DevExpress.XtraBars.PopupMenuBase).GetField("strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);
				var sort = strip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text.StartsWith("Artikel sortieren"));
				sort.ShowDropDown();
				// The pointer passes the first item on its way down; the press and release on the item come with no move of their own.
				var byPrice = sort.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Nach Preis absteigend");
				var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
				foreach (var (message, item) in new[] { (0x0200 /* WM_MOUSEMOVE */, sort.DropDownItems[0]), (0x0201 /* WM_LBUTTONDOWN */, byPrice), (0x0202 /* WM_LBUTTONUP */, byPrice) })
					wndProc.Invoke(sort.DropDown, new object[] { Message.Create(sort.DropDown.Handle, message, (IntPtr)(message == 0x0201 ? 1 : 0), (IntPtr)((item.Bounds.Top + item.Bounds.Height / 2) << 16 | item.Bounds.Left + 10)) });
				menu.HidePopup();
				form.Close();
			}

			Assert.Equal(new[] { 20m, 10m }, new ShopArticleInListController(ctx).GetArticlesInCategory(category).Select(a => a.Price));
		}

		/// <summary>
		/// In the articles and categories dialog, does <paramref name="before"/>'s work on its articles list, then drops row
		/// <paramref name="source"/> on row <paramref name="target"/> (on its upper half with <paramref name="upperHalf"/>)
		/// as the grid's drop hands it on.
		/// </summary>
		private static void dropInArticlesGrid(int source, int target, bool upperHalf, Action<CoreArticlesControl> before = null)
		{
			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				var articles = (CoreArticlesControl)field(form, "articlesControl");
				before?.Invoke(articles);
				typeof(CoreArticlesControl).GetMethod("moveRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(articles, new object[] { source, target, upperHalf });
				form.Close();
			}
		}

		[Fact]
		public void TheSecondArticleDroppedOnTheUpperHalfOfTheFirstComesFirst()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var category = new ShopCategoryInListController(ctx).GetRootCategories().Single().Id;
			// What the grid's drop hands on: row 1 dropped on row 0 with the insert type Before.
			dropInArticlesGrid(1, 0, true);

			Assert.Equal(new[] { "A-2", "A-1" }, new ShopArticleInListController(ctx).GetArticlesInCategory(category).Select(a => a.Number));
		}

		[Fact]
		public void TheFirstArticleDroppedBetweenTheSecondAndTheThirdGetsAPlaceOfItsOwnBetweenThem()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var category = new ShopCategoryController(ctx).GetRootCategories().Single();
			var third = new ShopArticleModel().Initialize(ctx, null);
			third.Number = "A-3";
			new ShopArticleController(ctx).Store(third);
			new ShopArticleController(ctx).SetCategoriesForArticle(third, new[] { category });
			// Row 0 dropped on the lower half of row 1: between.
			dropInArticlesGrid(0, 1, false);

			var stored = new ShopArticleInListController(ctx).GetArticlesInCategory(category.Id.Value).ToList();
			Assert.Equal(new[] { "A-2", "A-1", "A-3" }, stored.Select(a => a.Number));
			Assert.Equal(3, stored.Select(a => a.OrderPosition).Distinct().Count());
		}

		[Fact]
		public void AnArticleDroppedBetweenTheLastAndANewArticleGetsAPlaceOfItsOwnBetweenThem()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			// "Neuer Artikel" A-3, then row 0 dropped on the lower half of row 1: between.
			EventHandler idle = null;
			idle = (s, e) =>
			{
				var edit = Application.OpenForms.OfType<ShopArticleEditForm>().FirstOrDefault(f => f.Visible);
				if (edit == null) return;
				Application.Idle -= idle;
				((Control)field(field(edit, "editControl"), "articleNumberTextBox")).Text = "A-3";
				((Control)field(field(edit, "editControl"), "nameTextBox")).Text = "Dritter";
				Application.DoEvents();
				var ok = (MySimpleButton)field(edit, "CmdOK");
				if (ok.Enabled) ok.PerformClick(); else edit.DialogResult = DialogResult.Cancel;
			};
			Application.Idle += idle;
			dropInArticlesGrid(0, 1, false, articles => articles.PerformNewArticle());

			var stored = new ShopArticleInListController(ctx).GetArticlesInCategory(new ShopCategoryInListController(ctx).GetRootCategories().Single().Id).ToList();
			Assert.Equal(new[] { "A-2", "A-1", "A-3" }, stored.Select(a => a.Number));
			Assert.Equal(3, stored.Select(a => a.OrderPosition).Distinct().Count());
		}

		[Fact]
		public void AnotherArticleForTheWidgetIsPickedFromTheCategoryOfTheArticleItShows()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var tea = new ShopCategoryModel().Initialize(ctx, 0);
			tea.Name = "Tee";
			new ShopCategoryController(ctx).Store(tea);
			var green = new ShopArticleModel().Initialize(ctx, null);
			green.GetLanguage("de", ctx).Name = "Grüner Tee";
			new ShopArticleController(ctx).Store(green);
			new ShopArticleController(ctx).SetCategoriesForArticle(green, new[] { tea });

			// "Anderer Artikel" of the shop article widget: the dialog in select mode, given the article the widget shows.
			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(green, true);
				form.Show();
				Application.DoEvents();
				Assert.Equal("Tee", ((CoreCategoriesControl)field(form, "categoriesControl")).SelectedCategory?.Name);
				Assert.Equal(green.Id, form.GetSelectedArticleId());
				form.Close();
			}
		}

		[Fact]
		public void TheHoverIconOfTheChosenCategoryOpensThatCategorysMenu()
		{
			fill();
			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				var control = field(form, "categoriesControl");
				var tree = (DevExpress.XtraTreeList.TreeList)field(control, "categoriesTreeList");
				var row = tree.ViewInfo.RowsInfo[tree.Selection[0]].Bounds;
				var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
				// The pointer comes onto the category's row, then onto its hover icon, which the tree takes as leaving it; then the click.
				wndProc.Invoke(tree, new object[] { Message.Create(tree.Handle, 0x0200 /* WM_MOUSEMOVE */, IntPtr.Zero, (IntPtr)((row.Top + row.Height / 2) << 16 | row.Left + 10)) });
				var icon = tree.Controls.OfType<PictureBox>().Single(p => p.Visible);
				Cursor.Position = icon.PointToScreen(new System.Drawing.Point(icon.Width / 2, icon.Height / 2));
				wndProc.Invoke(tree, new object[] { Message.Create(tree.Handle, 0x02A3 /* WM_MOUSELEAVE */, IntPtr.Zero, IntPtr.Zero) });
				typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(icon, new object[] { EventArgs.Empty });
				var menu = (DevExpress.XtraBars.PopupMenu)field(control, "popupMenu");
				var strip = (ContextMenuStrip)typeof(DevExpress.XtraBars.PopupMenuBase).GetField("strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);
				Assert.Contains(strip.Items.Cast<ToolStripItem>(), i => i.Text.StartsWith("Artikel sortieren") && i.Enabled);
				menu.HidePopup();
				form.Close();
			}
		}

		[Fact]
		public void TheShipmentMethodDialogOffersTheCountriesThatShipBesideTheProgramAndKeepsTheTickedOneAfterOneOK()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var entity = new ShopLegalEntityController(ctx).GetDefaultEntity();
			// A new shipment method with a price range: its list's "+" stores the method first.
			var set = new ShopShipmentCostSetModel { LegalEntity = entity, LegalEntityId = entity.Id.GetValueOrDefault(), Name = "Versandart" };
			new ShopShipmentCostSetController(ctx).Store(set);
			new ShopShipmentCostController(ctx).Store(new ShopShipmentCostModel().Initialize(ShopShipmentCostKind.PriceBased, set, _project));

			// As "Neue Versandart" in the shop configuration opens it; its country list reads shop-countries.db.
			var countries = new List<string>();
			using (var form = new ShopShipmentCostSetEditForm())
			{
				form.Initialize(set);
				EventHandler idle = null;
				var timeout = DateTime.Now.AddSeconds(30);
				idle = (s, e) =>
				{
					if (!form.Visible && DateTime.Now < timeout) return;
					Application.Idle -= idle;
					var countriesComboBox = (CheckedComboBoxEdit)field(field(field(form, "_editControl"), "countriesSelectControl"), "countriesComboBox");
					countries.AddRange(countriesComboBox.Properties.Items.Cast<CheckedListBoxItem>().Select(i => Convert.ToString(i.Value)));
					// The user ticks Österreich in the list's drop-down and clicks OK.
					countriesComboBox.ShowPopup();
					countriesComboBox.PopupForm.Controls.OfType<CheckedListBoxControl>().Single().SetItemChecked(countries.IndexOf("Österreich"), true);
					countriesComboBox.ClosePopup();
					((MySimpleButton)form.Controls.Find("CmdOK", true).Single()).PerformClick();
					if (form.Visible) form.DialogResult = DialogResult.Cancel;
				};
				Application.Idle += idle;
				form.ShowDialog();
			}

			Assert.Equal(new[] { "Deutschland", "Österreich", "Schweiz" }, countries);
			Assert.Equal(new[] { "AT" }, new ShopShipmentCostSetController(ctx).GetById(set.Id.Value).CountryCodes);
		}

		[Fact]
		public void TheLegalEntitiesDialogListsEachEntityWithItsName()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var second = new ShopLegalEntityModel().Initialize(ctx);
			second.Name = "English";
			second.LanguageCode = "en";
			new ShopLegalEntityController(ctx).Store(second);

			// As "Mandanten" on the shop tab opens it: a row per entity, under Name, Sprache and Währung.
			using (var control = new MainShopLegalEntitiesControl())
			{
				control.InitiallyFillLists();
				var view = (DevExpress.XtraGrid.Views.Grid.GridView)field(control, "legalEntitiesGridView");
				var names = Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellDisplayText(r, "Name")).ToList();
				Assert.Equal(new ShopLegalEntityController(ctx).GetAll().Select(e => e.Name), names);
			}
		}

		[Fact]
		public void AnArticleDuplicatedUnderAllArticlesIsListedThereBesideItsOriginal()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			var count = new ShopArticleController(ctx).GetAll().Count;
			using (var form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(null, false);
				form.Show();
				Application.DoEvents();
				// "Alle Artikel" chosen, its first article selected, then "Duplizieren".
				var tree = (TreeList)field(field(form, "categoriesControl"), "categoriesTreeList");
				tree.FocusedNode = tree.Nodes[0];
				var articles = (CoreArticlesControl)field(form, "articlesControl");
				((DevExpress.XtraGrid.Views.Grid.GridView)field(articles, "articlesGridView")).SelectRow(0);
				articles.PerformUpdateUI(null);
				((BarButtonItem)field(articles, "buttonDuplicateArticle")).PerformClick();

				Assert.Equal(count + 1, ((IList)((DevExpress.XtraGrid.GridControl)field(articles, "articlesGridControl")).DataSource).Count);
				form.Close();
			}
			Assert.Equal(count + 1, new ShopArticleController(ctx).GetAll().Count);
		}

		[Fact]
		public void ACategorysSeoTitleTypedInAShopWithOneLegalEntityIsTakenOnOK()
		{
			fill();
			var ctx = MainHost.Instance.ShopContext;
			Assert.True(new ShopSettingsController(ctx).CalculatedUseSimpleOnlineShop);
			// "Neue Kategorie" → Suchmaschinen: the user types a page title, then OK.
			var category = new ShopCategoryModel().Initialize(ctx, 0);
			category.GetLanguage(ctx).Name = "Bücher";
			using (var form = new ShopCategoryEditForm())
			{
				form.Initialize(category);
				form.Show();
				Application.DoEvents();
				var google = field(form, "shopCategoryGoogleControl");
				var edits = (List<Control>)typeof(ShopMultiLanguageTextsEditControl).GetField("_editControls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(google);
				edits[0].Text = "Bücher online";
				((MySimpleButton)field(form, "CmdOK")).PerformClick();
				form.Close();
			}
			Assert.Equal("Bücher online", category.GetLanguage(ctx).SeoTitle);
		}
	}
}
