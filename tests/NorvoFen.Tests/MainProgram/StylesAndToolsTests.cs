using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTreeFooter;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Attributes;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Styles.Overview;
using NorvoFen.Main.PageContent.Articles.Styles.Storing;
using NorvoFen.Main.Project.Moving;
using NorvoFen.Main.Project.TimePlanning;
using NorvoFen.Main.Tools.SearchAndReplace;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.General;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.Reminders;
using EltaTor.Tools.Storage;
using Xunit;
using ZetaLongPaths;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>
	/// The widgets dialog, the replace dialog and the move-database wizard of the main program, on a project the program's host has open
	/// (made by the runtime as the new-website wizard makes it).
	/// </summary>
	[Collection("Skin")]
	public sealed partial class StylesAndToolsTests : IDisposable
	{
		private readonly WebProject _project;
		private readonly string _folder;
		private readonly ThisThreadsLoop _loop = new ThisThreadsLoop();

		public StylesAndToolsTests()
		{
			DesignModeHelper.TurnOffDesignMode();
			if (ProducerSkinManager.Instance.CurrentSkin == null)
			{
				ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
			}

			EnsureHost();

			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Site " + Guid.NewGuid().ToString("N"), GlobalFolderEnvironment = MainHost.Instance })
				.ProjectFileOrFolderPath;
			_project = MainHost.Instance.Project;
			_project.Load(path);
			_folder = _project.BaseFolderPath.FullName;
		}

		/// <summary>The host the program's Main creates; its project is the one every dialog works on.</summary>
		internal static void EnsureHost()
		{
			if (MainHost.Instance == null)
			{
				typeof(MainHost).GetProperty(nameof(MainHost.Instance)).GetSetMethod(true).Invoke(null, new object[] { Activator.CreateInstance(typeof(MainHost), true) });
				// As the host's start sets up its settings and the licence: no key stored, so the freeware edition.
				var settings = new PersistentXmlFilePairStorage(Path.Combine(Path.GetTempPath(), "main-styles-settings-" + Guid.NewGuid().ToString("N") + ".xml"));
				foreach (var name in new[] { "GlobalPersistentStorage", "UserPersistentStorage" })
				{
					typeof(MainHost).BaseType.GetProperty(name).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { settings });
				}
				PersistanceHelper.Storage = settings;
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationLifetimeStorage)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new PersistentInMemoryPairStorage() });
				typeof(MainHost).GetMethod("InitializeLicensing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(MainHost.Instance, null);
			}
			// As the host's start: the worker threads that run the project's queued work, which a close waits for.
			NorvoFen.RuntimeBase.ThreadPooling.ThreadPoolManager.Instance.Start();
		}

		public void Dispose()
		{
			_project.Close();
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
			_loop.Dispose();
		}

		internal static object field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>Answers the store location dialog the way a user does: picks the scope and clicks OK.</summary>
		private static void answerStoreLocation(FolderScope scope)
		{
			EventHandler idle = null;
			idle = (s, e) =>
			{
				var form = Application.OpenForms.OfType<SelectStoreLocationForm>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				Application.Idle -= idle;
				var combo = (DevExpress.XtraEditors.ComboBoxEdit)field(form, "folderScopeComboBox");
				combo.SelectedItem = combo.Properties.Items.Cast<FolderScopeWrapper>().Single(w => w.Value == scope);
				form.DialogResult = DialogResult.OK;
			};
			Application.Idle += idle;
		}

		[Fact]
		public void AStyleStoredByTheProgramShowsInTheWidgetsDialog()
		{
			// As ArticleStyleEditForm stores a new widget: the user picks where in the store location dialog.
			var style = new WebArticleStyle("Teaser") { UIName = "Anreißer" };
			answerStoreLocation(FolderScope.PersonalLayout);
			var storer = typeof(ArticleStylesForm).Assembly.GetType("NorvoFen.Main.PageContent.Articles.Styles.EditStyle.ArticleStyleStorer");
			var args = new object[] { style, OpenFor.New, null };
			Assert.True((bool)storer.GetMethod("Store").Invoke(null, args));
			Assert.Equal(FolderScope.PersonalLayout, args[2]);

			// As the main window's widgets button opens the dialog.
			using (var form = new ArticleStylesForm())
			{
				form.Show();
				Application.DoEvents();
				// The user clicks the own widgets' tab.
				dynamic tabs = field(form, "tabSelectControl");
				tabs.EffectiveListBox.SelectedIndex = 1;
				Application.DoEvents();
				var own = (Control)field(form, "ownControl");
				var rows = (Array)((DevExpress.XtraGrid.GridControl)field(own, "stylesGridControl")).DataSource;
				var names = rows.Cast<object>().Select(r => (string)r.GetType().GetProperty("Name").GetValue(r)).ToList();
				Assert.Contains("Anreißer", names);
				// The user filters by "Anr", clears the filter with its button and types "Anr" again: the filter applies again.
				var filter = (DevExpress.XtraEditors.ButtonEdit)field(own, "filterTextBox");
				var view = (DevExpress.XtraGrid.Views.Grid.GridView)field(own, "stylesGridView");
				Action typeAndPause = () => { filter.Text = "Anr"; for (var until = DateTime.Now.AddMilliseconds(1500); DateTime.Now < until; Thread.Sleep(10)) Application.DoEvents(); };
				typeAndPause();
				Assert.NotEqual(string.Empty, view.ActiveFilterString);
				filter.Properties.GetType().GetMethod("RaiseButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(filter.Properties, new object[] { new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(filter.Properties.Buttons[0]) });
				Assert.Equal(string.Empty, view.ActiveFilterString);
				typeAndPause();
				Assert.NotEqual(string.Empty, view.ActiveFilterString);
				// The dialog's first-time hint shows 200 ms after it appeared: the user reads it before closing.
				for (var until = DateTime.Now.AddMilliseconds(500); DateTime.Now < until; Thread.Sleep(10)) Application.DoEvents();
				form.Close();
			}
		}
		[Fact]
		public void TheLibraryWidgetsFilterAppliesAgainWhenTheSameTextIsTypedAfterClearing()
		{
			using (var form = new ArticleStylesForm())
			{
				form.Show();
				Application.DoEvents();
				// The user clicks the library widgets' tab.
				dynamic tabs = field(form, "tabSelectControl");
				tabs.EffectiveListBox.SelectedIndex = 0;
				Application.DoEvents();
				var library = (Control)field(form, "internalControl");
				var filter = (DevExpress.XtraEditors.ButtonEdit)field(library, "filterTextBox");
				var view = (DevExpress.XtraGrid.Views.Grid.GridView)field(library, "stylesGridView");
				Action typeAndPause = () => { filter.Text = "Text"; for (var until = DateTime.Now.AddMilliseconds(1500); DateTime.Now < until; Thread.Sleep(10)) Application.DoEvents(); };
				Action clear = () => filter.Properties.GetType().GetMethod("RaiseButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(filter.Properties, new object[] { new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(filter.Properties.Buttons[0]) });
				// The user filters by "Text", clears the filter with its button and types "Text" again: the filter applies again.
				typeAndPause();
				Assert.NotEqual(string.Empty, view.ActiveFilterString);
				clear();
				Assert.Equal(string.Empty, view.ActiveFilterString);
				typeAndPause();
				Assert.NotEqual(string.Empty, view.ActiveFilterString);
				clear();
				form.Close();
			}
		}

		[Fact]
		public void TheWidgetSearchLeavesOutTheWidgetsMarkedForInlineEditingAsTheCategoriesDo()
		{
			// A widget marked for inline editing only is stored; then the page's "Widget einfügen" dialog that leaves such
			// widgets out opens, and the user types "Text" into its search box.
			answerStoreLocation(FolderScope.PersonalLayout);
			var storer = typeof(ArticleStylesForm).Assembly.GetType("NorvoFen.Main.PageContent.Articles.Styles.EditStyle.ArticleStyleStorer");
			Assert.True((bool)storer.GetMethod("Store").Invoke(null, new object[] { new WebArticleStyle("Markiert") { UIName = "Textmarke", IsExplicitInlineEditingStyle = true }, OpenFor.New, null }));
			_project.WidgetSelectionCacheManager.Refill(false);
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var context = new MainApplicationContext();
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
			using (var main = new Form())
			using (var form = new NorvoFen.Main.PageContent.Articles.Selection.InsertWidgetForm())
			{
				context.MainForm = main;
				form.Initialize(page, "Content", true);
				form.Show();
				var widgets = (Control)field(form, "styleListView");
				widgets.Parent.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit>()).Single().Text = "Text";
				for (var until = DateTime.Now.AddMilliseconds(1500); DateTime.Now < until; System.Threading.Thread.Sleep(10)) Application.DoEvents();

				var list = widgets.Controls.Cast<Control>().Single(c => c.GetType().Name == "WidgetSelectRootControl");
				var names = ((Array)field(list, "_infos")).Cast<object>().Select(i => ((NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Configuration.BaseWidgetInfo)i.GetType().GetProperty("UnderlyingInfo").GetValue(i)).Text).ToList();
				Assert.Contains("Text", names);
				Assert.DoesNotContain("Textmarke", names);
				form.Close();
			}
		}

		[Fact]
		public void PublishMenuOpensOnANewProjectWithItsServerCheckHidden()
		{
			// The project has no publishing server yet, as a new one. The main window stays, as in the running program.
			var form = MainHost.Instance.ApplicationContext?.MainForm as MainForm;
			if (form == null || form.IsDisposed)
			{
				var context = new MainApplicationContext();
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
				context.MainForm = form = new MainForm();
			}

			// As the publish menu asks for its items when it opens.
			typeof(MainForm).GetMethod("buttonPublishMenu_GetItemData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
			Assert.False(((DevExpress.XtraBars.BarItem)field(form, "buttonCheckServerRequirements")).Enabled);
		}

		[Fact]
		public void ReplaceChangesTheTextOfTheProjectsArticles()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var article = new WebArticle(_project) { PageID = page.ID, AreaName = "Content", StyleName = "Text", IsActive = true, Name = "Team Info" };
			article.Values["Text"] = "Unser Team ist ein gutes Team";
			article.Store();
			var other = new WebArticle(_project) { PageID = page.ID, AreaName = "Content", StyleName = "Text", IsActive = true, Name = "Kontakt" };
			other.Values["Text"] = "Schreiben Sie dem Team";
			other.Store();

			// Neither "Groß-/Kleinschreibung" nor "Ganze Wörter" ticked: the case of the text searched for does not count.
			replace("team", "Gruppe", 0, form =>
			{
				Assert.Equal(new[] { "1 | Home | Kontakt | Home", "2 | Home | Team Info | Home" }, replaceResultRows(form).OrderBy(r => r));
			});

			Assert.Equal("Unser Gruppe ist ein gutes Gruppe", _project.ArticleManager.GetArticleByID(article.ID).Values["Text"]);
			Assert.Equal("Schreiben Sie dem Gruppe", _project.ArticleManager.GetArticleByID(other.ID).Values["Text"]);
		}

		[Fact]
		public void ReplaceWithARegularExpressionChangesWhatItMatchesAndListsOnlyThatArticle()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var article = new WebArticle(_project) { PageID = page.ID, AreaName = "Content", StyleName = "Text", IsActive = true, Name = "Info" };
			article.Values["Text"] = "Hier arbeiten nette Leute";
			article.Store();
			var other = new WebArticle(_project) { PageID = page.ID, AreaName = "Content", StyleName = "Text", IsActive = true, Name = "Kontakt" };
			other.Values["Text"] = "Schreiben Sie uns";
			other.Store();

			// "Suchen mit: Reguläre Ausdrücke": the text the expression matches is replaced, and only its article is listed.
			replace("Leu+te", "Menschen", 0, form =>
			{
				Assert.Equal(new[] { "1 | Home | Info | Home" }, replaceResultRows(form));
			}, regularExpression: true);

			Assert.Equal("Hier arbeiten nette Menschen", _project.ArticleManager.GetArticleByID(article.ID).Values["Text"]);
			Assert.Equal("Schreiben Sie uns", _project.ArticleManager.GetArticleByID(other.ID).Values["Text"]);
		}

		[Fact]
		public void ReplaceTakesAnUnderscoreAsItself()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var article = new WebArticle(_project) { PageID = page.ID, AreaName = "Content", StyleName = "Text", IsActive = true, Name = "Preise" };
			article.Values["Text"] = "Siehe Preis_Liste";
			article.Store();

			replace("Preis_Liste", "Preisliste", 0, form => { });

			Assert.Equal("Siehe Preisliste", _project.ArticleManager.GetArticleByID(article.ID).Values["Text"]);
		}

		/// <summary>Each result row's values under their columns (the project-folder column is taken out for the simple page tree).</summary>
		private static System.Collections.Generic.IEnumerable<string> replaceResultRows(ReplaceForm form)
		{
			var results = (DevExpress.XtraTreeList.TreeList)field(form, "searchAndReplaceResultListView");
			return results.Nodes.Select(n => string.Join(" | ", new[] { "Anzahl", "Seite", "Element", "Pfad" }.Select(c => n.GetDisplayText(results.Columns.Single(k => k.Caption == c))))).ToList();
		}

		/// <summary>
		/// The replace dialog opened from the main window (the options form's action), its page tree filled as the program fills it:
		/// the user types both texts, picks the "Elemente" entry at this place (and the match mode) and confirms the question the replace button asks.
		/// </summary>
		private static void replace(string searchFor, string replaceWith, int elements, Action<ReplaceForm> check, bool regularExpression = false)
		{
			withPageTree(tree =>
			{
				using (var form = new ReplaceForm())
				{
					form.Show();
					Application.DoEvents();
					((Control)field(form, "searchForComboBox")).Text = searchFor;
					((Control)field(form, "replaceWithComboBox")).Text = replaceWith;
					((DevExpress.XtraEditors.ComboBoxEdit)field(form, "searchWhatComboBox")).SelectedIndex = elements;
					var with = (DevExpress.XtraEditors.ComboBoxEdit)field(form, "searchWithComboBox");
					with.SelectedIndex = regularExpression ? 1 : 0;

					EventHandler idle = null;
					idle = (s, e) =>
					{
						var box = Application.OpenForms.OfType<MyMessageBoxTemplateForm>().FirstOrDefault(f => f.Visible);
						if (box == null) return;
						Application.Idle -= idle;
						all<MySimpleButton>(box).Single(b => b.DialogResult == DialogResult.Yes).PerformClick();
					};
					Application.Idle += idle;
					((MySimpleButton)field(form, "buttonSearch")).PerformClick();

					var until = DateTime.Now.AddSeconds(20);
					while (field(form, "_state").ToString() != "Finished" && DateTime.Now < until)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(50);
					}

					check(form);
					// The dialog keeps its match mode for the next one.
					with.SelectedIndex = 0;
					form.Close();
				}
			});
		}

		[Fact]
		public void FindListsTheMatchesOfItsFirstSearch()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Kontakt";
			page.Store();

			// As the host's start makes it: where dialogs keep their place while the program runs.
			if (MainHost.Instance.ApplicationLifetimeStorage == null)
			{
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationLifetimeStorage)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new PersistentInMemoryPairStorage() });
			}

			// As the ribbon's Find opens the dialog: the user types the text and clicks the search button.
			using (var form = new SearchForm())
			{
				form.Show();
				Application.DoEvents();
				((Control)field(form, "searchForComboBox")).Text = "Kontakt";
				((MySimpleButton)field(form, "buttonSearch")).PerformClick();
				for (var until = DateTime.Now.AddSeconds(20); field(form, "_state").ToString() != "Finished" && DateTime.Now < until; Thread.Sleep(50))
				{
					Application.DoEvents();
				}

				var results = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)field(form, "resultGridControl")).MainView;
				Assert.Contains(results.Columns.Where(c => c.Visible), c => results.GetRowCellDisplayText(0, c) == "Kontakt");
				form.Close();
			}
		}

		[Fact]
		public void FindTakesAnUnderscoreAsItself()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Preis_Liste";
			page.Store();

			Assert.Contains("Preis_Liste", find("Preis_Liste", false));
		}

		[Fact]
		public void FindWithARegularExpressionListsOnlyWhatItMatches()
		{
			foreach (var name in new[] { "Kontakt", "Impressum" })
			{
				var page = _project.PageManager.FactorNewPage();
				page.Name = name;
				page.Store();
			}

			Assert.Equal(new[] { "Kontakt" }, find("Kon.akt", true).Distinct());
		}

		/// <summary>As the ribbon's Find opens the dialog: the user types the text, picks the match mode and clicks the search button; the pages of the hits listed.</summary>
		private static string[] find(string text, bool regularExpression)
		{
			if (MainHost.Instance.ApplicationLifetimeStorage == null)
			{
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationLifetimeStorage)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new PersistentInMemoryPairStorage() });
			}

			using (var form = new SearchForm())
			{
				form.Show();
				Application.DoEvents();
				var with = (DevExpress.XtraEditors.ComboBoxEdit)field(form, "searchWithComboBox");
				with.SelectedIndex = regularExpression ? 1 : 0;
				((Control)field(form, "searchForComboBox")).Text = text;
				((MySimpleButton)field(form, "buttonSearch")).PerformClick();
				for (var until = DateTime.Now.AddSeconds(20); field(form, "_state").ToString() != "Finished" && DateTime.Now < until; Thread.Sleep(50))
				{
					Application.DoEvents();
				}

				var results = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)field(form, "resultGridControl")).MainView;
				var pages = Enumerable.Range(0, results.RowCount).Select(r => results.GetRowCellDisplayText(r, "DisplayTextPage")).ToArray();
				// The dialog keeps its match mode for the next one.
				with.SelectedIndex = 0;
				form.Close();
				return pages;
			}
		}

		[Fact]
		public void TheRestoreWizardClosedOnItsSuccessPageHandsTheRestoredProjectOn()
		{
			// Design mode is off per thread (as the program's Main turns it off), and a test may run on another thread than
			// its class's constructor: off, the wizard connects its buttons.
			DesignModeHelper.TurnOffDesignMode();
			using (var form = new NorvoFen.Main.Backup.RestoreBackupSkinnedWizardForm())
			{
				// The restore has finished: the user closes the wizard on its success page, which opens the restored project.
				Exception fault = null;
				var until = DateTime.Now.AddSeconds(30);
				using (var ticker = new System.Windows.Forms.Timer { Interval = 100 })
				{
					ticker.Tick += (s, e) =>
					{
						if (!form.Visible) return;
						var wizard = (NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl)field(form, "wizardControl");
						var success = (NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage)field(form, "successWizardPage");
						if (DateTime.Now > until)
						{
							ticker.Stop();
							fault = new TimeoutException("The wizard did not close.");
							form.Close();
						}
						else if (wizard.SelectedTabPage != success) wizard.SelectedTabPage = success;
						else if (wizard.CancelButton.Visible && wizard.CancelButton.Enabled)
						{
							ticker.Stop();
							wizard.CancelButton.PerformClick();
						}
					};
					ticker.Start();
					var result = form.ShowDialog();
					Assert.Null(fault);
					Assert.Equal(DialogResult.OK, result);
				}
			}
		}

		[Fact]
		public void AnArchivePickedWhileTheRestoreWizardStillSearchesStaysListedAndChecked()
		{
			// The user opens the restore wizard and, while it still searches for archives, picks one with "Öffnen" in the
			// file dialog; the search is held until then (its list's lock is taken on this thread, which the pick passes).
			DesignModeHelper.TurnOffDesignMode();
			var archive = Path.Combine(Path.GetTempPath(), "sicherung-" + Guid.NewGuid().ToString("N") + ".zip");
			File.WriteAllBytes(archive, new byte[0]);
			string[] listed = null;
			using (var form = new NorvoFen.Main.Backup.RestoreBackupSkinnedWizardForm())
			{
				var list = field(form, "_backupArchiveFiles");
				var step = 0;
				var picked = false;
				var until = DateTime.Now.AddSeconds(30);
				Monitor.Enter(list);
				using (var ticker = new System.Windows.Forms.Timer { Interval = 200 })
				{
					ticker.Tick += (s, e) =>
					{
						var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
						if (step == 0 && form.Visible)
						{
							step = 1;
							form.BeginInvoke((Action)(() => { ((Control)field(form, "CmdOpen")).GetType().GetMethod("PerformClick").Invoke(field(form, "CmdOpen"), null); picked = true; }));
						}
						else if (step == 1 && dialog != null)
						{
							step = 2;
							var fileDialog = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
							((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog)).Text = archive;
							((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog)).PerformClick();
						}
						else if (step == 2 && Monitor.IsEntered(list)) Monitor.Exit(list);
						else if (picked || DateTime.Now > until)
						{
							ticker.Stop();
							var selection = (NorvoFen.RuntimeGui.ExtendedGrid.GridCheckMarksSelection)field(form, "_selection");
							listed = Enumerable.Range(0, selection.SelectedCount).Select(i => ((NorvoFen.Main.Backup.BackupArchiveFileInfo)selection.GetSelectedRow(i)).File.FullName).ToArray();
							form.Close();
						}
					};
					ticker.Start();
					form.ShowDialog();
				}
				if (Monitor.IsEntered(list)) Monitor.Exit(list);
			}
			File.Delete(archive);

			Assert.Equal(new[] { archive }, listed);
		}

		[Fact]
		public void ACancelledOperationReachingTheProgramsErrorHandlerEndsQuietly()
		{
			// As the program's handler of the UI thread's exceptions gets a cancelled operation: it ends there, thrown no further.
			Assert.Null(Record.Exception(() => MainHost.Instance.NotifyAboutException(new OperationCanceledException())));
		}

		[Fact]
		public void TheLinkCheckOfAProjectWithoutBrokenLinksEndsOnItsSuccessPage()
		{
			DesignModeHelper.TurnOffDesignMode();
			using (var form = new NorvoFen.Main.Tools.HyperLinkChecking.CheckHyperlinksSkinnedWizardForm())
			{
				// As "Links prüfen" opens it: the user clicks Start and, once the check is done, reads the success page and closes.
				var wizard = (NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl)field(form, "wizardControl");
				var success = (NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage)field(form, "successWizardPage");
				string shown = null;
				var until = DateTime.Now.AddSeconds(30);
				using (var ticker = new System.Windows.Forms.Timer { Interval = 100 })
				{
					ticker.Tick += (s, e) =>
					{
						if (!form.Visible) return;
						if (wizard.SelectedTabPage == field(form, "welcomeWizardPage")) wizard.NextButton.PerformClick();
						else if (wizard.SelectedTabPage == success || DateTime.Now > until)
						{
							ticker.Stop();
							Application.DoEvents();
							shown = success.Controls.OfType<NorvoFen.RuntimeGui.MiscControls.WizardSuccessUserControlSimple>().SingleOrDefault()?.Text;
							form.Close();
						}
					};
					ticker.Start();
					form.ShowDialog();
				}

				Assert.Equal("Alle Links sind in Ordnung", shown);
			}
		}

		[Fact]
		public void TheLayoutDesignerOpensOnTheShippedLayoutAndItsColourChangeIsWhatTheProjectUses()
		{
			// The Designer menu asks whether the project's layout may be copied into the project (its licence).
			var layout = _project.GetLayout(true);
			var select = typeof(MainForm).Assembly.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers.LayoutDesignerLayoutAndVariantSelectController");
			Assert.True((bool)select.GetMethod("CanCopyLayoutLocally", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { layout, _project }));

			// "Layout bearbeiten": the designer's editor and its working copy of the project's layouts folder, which a new project lacks.
			using (new NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.FullEditor())
			{
			}

			var contextType = select.Assembly.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers.LayoutEditingTemporaryContext");
			var context = Activator.CreateInstance(contextType, _project, layout, _project.GetVariant(true));
			contextType.GetMethod("Create").Invoke(context, null);
			var temporary = (ZlpDirectoryInfo)contextType.GetProperty("AutomaticVariantTemporaryFolderPath").GetValue(context);
			try
			{
				// Saving a changed colour of the program's own layout records the project's automatic variant, as the designer does.
				var variant = _project.GetVariant(true);
				variant.Values["color-background"] = "#ffeecc";
				var recorded = new NorvoFen.RuntimeBusinessLogic.Layouts.Variants.LayoutVariant(
					NorvoFen.RuntimeBusinessLogic.Layouts.Variants.LayoutVariantController.RecordAutomaticVariant(layout, variant, temporary));
				contextType.GetMethod("CopyBack").Invoke(context, null);
				_project.SettingsLayout.VariantFolderName = recorded.FolderNameIntelligent;
				_project.SettingsLayout.Store();
			}
			finally
			{
				contextType.GetMethod("Destroy").Invoke(context, null);
			}

			_project.ClearInMemoryCache();
			Assert.Equal("#ffeecc", _project.GetVariant(true).Values["color-background"]);
		}

		[Fact]
		public void TheShippedLayoutsColourAndFontItemsOpenTheDesignersColourPickerAndFontList()
		{
			// As the host hands each item of the project's layout to the designer's resolver when the designer's grid shows it.
			var editors = _project.GetLayout(true).Configuration.Items.ToDictionary(i => i.UniqueID, i =>
			{
				var args = new NorvoFen.RuntimeBusinessLogic.Layouts.Core.ResolveEditorTypeEventArgs(i);
				NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.EditorTypeResolver.DoResolve(args);
				return args.EditorType;
			});

			Assert.Equal(typeof(NorvoFen.Main.Layout.LayoutDesigner.ColorSelection.ProducerColorEditor), editors["color-background"]);
			Assert.Equal(typeof(NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors.ProducerFontFamilyEditor), editors["font-family"]);
		}

		[Fact]
		public void ANumberItemOfTheDesignersGridTakesNoHexValue()
		{
			// A layout item edited as a number, as the designer's grid converts what the user types into it.
			var args = new NorvoFen.RuntimeBusinessLogic.Layouts.Core.ResolveEditorTypeEventArgs(
				new NorvoFen.RuntimeBusinessLogic.Layouts.Configuration.LayoutConfigurationItem { UniqueID = "line-height", EditorTypeName = "System.Double" });
			NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.EditorTypeResolver.DoResolve(args);
			var converter = (System.ComponentModel.TypeConverter)Activator.CreateInstance(args.TypeConverter);

			Assert.Equal(1.5, converter.ConvertFrom("1.5"));
			Assert.ThrowsAny<Exception>(() => converter.ConvertFrom("0x12"));
			Assert.ThrowsAny<Exception>(() => converter.ConvertFrom("0X12"));
			Assert.ThrowsAny<Exception>(() => converter.ConvertFrom("&H12"));
		}

		[Fact]
		public void AColourGivenToADesignerCopyIsKeptWhenAnotherVariantIsChosen()
		{
			// The designer's working copy is a copy of the shipped variant ("+", "Rot"), given another colour.
			var layout = _project.GetLayout(true);
			var main = typeof(MainForm).Assembly;
			var contextType = main.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers.LayoutEditingTemporaryContext");
			var context = contextType.GetMethod("Create").Invoke(Activator.CreateInstance(contextType, _project, layout, _project.GetVariant(true)), null);
			try
			{
				var working = (NorvoFen.RuntimeBase.Sys.Ref<NorvoFen.RuntimeBusinessLogic.Layouts.Variants.LayoutVariant>)contextType.GetProperty("WorkingCopyOfVariant").GetValue(context);
				var copy = NorvoFen.RuntimeBusinessLogic.Layouts.Variants.LayoutVariantController.RecordVariant(layout, working.Value, "Rot", null, false, false,
					(ZlpDirectoryInfo)contextType.GetProperty("AutomaticVariantTemporaryFolderPath").GetValue(context));
				working.Value = new NorvoFen.RuntimeBusinessLogic.Layouts.Variants.LayoutVariant(copy) { Scope = FolderScope.Memory };
				var information = Activator.CreateInstance(main.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.LayoutEditorInformation"));
				information.GetType().GetProperty("EditingContext").SetValue(information, context);
				var modification = (NorvoFen.Main.Layout.LayoutDesigner.Main.Helper.ModificationController)Activator.CreateInstance(
					typeof(NorvoFen.Main.Layout.LayoutDesigner.Main.Helper.ModificationController), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { information }, null);
				information.GetType().GetProperty("ModificationController").SetValue(information, modification);
				working.Value.Values["color-background"] = "#cc0000";
				modification.MarkAsModified(true);

				// A click on another variant of the strip: the working copy is read anew from its folder when that one is applied.
				var select = Activator.CreateInstance(main.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers.LayoutDesignerLayoutAndVariantSelectController"));
				select.GetType().GetField("_information", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(select, information);
				select.GetType().GetMethod("variantSelectControl_SelectedVariantChanging", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(select, new object[] { null, null });

				Assert.Equal("#cc0000", new NorvoFen.RuntimeBusinessLogic.Layouts.Variants.LayoutVariant(copy).Values["color-background"]);
				Assert.False(modification.IsModified);
			}
			finally
			{
				contextType.GetMethod("Destroy").Invoke(context, null);
			}
		}

		[Fact]
		public void TheFinalizerOfAClosedDesignersCopyLeavesTheNextDesignersCopyInUse()
		{
			// The designer's form closes with Destroy, not Dispose, so the finalizer of its copy runs later, here while the designer is open again.
			var layout = _project.GetLayout(true);
			var contextType = typeof(MainForm).Assembly.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers.LayoutEditingTemporaryContext");
			var first = contextType.GetMethod("Create").Invoke(Activator.CreateInstance(contextType, _project, layout, _project.GetVariant(true)), null);
			contextType.GetMethod("Destroy").Invoke(first, null);
			var second = contextType.GetMethod("Create").Invoke(Activator.CreateInstance(contextType, _project, layout, _project.GetVariant(true)), null);
			try
			{
				var locator = _project.Context.LayoutAndVariantLocator;
				contextType.GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(first, null);
				Assert.Same(locator, _project.Context.LayoutAndVariantLocator);
			}
			finally
			{
				contextType.GetMethod("Destroy").Invoke(second, null);
			}
		}

		/// <summary>A simple-editor control that edits a whole group of items at once, as its font editor does: slot "0" is the item's own value.</summary>
		private sealed class GroupEditControl : Control, global::EltaTor.WinForms.Common.IGetSetValue, NorvoFen.RuntimeGui.MiscControls.IGetSetValueArray
		{
			public NorvoFen.CommonInterfaces.StringObjectDictionary Values = new NorvoFen.CommonInterfaces.StringObjectDictionary();
			public object ControlValue { get; set; }
			public void GetValues(NorvoFen.CommonInterfaces.StringObjectDictionary valuesToWriteTo) => Values.ToList().ForEach(v => valuesToWriteTo[v.Key] = v.Value);
			public void SetValues(NorvoFen.CommonInterfaces.StringObjectDictionary valuesToReadFrom) => Values = valuesToReadFrom;
		}

		[Fact]
		public void TheSimpleEditorStoresAndShowsEachValueOfAGroupUnderItsOwnItem()
		{
			// The shipped layout's two colours form the group "Farben"; a group control gives each its own value.
			var layout = _project.GetLayout(true);
			var item = layout.Configuration.GetItemByUniqueID("color-background");
			var contextType = typeof(MainForm).Assembly.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers.LayoutEditingTemporaryContext");
			var context = contextType.GetMethod("Create").Invoke(Activator.CreateInstance(contextType, _project, layout, _project.GetVariant(true)), null);
			var information = Activator.CreateInstance(contextType.Assembly.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.LayoutEditorInformation"));
			information.GetType().GetProperty("EditingContext").SetValue(information, context);
			try
			{
				var variant = ((NorvoFen.RuntimeBase.Sys.Ref<NorvoFen.RuntimeBusinessLogic.Layouts.Variants.LayoutVariant>)contextType.GetProperty("WorkingCopyOfVariant").GetValue(context)).Value;
				using (var editor = new NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.SimpleEditor())
				using (var control = new GroupEditControl { ControlValue = "#101010" })
				{
					editor.GetType().GetField("_information", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, information);
					control.Values["0"] = "#101010";
					control.Values["1"] = "#202020";
					editor.GetType().GetMethod("storeOneControl", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { control, item });
					Assert.Equal("#101010", variant.Values["color-background"]);
					Assert.Equal("#202020", variant.Values["color-text"]);

					editor.GetType().GetMethod("fillOneControl", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { control, item });
					Assert.Equal("#202020", control.Values["1"]);
				}
			}
			finally
			{
				contextType.GetMethod("Destroy").Invoke(context, null);
			}
		}

		[Fact]
		public void TheSimpleEditorsLogoOffersNoEditingOfAPictureThatIsGone()
		{
			// The logo names a picture of the project that was deleted since.
			var variant = new NorvoFen.RuntimeBase.Sys.Ref<NorvoFen.RuntimeBusinessLogic.Layouts.Variants.LayoutVariant>(_project.GetVariant(true));
			using (var control = new NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.SimpleLogoImageEditControl(_project.GetLayout(true), variant))
			{
				control.GetType().GetField("_relativeFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, "oid://image/" + Guid.NewGuid().ToString("N"));
				control.GetType().GetMethod("popupMenu_BeforePopup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { null, new System.ComponentModel.CancelEventArgs() });
				Assert.False(((DevExpress.XtraBars.BarItem)field(control, "buttonEditImage")).Enabled);
			}
		}

		[Fact]
		public void TheDeveloperModeWatchesASiblingFolderWithTheSameNameStartAndAParentFolderGivenAfterItsSubFolder()
		{
			var watcher = Activator.CreateInstance(typeof(MainForm).Assembly.GetType("NorvoFen.Main.Layout.DeveloperMode.DeveloperModeFileChangeWatcher"), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { null, _project }, null);
			var create = watcher.GetType().GetMethod("createWatcher", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);
			var add = watcher.GetType().GetMethod("addWatcher", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (var name in new[] { "Data", "Data2", Path.Combine("Other", "Sub"), "Other" })
			{
				add.Invoke(watcher, new[] { create.Invoke(watcher, new object[] { Directory.CreateDirectory(Path.Combine(_folder, name)).FullName }), FolderScope.Pool, FolderKind.Data });
			}

			var watched = ((System.Collections.IEnumerable)field(watcher, "_watchers")).Cast<object>().Select(w => ((FileSystemWatcher)w.GetType().GetProperty("Watcher").GetValue(w)).Path);
			Assert.Equal(new[] { "Data", "Data2", "Other" }, watched.Select(Path.GetFileName).OrderBy(n => n));
			watcher.GetType().GetMethod("Shutdown").Invoke(watcher, null);
		}

		[Fact]
		public void AFieldOfAWidgetIsRenamedInItsEditDialogAndKept()
		{
			var style = new WebArticleStyle("Teaser") { UIName = "Anreißer" };
			style.AddFieldDefinition(new NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.WebStyleFieldDefinitionTextBoxSingleLine { Name = "Text", Label = "Text" });
			answerStoreLocation(FolderScope.PersonalLayout);
			var storer = typeof(ArticleStylesForm).Assembly.GetType("NorvoFen.Main.PageContent.Articles.Styles.EditStyle.ArticleStyleStorer");
			Assert.True((bool)storer.GetMethod("Store").Invoke(null, new object[] { style, OpenFor.New, null }));
			_project.ClearInMemoryCache();

			// The widgets dialog's edit button opens the widget's dialog: its fields list shows the widget's fields.
			using (var form = new NorvoFen.Main.PageContent.Articles.Styles.EditStyle.ArticleStyleEditForm())
			{
				form.Initialize(_project.StyleManager.GetArticleStyleByName("Teaser"), OpenFor.Normal);
				form.Show();
				Application.DoEvents();
				var fields = (DevExpress.XtraTreeList.TreeList)field(field(field(form, "widgetContent"), "_styleFieldsEditControl"), "elementsTreeList");
				Assert.Equal(1, fields.Nodes.Count);
				// Each of its columns paints its cell: the field's name under "Element", beside it its type under "Typ".
				var painted = new System.Collections.Generic.List<string>();
				fields.CustomDrawNodeCell += (s, e) => painted.Add(e.Column.Caption + ": " + e.CellText);
				fields.Refresh();
				Assert.Equal(new[] { "Element: Text", "Typ: " + style.FieldDefinitions[0].TypeAsString }, painted);

				// The field's edit dialog renames it; OK stores the widget.
				var copy = (WebArticleStyle)form.GetType().GetProperty("_styleWorkingCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
				copy.FieldDefinitions[0].Label = "Haupttext";
				((IButtonControl)field(form, "buttonOK")).PerformClick();
			}

			_project.ClearInMemoryCache();
			Assert.Equal("Haupttext", _project.StyleManager.GetArticleStyleByName("Teaser").FieldDefinitions[0].Label);
		}

		[Fact]
		public void TheWidgetPageStillShowsItsControlsWhileAFieldIsEdited()
		{
			var style = new WebArticleStyle("Teaser") { UIName = "Anreißer" };
			style.AddFieldDefinition(new NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.WebStyleFieldDefinitionTextBoxSingleLine { Name = "Text", Label = "Text" });
			using (var form = new NorvoFen.Main.PageContent.Articles.Styles.EditStyle.ArticleStyleEditForm())
			{
				form.Initialize(style, OpenFor.Normal);
				form.Show();
				Application.DoEvents();
				// The user clicks the field in the widget page's list, then its edit button.
				var page = (ScrollableControl)field(form, "widgetContent");
				var fields = field(page, "_styleFieldsEditControl");
				dynamic tree = field(fields, "elementsTreeList");
				((Control)tree).Focus();
				tree.Selection.Set(tree.Nodes[0]);
				var seen = System.Drawing.Rectangle.Empty;
				var until = DateTime.Now.AddSeconds(20);
				EventHandler idle = null;
				idle = (s, e) =>
				{
					var dialog = Application.OpenForms.OfType<NorvoFen.Main.PageContent.Articles.Styles.EditStyleField.ArticleStyleFieldEditForm>().FirstOrDefault(f => f.Visible);
					if (dialog == null && DateTime.Now < until) return;
					Application.Idle -= idle;
					seen = page.Controls[0].Bounds;
					if (dialog != null) dialog.DialogResult = DialogResult.Cancel;
				};
				Application.Idle += idle;
				((IButtonControl)field(fields, "buttonEdit")).PerformClick();

				// The page's rows stay in its view: it scrolled no further than its end.
				Assert.True(seen.Bottom >= page.ClientSize.Height, $"rows at {seen} in {page.ClientSize}");
				form.Close();
			}
		}

		[Fact]
		public void AFieldDroppedOntoTheMiddleOfAFieldThatIsNoGroupStaysWhereItWas()
		{
			var style = new WebArticleStyle("Teaser") { UIName = "Anreißer" };
			style.AddFieldDefinition(new NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.WebStyleFieldDefinitionTextBoxSingleLine { Name = "Title", Label = "Titel" });
			style.AddFieldDefinition(new NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.WebStyleFieldDefinitionTextBoxSingleLine { Name = "Text", Label = "Text" });
			using (var form = new NorvoFen.Main.PageContent.Articles.Styles.EditStyle.ArticleStyleEditForm())
			{
				form.Initialize(style, OpenFor.Normal);
				form.Show();
				Application.DoEvents();
				var fields = field(field(form, "widgetContent"), "_styleFieldsEditControl");
				var tree = (DevExpress.XtraTreeList.TreeList)field(fields, "elementsTreeList");
				// The user drops "Title" onto the middle of "Text": a field goes into a group only, so the drop is refused.
				var row = tree.ViewInfo.RowsInfo.Single(r => r.Node == tree.Nodes[1]).Bounds;
				var at = tree.PointToScreen(new System.Drawing.Point(row.Left + row.Width / 2, row.Top + row.Height / 2));
				var drop = new DragEventArgs(new DataObject(tree.Nodes[0]), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
				fields.GetType().GetMethod("elementsTreeList_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fields, new object[] { tree, drop });

				Assert.Equal(new[] { "Title", "Text" }, tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => ((NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase)n.Tag).Name));
				form.Close();
			}
		}

		[Fact]
		public void MoveDatabaseWizardShowsTheProjectsDatabaseFileAsSqlCe()
		{
			// As the options dialog's "Datenbank verschieben" action opens it on the open project.
			using (var form = new MoveProjectFromToSqlServerSkinnedWizardForm())
			{
				form.Show();
				Application.DoEvents();
				var welcome = (MoveProjectFromToSqlServerWelcomeWizardPageContentControl)field(form, "welcomeContent");
				Assert.Equal("Datenbank ist zurzeit Microsoft SQL Server CE.", ((Control)field(welcome, "currentDatabaseTypeLabel")).Text);
				// Already SQL CE, and the freeware edition lacks the SQL Server feature: there is nothing to move to.
				Assert.False(welcome.CanNext());
				form.Close();
			}
		}

		[Fact]
		public void MoveDatabaseWizardClosedFromItsSuccessPageTellsTheMoveSucceeded()
		{
			using (var form = new MoveProjectFromToSqlServerSkinnedWizardForm())
			{
				form.Show();
				Application.DoEvents();
				// After a move the wizard shows its success page; its close button ends it with OK.
				var wizard = field(form, "wizardControl");
				wizard.GetType().GetProperty("SelectedTabPage").SetValue(wizard, field(form, "successWizardPage"));
				typeof(MoveProjectFromToSqlServerSkinnedWizardForm).GetMethod("wizardControl_CancelButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
		}

		[Fact]
		public void TheQrCodeCopiedTwiceStaysReadableOnTheClipboard()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Kontakt";
			page.Store();

			withPageTree(pages =>
			{
				Assert.Equal("Kontakt", pages.TreeView.SelectedPage.Name);

				// The user answers each "copied" notice; the next right-click reads the clipboard again.
				EventHandler idle = (s, e) => Application.OpenForms.OfType<MyMessageBoxTemplateForm>().FirstOrDefault(f => f.Visible)?.Close();
				Application.Idle += idle;
				try
				{
					for (var i = 0; i < 2; i++)
					{
						typeof(MainPageTreeUserControl).GetMethod("buttonCopyQRCode_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pages, new object[] { null, null });
					}
					Assert.True(System.Windows.Forms.Clipboard.ContainsImage());
				}
				finally
				{
					Application.Idle -= idle;
				}
			});
		}

		[Fact]
		public void ARightClickOnTheSelectedPageAfterTheHeadersMenuShowsThePagesMenu()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Kontakt";
			page.Store();

			// On a thread of its own that may use the clipboard, as the main window's (the header menu's update asks it).
			object shown = null, pageMenu = null;
			Exception error = null;
			var thread = new Thread(() => { try { withPageTree(tree =>
			{
				// As the main window enables its tree for an open project. The user right-clicks the website's name above
				// the tree, closes its menu and right-clicks the selected page.
				// (The header's menu is updated for showing, then kept from being drawn on this thread.)
				tree.SetEnableMainPageTree();
				((DevExpress.XtraBars.PopupMenu)field(tree, "headerWith1ProjectFolderPopupMenu")).BeforePopup += (s, e) => e.Cancel = true;
				tree.ShowMenuForHeaderPanel(System.Drawing.Point.Empty);
				shown = typeof(CorePageTreeControl).GetMethod("getContextPopupMenuToShow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree.TreeView, null);
				pageMenu = field(tree, "pagePopupMenu");
			}); } catch (Exception ex) { error = ex; } });
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();

			Assert.Null(error);
			Assert.NotNull(pageMenu);
			Assert.Same(pageMenu, shown);
		}

		/// <summary>Top-level pages of these names, stored in this order.</summary>
		private NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage[] storePages(params string[] names)
		{
			return names.Select(name =>
			{
				var page = _project.PageManager.FactorNewPage();
				page.Name = name;
				page.Store();
				return page;
			}).ToArray();
		}

		/// <summary>The main window's page tree, with the project's pages and the first one selected.</summary>
		private static void withPageTree(Action<MainPageTreeUserControl> act)
		{
			var context = new MainApplicationContext();
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
			using (var mainForm = new MainForm())
			{
				context.MainForm = mainForm;
				mainForm.PageTreeControl.SetHeader(new Panel());
				mainForm.PageTreeControl.Refill();
				try
				{
					act(mainForm.PageTreeControl);
				}
				finally
				{
					// The dialogs of the tests after this one find no closed main window.
					context.MainForm = null;
				}
			}
		}

		[Fact]
		public void APageDroppedInTheMainWindowsPageTreeIsStoredUnderItsNewParentAndPlace()
		{
			var pages = storePages("Alpha", "Beta", "Gamma");

			withPageTree(tree =>
			{
				// The user drags Gamma before Alpha, then Beta onto Alpha (as the tree's drop hands it to the target's node tag).
				Action<int, int, ExtendedTreeDropOperationType> drop = (source, target, op) =>
				{
					var targetTag = tree.TreeView.GetNodeByPage(pages[target]).Tag;
					targetTag.GetType().GetMethod("HandleDropOntoMe").Invoke(targetTag, new[] { tree.TreeView.GetNodeByPage(pages[source]).Tag, op });
				};
				drop(2, 0, ExtendedTreeDropOperationType.Before);
				drop(1, 0, ExtendedTreeDropOperationType.IntoBefore);
			});

			Assert.Equal(new[] { "Gamma", "Alpha" }, _project.PageManager.GetPageChildPages(pages[0].ParentPage).Select(p => p.Name));
			Assert.Equal(new[] { "Beta" }, _project.PageManager.GetPageChildPages(pages[0]).Select(p => p.Name));
		}

		[Fact]
		public void GoingToAPageBelowAClosedPagePointsAtItsRow()
		{
			// "Team" below "Firma", which stands after the start page, so the tree has not opened it.
			var pages = storePages("Start", "Firma");
			var team = NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPageManager.FactorNewPage(pages[1]);
			team.Name = "Team";
			team.Store();

			withPageTree(tree =>
			{
				// The tree is shown (in a window of its own); "Gehe zu" of the search dialog selects the page and
				// points at its row.
				using (var window = new Form())
				{
					window.Controls.Add(tree);
					window.Show();
					Application.DoEvents();
					Assert.True(tree.TreeView.SelectPage(new PageSelectInformation { PageID = team.ID, ShowLocusEffect = true }));
				}
				// The command state the selection changed is shown on the main window while it is still the program's.
				Application.RaiseIdle(EventArgs.Empty);
			});
		}

		[Fact]
		public void APageCopiedOntoAClosedPageShowsItsSubPagesAndTheCopyOnce()
		{
			// "Team" below "Firma", which the tree has not opened; the user copies "Kontakt" and pastes it onto "Firma".
			var pages = storePages("Start", "Firma", "Kontakt");
			var team = NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPageManager.FactorNewPage(pages[1]);
			team.Name = "Team";
			team.Store();

			// On a thread of its own that may use the clipboard, as the main window's.
			string[] shown = null, reopened = null;
			Exception error = null;
			var thread = new Thread(() => { try { withPageTree(tree =>
			{
				// As the page menu's Kopieren and Einfügen.
				Action<string> click = name => typeof(MainPageTreeUserControl).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { null, null });
				tree.TreeView.SelectedNode = tree.TreeView.GetNodeByPage(pages[2]);
				click("copyPageToolStripMenuItem_Click");
				var firma = tree.TreeView.GetNodeByPage(pages[1]);
				tree.TreeView.SelectedNode = firma;
				click("pastePageToolStripMenuItem_Click");
				Func<string[]> rows = () => firma.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.GetDisplayText(0)).ToArray();
				shown = rows();
				// The user closes and opens "Firma" again.
				firma.Expanded = false;
				firma.Expanded = true;
				reopened = rows();
			}); } catch (Exception ex) { error = ex; } });
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();

			Assert.Null(error);
			Assert.Equal(new[] { "Team", "Kontakt" }, shown);
			Assert.Equal(shown, reopened);
		}

		[Fact]
		public void AGlobalAttributeAddedInTheAttributesDialogIsStoredWithItsValue()
		{
			// The user types the new attribute's name and value and clicks OK.
			EventHandler idle = null;
			idle = (s, e) =>
			{
				var form = Application.OpenForms.OfType<AttributeEditForm>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				Application.Idle -= idle;
				((Control)field(field(form, "contentControl"), "nameTextEdit")).Text = "firma";
				all<MoreExtendedTextBox>(form).Single().Text = "Muster GmbH";
				((MySimpleButton)field(form, "buttonOK")).PerformClick();
				if (form.Visible) form.Close();
			};
			// As the main window's "Attribute bearbeiten" opens the dialog (on the program's STA thread), whose "Neu" adds an attribute.
			Exception error = null;
			var thread = new Thread(() =>
			{
				DesignModeHelper.TurnOffDesignMode();
				Application.Idle += idle;
				try
				{
					using (var form = new GlobalAttributesEditForm())
					{
						form.Show();
						Application.DoEvents();
						((DevExpress.XtraBars.BarItem)field(field(form, "attributesEditUserControl"), "buttonNew")).PerformClick();
						form.Close();
					}
				}
				catch (Exception ex)
				{
					error = ex;
				}
				finally
				{
					Application.Idle -= idle;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			Assert.Null(error);

			Assert.Equal("Muster GmbH", _project.AttributeManager.GetAttributes().Single(a => a.Name == "firma").Value);
		}

		[Fact]
		public void AStoredReminderShowsInTheTimePlanningOverview()
		{
			new TimePlanningReminderController(_project).StoreReminder(new TimePlanningReminderModel { Title = "Impressum prüfen", Due = DateTime.Now.AddDays(3) });

			// As the main window's "Erinnerungen" opens the overview.
			using (var form = new TimePlanningOverviewForm())
			{
				form.Show();
				Application.DoEvents();
				var rows = (System.Collections.IEnumerable)((DevExpress.XtraGrid.GridControl)field(field(form, "overviewUserControl"), "itemsGridControl")).DataSource;
				form.Close();
				Assert.Contains("Impressum prüfen", rows?.Cast<TimePlanningGeneralItemViewModel>().Select(r => r.Title) ?? new string[0]);
			}
		}

		[Fact]
		public void APagePublishedUntilADateShowsInTheTimePlanningOverview()
		{
			// As the page's Sichtbarkeit "Seite zeitgesteuert veröffentlichen" with only an end date stores it.
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Sommer";
			page.ActiveEnd = new DateTime(2040, 6, 30);
			page.Store();

			using (var form = new TimePlanningOverviewForm())
			{
				form.Show();
				Application.DoEvents();
				var rows = ((System.Collections.IEnumerable)((DevExpress.XtraGrid.GridControl)field(field(form, "overviewUserControl"), "itemsGridControl")).DataSource).Cast<TimePlanningGeneralItemViewModel>().ToList();
				form.Close();
				var row = rows.Single(r => r.Type == TimePlanningGeneralItemType.Page);
				Assert.Equal((page.ID, page.Name, "Seite", string.Empty, new DateTime(2040, 6, 30).ToString("g")), (row.ID, row.Title, row.TypeFormatted, row.ValidFromFormatted, row.ValidToFormatted));
			}
		}

		[Fact]
		public void AProjectFolderDroppedOntoTheMainWindowOpensThere()
		{
			var dropped = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Dropped " + Guid.NewGuid().ToString("N"), GlobalFolderEnvironment = MainHost.Instance })
				.ProjectFileOrFolderPath;
			try
			{
				inMainWindow(form =>
				{
					// The window takes drops; Xvfb cannot drag, so the drop comes as the form's own drop event.
					Assert.True(form.AllowDrop);
					var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped.FullName }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
					typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { drop });
					Assert.Equal(dropped.FullName, MainHost.Instance.Project.BaseFolderPath.FullName);
				});
			}
			finally
			{
				Directory.Delete(dropped.FullName, true);
			}
		}

		[Fact]
		public void OpeningAProjectWithNoneOpenLeavesTheMainWindowsBarsStanding()
		{
			// The start opens the last project with none open and then shows the logging bar itself: the opening is not to
			// clear the window once more, or a second bar stands below the first.
			_project.Close();
			inMainWindow(form =>
			{
				var bar = NotifyBarController.ShowNotificationBar(form.GetNotifyBarLocationInfo(), new NotifyBarContentInformation
				{
					UniqueID = "logging", Icon = NotifyBarIcon.Warning, Text = "Protokollierung ist zurzeit aktiv. Dadurch arbeitet NorvoFen langsamer.",
				});
				// The bar is on screen (a bar without a window is not taken down).
				Assert.NotEqual(IntPtr.Zero, bar.Handle);
				form.LoadProject(form, new ZlpFileOrDirectoryInfo(_folder));
				Assert.Single(all<GeneralNotifyBar>(form));
			});
		}

		[Fact]
		public void TheNewPageButtonBelowThePageTreeShowsWhole()
		{
			withPageTree(tree =>
			{
				// The main window at its opening size: the footer below the page tree holds the whole button.
				var footer = all<MyMainFormTreeFooterControl>(tree.FindForm()).Single();
				var button = all<MyMainFormTreeFooterButton>(footer).Single();
				Assert.True(footer.ClientRectangle.Contains(button.Bounds), $"{button.Bounds} outside {footer.ClientRectangle}");
			});
		}

		[Fact]
		public void AnArticleRowOfTheColumnViewIsAsHighAsItsDrawingAsks()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Startseite";
			page.Store();
			// An article as the column view's "Neuer Artikel" stores it: in a container, a row and a column of the page's area.
			var container = new NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core.WebContainer(_project) { AreaName = "Content", Page = page };
			container.Store();
			var paragraph = new NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core.WebParagraph(_project) { AreaName = "Content", Page = page, Container = container };
			paragraph.Store();
			var column = new NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core.WebParagraphColumn(_project) { AreaName = "Content", Page = page, Container = container, Paragraph = paragraph };
			column.Store();
			new WebArticle(page) { AreaName = "Content", StyleName = "Text", Name = "Erster Artikel", IsActive = true, ContainerID = container.ID, ParagraphID = paragraph.ID, ParagraphColumnID = column.ID }.Store();

			// The column view (F8) of the main window shows the page the page tree hands it.
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var form = new Form { Width = 800, Height = 700 })
			{
				var view = new NorvoFen.Main.Main.RightAreaSection.Combined.CombinedAreaListsUserControl { Dock = DockStyle.Fill };
				form.Controls.Add(view);
				form.Show();
				view.SetSelectionInfo(new NorvoFen.Main.Main.LeftPageSection.ExtendedPageTreeSelectionInformation(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.TreeSelectionMode.Page, page.ID, null));
				Application.DoEvents();
				var tree = all<NorvoFen.Main.Main.RightAreaSection.Combined.CoreList.CoreAreaArticleListControlNew>(form).First(t => t.Nodes.Count > 0);
				tree.Refresh();
				var row = tree.ViewInfo.RowsInfo.Single(r => r.Node.Nodes.Count == 0);
				// The article's drawing lays its name, excerpt and info lines into the height its calculator gives the row.
				var calculator = field(tree, "_calculator");
				var asked = calculator.GetType().GetMethod("CheckGetCalculator").Invoke(calculator, new[] { row.Node.Tag });
				Assert.Equal((int)asked.GetType().GetProperty("RowHeight").GetValue(asked), row.Bounds.Height);
				form.Close();
			}
		}

		/// <summary>
		/// As the host's start does: the application context and the list of recent projects an opened one joins, then the
		/// main window; the project it opened is closed afterwards.
		/// </summary>
		private static void inMainWindow(Action<MainForm> use)
		{
			var context = new MainApplicationContext();
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
			typeof(MainHost).GetProperty(nameof(MainHost.MruController)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new NorvoFen.Main.Main.MainWindow.Mru.MruController(PersistanceHelper.Storage, "MRU") });
			try
			{
				using (var form = new MainForm())
				{
					context.MainForm = form;
					use(form);
				}
			}
			finally
			{
				context.MainForm = null;
				MainHost.Instance.Project.Close();
			}
		}

		[Fact]
		public void ClosingTheProjectDoesNotWaitForAPictureOfItsStartPage()
		{
			// As the project's loading does: the preview web server that shows the start page.
			MainHost.Instance.PreviewWebServer.Initialize(_project);
			var context = new MainApplicationContext();
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
			using (var form = new MainForm())
			{
				context.MainForm = form;
				try
				{
					// Without the printing module no picture can be taken: the close goes on at once.
					var watch = System.Diagnostics.Stopwatch.StartNew();
					form.CloseWebProject();
					Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "the close took " + watch.Elapsed);
					Assert.False(_project.IsLoaded);
				}
				finally
				{
					context.MainForm = null;
				}
			}
		}

		[Fact]
		public void APseudoCookieThatThePreviewPageSetsIsWhatItGetsBack()
		{
			// As the preview page's script calls the host: it sets a value by name, then asks for it by that name.
			var type = typeof(MainHost).Assembly.GetType("NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.PreviewGetSetScriptCommunicator");
			var communicator = type.GetConstructors().Single().Invoke(new object[3]);
			Func<string, string, string> call = (function, key) => (string)type.GetMethod("DispatchScriptCall").Invoke(communicator, new object[] { function, key });

			Assert.Null(call("setPseudoCookie", "{\"name\":\"lastTab\",\"value\":\"images\"}"));
			Assert.Equal("images", call("getPseudoCookie", "lastTab"));
		}

		[Fact]
		public void ADeveloperModeFileEventThatArrivesAfterTheWatchersStoppedIsDropped()
		{
			var type = typeof(MainForm).Assembly.GetType("NorvoFen.Main.Layout.DeveloperMode.DeveloperModeFileChangeWatcher");
			var owner = type.Assembly.GetType("NorvoFen.Main.Layout.DeveloperMode.DeveloperModeMainManager").GetProperty("Instance").GetValue(null);
			var watcher = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { owner, _project }, null);
			var folder = (FileSystemWatcher)type.GetMethod("createWatcher", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null).Invoke(watcher, new object[] { _folder });
			type.GetMethod("addWatcher", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(watcher, new object[] { folder, FolderScope.Pool, FolderKind.Data });
			type.GetMethod("Shutdown").Invoke(watcher, null);

			// The folder's watcher raised the event just before the stop; its handler runs on a worker thread after it.
			type.GetMethod("OnChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(watcher, new object[] { folder, new FileSystemEventArgs(WatcherChangeTypes.Created, _folder, "style.css") });
		}

		[Fact]
		public void ALogoThatNamesAPictureOfTheImageManagerLeavesThatPictureWhenAnotherLogoIsChosen()
		{
			var file = Path.Combine(_folder, "sonne.png");
			using (var picture = new System.Drawing.Bitmap(40, 30)) picture.Save(file);
			var helper = typeof(MainForm).Assembly.GetType("NorvoFen.Main.Assets.Images.Other.AssetManagementImagesUIHelper");
			var asset = (NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.WebImageAsset)helper.GetMethods().Single(m => m.Name == "QuickImportImageNew" && m.GetParameters()[0].ParameterType == typeof(ZlpFileInfo)).Invoke(null, new object[] { new ZlpFileInfo(file), null });
			// The untouched original that the image editor starts from.
			var original = asset.GetFilePath(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.ImageFileVersion.Original);
			var layout = _project.GetLayout(true);
			var contextType = typeof(MainForm).Assembly.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers.LayoutEditingTemporaryContext");
			var context = contextType.GetMethod("Create").Invoke(Activator.CreateInstance(contextType, _project, layout, _project.GetVariant(true)), null);
			var information = Activator.CreateInstance(contextType.Assembly.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.LayoutEditorInformation"));
			information.GetType().GetProperty("EditingContext").SetValue(information, context);
			information.GetType().GetProperty("ModificationController").SetValue(information, Activator.CreateInstance(contextType.Assembly.GetType("NorvoFen.Main.Layout.LayoutDesigner.Main.Helper.ModificationController"), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { information }, null));
			try
			{
				using (var editor = new NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.SimpleEditor())
				using (var control = new NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.SimpleLogoImageEditControl(layout, (NorvoFen.RuntimeBase.Sys.Ref<NorvoFen.RuntimeBusinessLogic.Layouts.Variants.LayoutVariant>)contextType.GetProperty("WorkingCopyOfVariant").GetValue(context)))
				{
					editor.GetType().GetField("_information", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, information);
					var edit = (ISimpleEditControl)control;
					edit.SetOwner(editor);
					edit.SetItem(layout.Configuration.GetItemByUniqueID("color-background"));
					((global::EltaTor.WinForms.Common.IGetSetValue)control).ControlValue = NorvoFen.RuntimeBusinessLogic.Webbing.Misc.WebHelper.BuildObjectIDString(asset);

					// The user picks another picture for the logo (the logo has no size set).
					var other = Path.Combine(_folder, "mond.png");
					using (var picture = new System.Drawing.Bitmap(40, 30)) picture.Save(other);
					control.GetType().GetMethod("doFetchImage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new NorvoFen.Main.Assets.Images.GenericSelection.GenericImageSelectionResultItem { SelectedFilePath = new ZlpFileInfo(other) } });
				}
				Assert.True(File.Exists(original));
			}
			finally
			{
				contextType.GetMethod("Destroy").Invoke(context, null);
			}
		}

		[Fact]
		public void ALeftAndRightPaddingThatItsEditorLoadsCountsAsUnchangedUntilTheUserChangesIt()
		{
			using (var control = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Lr.Padding2LrUserControl())
			{
				control.SetInformation(new NorvoFen.CommonInterfaces.StringObjectDictionary { ["padding"] = "10px 20px" }, "padding", null, false, null);
				Assert.False(((NorvoFen.RuntimeGui.MiscControls.IModifyAware)control).IsModified);

				// The user types another padding into its box.
				((Control)field(control, "imageTextBox")).Text = "5px 20px";
				Assert.True(((NorvoFen.RuntimeGui.MiscControls.IModifyAware)control).IsModified);
			}

			// The top/bottom and the four-sided padding editors load alike.
			using (var topBottom = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Tb.Padding2TbUserControl())
			using (var fourSides = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4.Padding4UserControl())
			{
				topBottom.SetInformation(new NorvoFen.CommonInterfaces.StringObjectDictionary { ["padding"] = "10px 20px" }, "padding", null, false, null);
				fourSides.SetInformation(new NorvoFen.CommonInterfaces.StringObjectDictionary { ["padding"] = "10px 20px 10px 20px" }, "padding", null, false, null);
				Assert.False(((NorvoFen.RuntimeGui.MiscControls.IModifyAware)topBottom).IsModified);
				Assert.False(((NorvoFen.RuntimeGui.MiscControls.IModifyAware)fourSides).IsModified);
			}
		}

		internal static System.Collections.Generic.IEnumerable<T> all<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T t) yield return t;
				foreach (var inner in all<T>(c)) yield return inner;
			}
		}
	}
}
