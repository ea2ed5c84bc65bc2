using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Specialized.InDialogTabHeaderControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Main;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.Backup;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.BuildPublish.UserInformation;
using NorvoFen.Main.Pages.Add;
using NorvoFen.Main.Project.Deletion;
using NorvoFen.Main.Snapshots.Create;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using Xunit;
using ZetaLongPaths;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>
	/// Dialogs and their controls as a user meets them: a failed check keeps the add-page dialog open, the backup interval
	/// takes the digits typed, the publish alert closes by itself, the error dialog shows its whole message and closes on OK,
	/// the snapshot wizard's hint shows as text, the picture browser lists a picture made while it is open and hands back one of
	/// the website's pictures from its imported pictures, a picture turned twice in Bilder verwalten stands on its head, deleting a file that a text links lists the text first, a file protected from deleting stays, the update
	/// message's "Was ist neu?" opens the new version's page, the options' tray companion switched off and on again keeps its watched projects,
	/// the directory import keeps the spaces around its password.
	/// </summary>
	public sealed partial class StylesAndToolsTests
	{
		[Fact]
		public void TheAddPageDialogStaysOpenOnAnEmptyNameAndThenAddsTheNamedPage()
		{
			// As the page tree's add command opens the dialog for a new page. The user clicks OK with no name, reads the
			// message, types a name and clicks OK again.
			var page = _project.PageManager.FactorNewPage();
			ValidationException failure = null;
			var openAfterFailure = false;
			using (var form = new AddNewPageForm { ElementToEdit = page, AllowEmpty = false })
			{
				var ok = (MySimpleButton)field(form, "buttonOK");
				var step = 0;
				var user = new Timer { Interval = 300 };
				user.Tick += (s, e) =>
				{
					if (step++ == 0)
					{
						try { ok.PerformClick(); } catch (ValidationException x) { failure = x; }
						return;
					}
					user.Dispose();
					openAfterFailure = form.Visible;
					((Control)field(field(form, "contentControl"), "nameTextBox")).Text = "Kontakt";
					ok.PerformClick();
				};
				form.Shown += (s, e) => user.Start();
				Assert.Equal(DialogResult.OK, showDialogAtMost(form, 20));
			}

			Assert.NotNull(failure);
			Assert.True(openAfterFailure);
			Assert.Equal("Kontakt", page.Name);
		}

		[Fact]
		public void TheBackupIntervalShowsItsDigitsAndTakesOnlyTheDigitsTyped()
		{
			// As Extras → Backup → Backup konfigurieren opens the dialog: the user types "1x,4" into the emptied interval and clicks OK.
			var roomForTwoDigits = false;
			string typedText = null;
			EventHandler idle = null;
			idle = (s, e) =>
			{
				var form = Application.OpenForms.OfType<BackupConfigurationForm>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				Application.Idle -= idle;
				var interval = (MySpinEdit)field(form, "BackupFrequencyDaysControl");
				// The user picks the interval's page first.
				((DevExpress.XtraTab.XtraTabControl)field(form, "tabControl")).SelectedTabPage = ancestor<DevExpress.XtraTab.XtraTabPage>(interval);
				Application.DoEvents();
				roomForTwoDigits = interval.MaskBox.Visible && interval.MaskBox.Width >= TextRenderer.MeasureText("50", interval.MaskBox.Font, System.Drawing.Size.Empty, TextFormatFlags.NoPadding).Width;
				interval.MaskBox.Text = "";
				var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				foreach (var typed in "1x,4")
					wndProc.Invoke(interval.MaskBox, new object[] { Message.Create(interval.MaskBox.Handle, 0x0102 /* WM_CHAR */, (IntPtr)typed, IntPtr.Zero) });
				typedText = interval.MaskBox.Text;
				((MySimpleButton)field(form, "buttonOK")).PerformClick();
				if (form.Visible) form.Close();
			};
			Application.Idle += idle;
			BackupUIController.ConfigureBackups(null);

			Assert.True(roomForTwoDigits);
			Assert.Equal("14", typedText);
			Assert.Equal(14, new ProjectBackupSettings(_project, MainHost.Instance).ScheduledBackupFrequencyDays);
		}

		[Fact]
		public void ThePublishAlertClosesAfterItsTimeWhileTheProgressDialogIsOpen()
		{
			// Publishing reports its start on the build and publish queue's worker thread, which shows the alert; then a
			// modal dialog stays open longer than the alert's four seconds.
			var context = new MainApplicationContext();
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
			var alertsLeft = -1;
			using (var main = new Form())
			using (var progress = new Form())
			{
				context.MainForm = main;
				main.Show();
				var worker = new System.Threading.Thread(() => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeBuildAndPublishWebsiteSimple));
				worker.Start();
				worker.Join();
				Application.DoEvents();
				Assert.Single(Application.OpenForms.OfType<AlertFormCore>());
				var wait = new Timer { Interval = 6000 };
				wait.Tick += (s, e) =>
				{
					wait.Dispose();
					alertsLeft = Application.OpenForms.OfType<AlertFormCore>().Count();
					progress.Close();
				};
				wait.Start();
				progress.ShowDialog(main);
			}

			Assert.Equal(0, alertsLeft);
		}

		[Fact]
		public void TheErrorDialogShownBesideOtherWindowsShowsItsWholeMessageAndClosesOnOK()
		{
			// With windows open besides the main window the program shows the error dialog without blocking.
			using (var main = new Form())
			using (var other = new Form())
			{
				main.Show();
				other.Show();
				var controller = typeof(BuildErrorForm).Assembly.GetType("NorvoFen.Main.BuildPublish.UserInformation.BuildErrorFormController");
				controller.GetMethod("ShowErrorToUser").Invoke(null, new object[] { new InvalidOperationException("Die Anmeldung ist fehlgeschlagen: Der Benutzername oder das Kennwort ist falsch."), null });
				// The dialog shows from the message loop.
				Application.DoEvents();
				var error = Application.OpenForms.OfType<BuildErrorForm>().Single();
				var message = all<Label>(error).Single();
				var textHeight = TextRenderer.MeasureText(message.Text, message.Font, new System.Drawing.Size(message.ClientSize.Width - message.Padding.Horizontal, 0), TextFormatFlags.WordBreak | TextFormatFlags.NoPadding).Height;
				var messageHeight = message.ClientSize.Height - message.Padding.Vertical;
				all<Button>(error).Single(b => b.DialogResult == DialogResult.OK).PerformClick();
				Application.DoEvents();

				Assert.True(messageHeight >= textHeight, $"message {messageHeight} high, its text {textHeight}");
				Assert.True(error.IsDisposed || !error.Visible);
			}
		}

		[Fact]
		public void AMessageRaisedBeforeTheApplicationContextExistsIsAnswered()
		{
			// As an error during the host's start is reported: there is no application context yet. Started with
			// -nonblockinggui, the program answers the message with its first button.
			var contextProperty = typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true);
			var context = MainHost.Instance.ApplicationContext;
			var nonblocking = MainHost.Instance.IsNonblockingGui;
			contextProperty.Invoke(MainHost.Instance, new object[] { null });
			MainHost.Instance.IsNonblockingGui = true;
			try
			{
				Assert.Equal(DialogResult.Yes, MainHost.Instance.MessageBoxShow(null, "Die Einstellungen konnten nicht gelesen werden. Trotzdem starten?", "NorvoFen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning));
			}
			finally
			{
				MainHost.Instance.IsNonblockingGui = nonblocking;
				contextProperty.Invoke(MainHost.Instance, new object[] { context });
			}
		}

		[Fact]
		public void TheSnapshotWizardsFirstPageShowsItsHintWithoutTheStylesOfItsDocument()
		{
			// As "Snapshot erstellen" opens the wizard: its first page lays the hint out as a whole HTML document.
			using (var page = new CreateSnapshotWelcomeWizardPageContentControl())
			{
				var hint = all<LinkLabel>(page).Single();
				Assert.Equal("Ein Snapshot speichert den aktuellen Zustand Ihres Projekts. Weitere Infos", hint.Text);
				Assert.Equal("Weitere Infos", hint.Text.Substring(hint.Links[0].Start, hint.Links[0].Length));
			}
		}

		[Fact]
		public void APictureMadeWhileThePictureBrowserIsOpenIsListedAndTaken()
		{
			// As a Bild article's Bild → Auswählen opens the browser on the last folder: the user makes a picture there, picks it
			// from the list and clicks OK.
			var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bilder-" + Guid.NewGuid().ToString("N"))).FullName;
			PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", folder);
			whilePictureBrowserShows((form, tick) =>
			{
				var list = all<ListView>(form).Single();
				if (tick == 0) using (var picture = new System.Drawing.Bitmap(40, 30)) picture.Save(Path.Combine(folder, "foto.png"));
				else if (list.Items.Count > 0 || tick >= 50)
				{
					if (list.Items.Count > 0) list.Items[0].Selected = true;
					return true;
				}
				return false;
			});
			var helper = typeof(GenericImageSelectionForm).Assembly.GetType("NorvoFen.Main.Assets.Images.Other.AssetManagementImagesUIHelper");
			var asset = (WebImageAsset)helper.GetMethods().Single(m => m.Name == "QuickImportImageNew" && m.GetParameters()[0].ParameterType == typeof(bool)).Invoke(null, new object[] { true, null });
			Directory.Delete(folder, true);

			Assert.Equal("foto", asset?.Name);
		}

		[Fact]
		public void APictureOfTheWebsiteIsTakenFromThePictureBrowsersImportedPictures()
		{
			// As a Bild article's Bild → Auswählen opens the browser on a website that holds a picture: the user clicks
			// "Importierte Bilder" in the browser's header, where the picture's album shows with the picture selected, and OK.
			var helper = typeof(GenericImageSelectionForm).Assembly.GetType("NorvoFen.Main.Assets.Images.Other.AssetManagementImagesUIHelper");
			var file = Path.Combine(Path.GetTempPath(), "wiese-" + Guid.NewGuid().ToString("N") + ".png");
			using (var picture = new System.Drawing.Bitmap(40, 30)) picture.Save(file);
			var existing = (WebImageAsset)helper.GetMethods().Single(m => m.Name == "QuickImportImageNew" && m.GetParameters()[0].ParameterType == typeof(ZlpFileInfo)).Invoke(null, new object[] { new ZlpFileInfo(file), null });
			File.Delete(file);
			whilePictureBrowserShows((form, tick) =>
			{
				if (tick == 0)
				{
					// The entry is the header's last one: the user's click lands on it from the right.
					var header = all<MyInDialogTabHeaderControl>(form).Single();
					var click = typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
					for (var x = header.Width - 1; x >= 0 && header.GetSelectedHeaderItemIndex() != header.ItemCount - 1; x -= 4)
						click.Invoke(header, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, header.Height / 2, 0) });
					return false;
				}
				return ((ImageSelectionListControl)field(field(form, "imageSelectionFromImportedControl1"), "imageListView")).SelectedItemsCount > 0 || tick >= 50;
			});
			var asset = (WebImageAsset)helper.GetMethods().Single(m => m.Name == "QuickImportImageSized").Invoke(null, new object[] { System.Drawing.Size.Empty, true });

			Assert.Equal(existing.ObjectID, asset?.ObjectID);
		}

		[Fact]
		public void ThePictureBrowsersImportedPicturesOfferNoOKWithoutASelectedPicture()
		{
			// As above, but the user then clicks beside the album's pictures, so that none is selected: OK is off.
			var helper = typeof(GenericImageSelectionForm).Assembly.GetType("NorvoFen.Main.Assets.Images.Other.AssetManagementImagesUIHelper");
			var file = Path.Combine(Path.GetTempPath(), "wald-" + Guid.NewGuid().ToString("N") + ".png");
			using (var picture = new System.Drawing.Bitmap(40, 30)) picture.Save(file);
			helper.GetMethods().Single(m => m.Name == "QuickImportImageNew" && m.GetParameters()[0].ParameterType == typeof(ZlpFileInfo)).Invoke(null, new object[] { new ZlpFileInfo(file), null });
			File.Delete(file);
			bool? okEnabled = null;
			whilePictureBrowserShows((form, tick) =>
			{
				var header = all<MyInDialogTabHeaderControl>(form).Single();
				var click = typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				for (var x = header.Width - 1; x >= 0 && header.GetSelectedHeaderItemIndex() != header.ItemCount - 1; x -= 4)
					click.Invoke(header, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, header.Height / 2, 0) });
				var list = (ImageSelectionListControl)field(field(form, "imageSelectionFromImportedControl1"), "imageListView");
				if (list.SelectedItemsCount == 0 && tick < 50) return false;
				((Manina.Windows.Forms.ImageListView)field(list, "thumbnailListView")).ClearSelection();
				okEnabled = form.CanOK;
				return true;
			});
			helper.GetMethods().Single(m => m.Name == "QuickImportImageSized").Invoke(null, new object[] { System.Drawing.Size.Empty, true });

			Assert.False(okEnabled);
		}

		[Fact]
		public void APictureBrowserCancelledFromAnotherPictureKeepsThePicture()
		{
			using (var control = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect.ImageEnterUserControlNew())
			{
				// As the Open Graph tab's Bild holds a picture: the user clicks "Anderes Bild" and cancels the picture browser.
				var file = Path.Combine(Path.GetTempPath(), "see-" + Guid.NewGuid().ToString("N") + ".png");
				using (var picture = new System.Drawing.Bitmap(40, 30)) picture.Save(file);
				var import = typeof(GenericImageSelectionForm).Assembly.GetType("NorvoFen.Main.Assets.Images.Other.AssetManagementImagesUIHelper").GetMethods()
					.Single(m => m.Name == "QuickImportImageNew" && m.GetParameters()[0].ParameterType == typeof(ZlpFileInfo));
				var asset = (WebImageAsset)import.Invoke(null, new object[] { new ZlpFileInfo(file), null });
				File.Delete(file);
				control.ControlValue = asset.ObjectID;
				var value = control.ControlValue;
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
				var timer = new Timer { Interval = 200 };
				timer.Tick += (s, e) =>
				{
					var form = Application.OpenForms.OfType<GenericImageSelectionForm>().FirstOrDefault(f => f.Visible);
					if (form == null) return;
					timer.Dispose();
					form.Close();
				};
				timer.Start();
				control.GetType().GetMethod("buttonImportImage_ItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { null, null });

				Assert.Equal(value, control.ControlValue);
				Assert.NotNull(_project.AssetManager.GetImageAssetByObjectID(asset.ObjectID));
			}
		}

		[Fact]
		public void APictureTurnedTwiceInBilderVerwaltenStandsOnItsHead()
		{
			// As Bilder verwalten → Drehen +90° clicked twice on an imported 40×30 picture: each turn replays the stored turns on
			// the untouched original, so the second gives it turned 180°.
			var helper = typeof(GenericImageSelectionForm).Assembly.GetType("NorvoFen.Main.Assets.Images.Other.AssetManagementImagesUIHelper");
			var file = Path.Combine(Path.GetTempPath(), "turm-" + Guid.NewGuid().ToString("N") + ".png");
			using (var picture = new System.Drawing.Bitmap(40, 30))
			{
				for (var x = 0; x < 40; x++) for (var y = 0; y < 30; y++) picture.SetPixel(x, y, System.Drawing.Color.FromArgb(255, x * 6, y * 8, 0));
				picture.Save(file);
			}
			var asset = (WebImageAsset)helper.GetMethods().Single(m => m.Name == "QuickImportImageNew" && m.GetParameters()[0].ParameterType == typeof(ZlpFileInfo)).Invoke(null, new object[] { new ZlpFileInfo(file), null });
			var editing = helper.Assembly.GetType("NorvoFen.Main.Assets.Images.Other.AssetManagementImagesUIEditingController");
			var clockwise = Activator.CreateInstance(helper.Assembly.GetType("NorvoFen.Main.Assets.Images.Other.ImageAssetEditParameters"));
			clockwise.GetType().GetProperty("Clockwise").SetValue(clockwise, true);
			for (var i = 0; i < 2; i++) editing.GetMethod("RotateImage").Invoke(null, new[] { asset, clockwise });

			using (var original = new System.Drawing.Bitmap(file))
			using (var turned = new System.Drawing.Bitmap(asset.GetFilePath(ImageFileVersion.WorkingCopy)))
			{
				Assert.Equal(original.Size, turned.Size);
				Assert.Equal(original.GetPixel(39, 29), turned.GetPixel(0, 0));
				Assert.Equal(original.GetPixel(0, 0), turned.GetPixel(39, 29));
			}
			File.Delete(file);
		}

		[Fact]
		public void DeletingAFileThatATextLinksListsTheTextFirst()
		{
			// "Dateien verwalten": the user selects a file that a text article links and clicks LÖSCHEN; the dialog lists the
			// article, as it does for a picture in use, and the user cancels.
			var asset = importPdf("Preisliste.pdf");
			asset.Store();
			storeTextLinking(asset);
			int? listed = null;
			clickDeleteOnTheFirstFile(asked =>
			{
				if (asked is DeleteUsedElementForm used) listed = ((System.Data.DataTable)field(used, "_table"))?.Rows.Count;
				asked?.Close();
			});

			Assert.Equal(1, listed);
			Assert.NotNull(_project.AssetManager.GetFileAssetByObjectID(asset.ObjectID));
		}

		[Fact]
		public void AFileProtectedFromDeletingStaysWhenLoeschenIsClicked()
		{
			// "Dateien verwalten": the user selects a file whose properties set "Datei vor dem Löschen schützen", clicks
			// LÖSCHEN and says yes to any question.
			var asset = importPdf("Impressum.pdf");
			asset.IsNotDeletable = true;
			asset.Store();
			clickDeleteOnTheFirstFile(asked =>
			{
				if (asked is MyMessageBoxTemplateForm box) all<MySimpleButton>(box).Single(b => b.DialogResult == DialogResult.Yes).PerformClick();
				else asked?.Close();
			});

			Assert.NotNull(_project.AssetManager.GetFileAssetByObjectID(asset.ObjectID));
		}

		[Fact]
		public void DoubleClickingTheArticleThatLinksAFileToBeDeletedGoesToIt()
		{
			// The question before a file is deleted lists the text article that links it; the user double-clicks the article.
			var asset = importPdf("Preisliste.pdf");
			asset.Store();
			var article = storeTextLinking(asset);
			using (var form = new DeleteUsedElementForm())
			{
				form.SetElement(new[] { asset });
				var user = new Timer { Interval = 300 };
				user.Tick += (s, e) =>
				{
					user.Dispose();
					var grid = (DevExpress.XtraGrid.Views.Grid.GridView)field(form, "elementsGridView");
					grid.ClearSelection();
					grid.SelectRow(0);
					typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(field(form, "elementsGridControl"), new object[] { EventArgs.Empty });
				};
				form.Shown += (s, e) => user.Start();

				Assert.Equal(DialogResult.Retry, showDialogAtMost(form, 10));
				Assert.Equal(article.ID, form.ArticleID);
			}
		}

		/// <summary>A PDF of the given name imported into the first file album, not yet stored.</summary>
		private WebFileAsset importPdf(string name)
		{
			var file = Path.Combine(_folder, name);
			File.WriteAllText(file, "%PDF-1.4");
			var asset = new WebFileAsset(_project);
			WebFileAssetImportController.PerformFileOperation_Import(asset, new ZlpFileInfo(file), _project.AssetManager.GetRootAssetCategories(AssetType.File)[0]);
			return asset;
		}

		/// <summary>A text article on a new page "Home" whose text links the file.</summary>
		private WebArticle storeTextLinking(WebFileAsset asset)
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var article = new WebArticle(_project) { PageID = page.ID, AreaName = "Content", StyleName = "Text", IsActive = true, Name = "Downloads" };
			article.Values["Text"] = "Die <a href=\"oid://file/" + asset.ObjectID + "\">Preisliste</a>";
			article.Store();
			return article;
		}

		/// <summary>
		/// "Dateien verwalten" with a main window: the user selects the first file and clicks LÖSCHEN. A question comes up while
		/// the click runs, so another tick hands each shown dialog (or null) to answer.
		/// </summary>
		private static void clickDeleteOnTheFirstFile(Action<Form> answer)
		{
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var form = new AssetManagementFilesForm())
			{
				var asking = new Timer { Interval = 300 };
				asking.Tick += (s, e) => answer(Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != form));
				var user = new Timer { Interval = 300 };
				user.Tick += (s, e) =>
				{
					user.Dispose();
					var grid = (DevExpress.XtraGrid.Views.Grid.GridView)field(form, "filesGridView");
					grid.ClearSelection();
					grid.SelectRow(0);
					asking.Start();
					((MySimpleButton)field(form, "buttonDelete")).PerformClick();
					asking.Dispose();
					form.Close();
				};
				form.Shown += (s, e) => user.Start();
				showDialogAtMost(form, 30);
			}
		}

		[Fact]
		public void TheTrayCompanionSwitchedOffAndOnAgainInTheOptionsKeepsItsWatchedProjects()
		{
			// The list of watched projects is the user's, which the test puts back.
			var list = Path.Combine(((NorvoFen.RuntimeBusinessLogic.FolderStorages.IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.MiscSettingsFolderPath.FullName, "monitored-projects.txt");
			var kept = File.Exists(list) ? File.ReadAllText(list) : null;
			NorvoFen.RuntimeTaskBarBuddy.TbbGlobalHelper.UseTbb = true;
			NorvoFen.RuntimeTaskBarBuddy.TbbWebProjectHelper.AllProjectsToMonitor = new[] { _folder };
			try
			{
				// Extras → Optionen: the user clears "Tray-Begleiter verwenden", ticks it again and saves.
				using (var options = new NorvoFen.Main.Tools.Options.OptionsOptionsContentControl())
				{
					options.InitiallyFillLists();
					var useTbb = (DevExpress.XtraEditors.CheckEdit)field(options, "useTaskBarBuddyCheckEdit");
					useTbb.Checked = false;
					useTbb.Checked = true;
					options.FillControlsToItem();
				}

				Assert.Contains(_folder, NorvoFen.RuntimeTaskBarBuddy.TbbWebProjectHelper.AllProjectsToMonitor);
			}
			finally
			{
				if (kept == null) File.Delete(list);
				else File.WriteAllText(list, kept);
			}
		}

		[Fact]
		public void TheDirectoryImportKeepsTheSpacesAroundItsPassword()
		{
			// Benutzerverwaltung → LDAP → Neu: the user names the configuration, enters the directory's server and base DN and the
			// account's password " geheim " (its spaces belong to it) and clicks OK.
			using (var form = new NorvoFen.Main.UserManagement.Import.ActiveDirectoryImportConfigurationEditForm())
			{
				form.SelectedObject = _project.SettingsGeneral.ActiveDirectoryImportConfigurations.FactoryNewConfiguration();
				EventHandler idle = null;
				idle = (s, e) =>
				{
					if (!form.Visible) return;
					Application.Idle -= idle;
					var schema = field(form, "schemaContent");
					((Control)field(field(form, "settingsContent"), "nameTextBox")).Text = "Firma";
					((Control)field(schema, "ldapServerTextBox")).Text = "ldap.firma.local";
					((Control)field(schema, "ldapBaseDNTextBox")).Text = "dc=firma,dc=local";
					((Control)field(schema, "ldapPasswordTextBox")).Text = " geheim ";
					((MySimpleButton)field(form, "buttonOK")).PerformClick();
				};
				Application.Idle += idle;

				Assert.Equal(DialogResult.OK, showDialogAtMost(form, 30));
				Assert.Equal(" geheim ", form.SelectedObject.LdapPassword);
			}
		}

		/// <summary>
		/// The picture browser as it opens with no main window (an earlier test's one is closed): each 200 ms while it shows, the user
		/// gets it and the tick's number; when the user returns true, OK is clicked (the browser is closed if that does not).
		/// </summary>
		private static void whilePictureBrowserShows(Func<GenericImageSelectionForm, int, bool> user)
		{
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			var ticks = 0;
			var timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				var form = Application.OpenForms.OfType<GenericImageSelectionForm>().FirstOrDefault(f => f.Visible);
				if (form == null || !user(form, ticks++)) return;
				timer.Dispose();
				((MySimpleButton)field(form, "buttonOK")).PerformClick();
				if (form.Visible) form.Close();
			};
			timer.Start();
		}

		[Fact]
		public void WasIstNeuInTheUpdateMessageOpensTheNewVersionsPage()
		{
			// As Extras → "Auf Updates prüfen" tells of a newer version the backend offers; the user clicks "Was ist neu?".
			var result = new NorvoFen.Main.CheckUpdate.UpdatePresentCheckResult { IsPresent = true, NewVersionNumber = "16.8.0.0", DownloadWebsiteUrl = "http://127.0.0.1:1/neu/" };
			var message = typeof(MainHost).Assembly.GetType("NorvoFen.Main.Updating.Program.UpdateAvailableMessageBoxForm");
			EventHandler idle = null;
			idle = (s, e) =>
			{
				var form = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType() == message && f.Visible);
				if (form == null) return;
				Application.Idle -= idle;
				var link = (LinkLabel)field(form, "websiteLinkLabel");
				typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
				form.DialogResult = DialogResult.No;
			};
			Application.Idle += idle;

			var opened = BuildPublishTests.OpenedByTheDesktop(() => message.GetMethod("ShowAsMessageBox").Invoke(null, new object[] { null, result }));

			Assert.Equal("http://127.0.0.1:1/neu/", opened);
		}

		private static T ancestor<T>(Control control) where T : Control
		{
			while (control != null && !(control is T)) control = control.Parent;
			return (T)control;
		}

		/// <summary>The dialog's result; after <paramref name="seconds"/> it is closed (a dialog left open fails the test).</summary>
		private static DialogResult showDialogAtMost(Form form, int seconds)
		{
			using (var timeout = new Timer { Interval = seconds * 1000 })
			{
				timeout.Tick += (s, e) => form.Close();
				timeout.Start();
				return form.ShowDialog();
			}
		}
	}
}
