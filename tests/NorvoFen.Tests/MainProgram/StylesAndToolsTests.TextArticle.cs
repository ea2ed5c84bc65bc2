using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CefSharp.WinForms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>
	/// The article editors: the text article's (the browser-based HTML editor, on this machine the browser stand-in's
	/// surface for the editor page the preview web server serves) and the list widget's.
	/// </summary>
	public sealed partial class StylesAndToolsTests
	{
		[Fact]
		public void TextTypedIntoTheTextArticleIsStoredWithIt()
		{
			// The user waits for the editor to show the article's text, types two paragraphs instead and clicks OK.
			var typed = "<p>Erster Absatz.</p>" + Environment.NewLine + "<p>Zweiter \"Absatz\".</p>";
			var stored = editArticle("Text", "Text", "<p>Alt</p>", form =>
			{
				var surface = all<TextBox>(form).FirstOrDefault(t => t.Parent is ChromiumWebBrowser);
				if (surface?.Text != "<p>Alt</p>") return false;
				surface.Text = typed;
				((MySimpleButton)field(form, "buttonOK")).PerformClick();
				return true;
			});

			Assert.Equal(typed, stored?.Values["Text"]);
		}

		[Fact]
		public void TheTextDialogShowsTheStylesDefaultForATextTheArticleLacks()
		{
			// The layout gives the text style's field a default; the user opens an article without a text and cancels once
			// the editor shows one.
			_project.StyleManager.GetArticleStyleByNameCached("Text").FieldDefinitions.Single(f => f.Name == "Text").Defaults.Add(
				new NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefault { Name = "default", RawValue = "<p>Vorgabe</p>" });
			string shown = null;
			var stored = editArticle("Text", "Title", "Ohne Text", form =>
			{
				var surface = all<TextBox>(form).FirstOrDefault(t => t.Parent is ChromiumWebBrowser);
				if (string.IsNullOrEmpty(surface?.Text)) return false;
				shown = surface.Text;
				((IButtonControl)field(form, "buttonCancel")).PerformClick();
				return true;
			});

			Assert.Null(stored);
			Assert.Equal("<p>Vorgabe</p>", shown);
		}

		[Fact]
		public void ABraceTypedIntoTheTextEditorIsTypedWithoutOpeningTheDeveloperTools()
		{
			// The user clicks into the editor (xdotool, as on the display), types "<p>{ }</p>" at the end of the text and
			// clicks OK once it shows.
			var step = 0;
			var stored = editArticle("Text", "Text", "<p>Alt</p>", form =>
			{
				var surface = all<TextBox>(form).FirstOrDefault(t => t.Parent is ChromiumWebBrowser);
				if (step == 0 && surface?.Text == "<p>Alt</p>")
				{
					var middle = surface.RectangleToScreen(surface.ClientRectangle);
					xdotool($"mousemove {middle.X + middle.Width / 2} {middle.Y + middle.Height / 2} click 1");
				}
				else if (step == 1)
				{
					surface.Select(surface.TextLength, 0);
					xdotool("type --delay 50 \"<p>{ }</p>\"");
				}
				else if (step == 2 && surface.Text == "<p>Alt</p><p>{ }</p>") ((MySimpleButton)field(form, "buttonOK")).PerformClick();
				else return false;
				return ++step == 3;
			});

			Assert.Equal("<p>Alt</p><p>{ }</p>", stored?.Values["Text"]);
		}

		[Fact]
		public void TheTextEditorsContextMenuDeletesTheSelectedText()
		{
			// The user selects "Alt", right-clicks in the editor (xdotool, as on the display), clicks "Löschen" in the
			// browser's menu that shows and clicks OK once the text shows without it.
			var step = 0;
			var stored = editArticle("Text", "Text", "<p>Alt</p>", form =>
			{
				var surface = all<TextBox>(form).FirstOrDefault(t => t.Parent is ChromiumWebBrowser);
				var delete = surface?.ContextMenuStrip?.Items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == "&Löschen");
				if (step == 0 && surface?.Text == "<p>Alt</p>")
				{
					surface.Focus();
					surface.Select(3, 3);
					var middle = surface.RectangleToScreen(surface.ClientRectangle);
					xdotool($"mousemove {middle.X + middle.Width / 2} {middle.Y + middle.Height / 2} click 3");
				}
				else if (step == 1 && delete != null && delete.Owner.Visible)
				{
					var item = delete.Owner.RectangleToScreen(delete.Bounds);
					xdotool($"mousemove {item.X + item.Width / 2} {item.Y + item.Height / 2} click 1");
				}
				else if (step == 2 && surface.Text == "<p></p>") ((MySimpleButton)field(form, "buttonOK")).PerformClick();
				else
				{
					// Another menu than the browser's (mono's own, which holds the dialog while open) is closed.
					if (step == 1 && surface.ContextMenuStrip == null) xdotool("key Escape");
					return false;
				}
				return ++step == 3;
			});

			Assert.Equal("<p></p>", stored?.Values["Text"]);
		}

		[Fact]
		public void TheTextDialogsPreviewStoresTheTextInTheArticleAndCancelPutsItBack()
		{
			// The user types a new text, clicks "Vorschau (F5)", whose build goes to the main window's queue where the
			// command reaches it (no page of its tree chosen), and then "Abbrechen"; in a second article's dialog it presses F5
			// in the text and then the window's close button, which mono's dialog takes with DialogResult None.
			string[] afterPreview = null;
			WebArticle stored;
			Action<Form, TextBox> preview = (form, surface) => ((IButtonControl)field(form, "buttonQuickPreview")).PerformClick();
			Action<Form> close = form => ((IButtonControl)field(form, "buttonCancel")).PerformClick();
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var mainForm = new MainForm())
			{
				var queue = new BuildPublishUIController();
				typeof(MainForm).GetProperty(nameof(MainForm.BuildPublishUIController)).SetValue(mainForm, queue);
				Assert.NotEqual(IntPtr.Zero, mainForm.Handle);
				mainForm.AreaTabControl.SetPageTreeSelectionInfo(new ExtendedPageTreeSelectionInformation(TreeSelectionMode.None, null));
				Func<ArticleEditFormBase, bool> user = form =>
				{
					var surface = all<TextBox>(form).FirstOrDefault(t => t.Parent is ChromiumWebBrowser);
					if (surface?.Text != "<p>Alt</p>") return false;
					MainHost.Instance.ApplicationContext.MainForm = mainForm;
					surface.Text = "<p>Neu</p>";
					preview(form, surface);
					for (var until = DateTime.Now.AddSeconds(60); !queue.IsIdle && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
					afterPreview = _project.ArticleManager.GetArticlesByArticleStyleName("Text").Select(a => (string)a.Values["Text"]).ToArray();
					close(form);
					return true;
				};
				Assert.Null(editArticle("Text", "Text", "<p>Alt</p>", user));
				Assert.Equal(new[] { "<p>Neu</p>" }, afterPreview);
				preview = (form, surface) =>
				{
					var f5 = Message.Create(surface.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)Keys.F5, IntPtr.Zero);
					surface.PreProcessMessage(ref f5);
				};
				close = form => form.Close();
				stored = editArticle("Text", "Text", "<p>Alt</p>", user);
				MainHost.Instance.ApplicationContext.MainForm = null;
			}

			Assert.Null(stored);
			Assert.Equal(new[] { "<p>Alt</p>", "<p>Neu</p>" }, afterPreview);
			Assert.Equal(new[] { "<p>Alt</p>", "<p>Alt</p>" }, _project.ArticleManager.GetArticlesByArticleStyleName("Text").Select(a => (string)a.Values["Text"]));
		}

		[Fact]
		public void ThePlusOfTheListWidgetsDialogAddsASecondEntry()
		{
			// The user points at the "+" beside the list's entries (its tip shows), clicks it (xdotool, as on the
			// display), names the second entry once it shows and clicks OK.
			var step = 0;
			var stored = editArticle("GenericList", "title-1", "Erster Eintrag", form =>
			{
				var entries = (TopSelectionRootControl)((Control)field(form, "itemsSelectControl")).Controls[0];
				var plus = entries.RectangleToScreen(entries.GetPlusRect());
				if (step == 0) xdotool($"mousemove {plus.X + plus.Width / 2} {plus.Y + plus.Height / 2}");
				else if (step == 1 && (bool)field(entries, "_hoverAdd")) xdotool("click 1");
				else if (step == 2 && entries.ItemCount == 2)
				{
					all<DevExpress.XtraEditors.TextEdit>((Control)field(form, "localTempControl")).First().Text = "Zweiter Eintrag";
					((MySimpleButton)field(form, "buttonOK")).PerformClick();
				}
				else return false;
				return ++step == 3;
			});

			Assert.Equal("2", Convert.ToString(stored?.Values["header-count"]));
			Assert.Equal("Zweiter Eintrag", stored.Values["title-2"]);
		}

		[Fact]
		public void ThePageHeadersInheritBoxIsNamedAndStoredWithTheArticle()
		{
			// The user opens the options of the page header's dialog, ticks the inherit box and clicks OK.
			string caption = null;
			var stored = editArticle("PageHeader", "header-count", "1", form =>
			{
				var box = all<DevExpress.XtraEditors.CheckEdit>((Control)field(form, "optionsControl")).First(c => c.Name == "entailCheckBox");
				caption = box.Text;
				box.Checked = true;
				((MySimpleButton)field(form, "buttonOK")).PerformClick();
				return true;
			});

			Assert.NotEqual("<INHERIT>", caption);
			Assert.True(stored?.UseInheritanceToChildren);
		}

		[Fact]
		public void TokensTypedIntoATokenFieldAreStoredWithTheArticle()
		{
			// The user types "CSS, Html" into a token field and the dialog stores the article: the field's editor holds its
			// tokens as one text (the designer sets its value type to String).
			using (var control = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TokenEdit.TokenEditUserControl())
			{
				var values = new NorvoFen.CommonInterfaces.StringObjectDictionary();
				control.SetInformation(values, "Tags", null, true);
				control.Controls.OfType<DevExpress.XtraEditors.TokenEdit>().Single().EditValue = "CSS, Html";
				control.GetInformation(values, "Tags");

				Assert.Equal(new[] { "css", "html" },
					NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TokenEdit.TokenEditController.GetModel(values, "Tags").Tokens);
			}
		}

		/// <summary>
		/// An article of the widget on a new page, opened in its dialog as the column view's edit command does. Every tenth
		/// of a second hands the shown dialog to <paramref name="user"/> until it returns true; after 30 seconds the dialog is
		/// closed. Returns the article as stored afterwards, or null when the dialog was not confirmed.
		/// </summary>
		private WebArticle editArticle(string styleName, string fieldName, string value, Func<ArticleEditFormBase, bool> user)
		{
			DesignModeHelper.TurnOffDesignMode();
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var article = new WebArticle(_project) { PageID = page.ID, AreaName = "Content", StyleName = styleName, IsActive = true };
			article.Values[fieldName] = value;
			article.Store();
			// As the host's start and the project's loading do: the application context, the dialogs' in-memory
			// storage, the preview web server.
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			if (MainHost.Instance.ApplicationLifetimeStorage == null)
			{
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationLifetimeStorage)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new PersistentInMemoryPairStorage() });
			}
			MainHost.Instance.PreviewWebServer.Initialize(_project);

			var until = DateTime.Now.AddSeconds(30);
			var ticker = new System.Windows.Forms.Timer { Interval = 100 };
			ticker.Tick += (s, e) =>
			{
				var form = Application.OpenForms.OfType<ArticleEditFormBase>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				if (user(form)) ticker.Stop();
				else if (DateTime.Now > until) form.Close();
			};
			ticker.Start();
			try
			{
				var controller = typeof(MainForm).Assembly.GetType("NorvoFen.Main.Main.ContentOperations.Article.Edit.ArticleEditController");
				var edited = (bool)controller.GetMethod("EditArticle").Invoke(
					Activator.CreateInstance(controller, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { null }, null),
					new object[] { article, 0L });
				return edited ? _project.ArticleManager.GetArticleByID(article.ID) : null;
			}
			finally
			{
				ticker.Dispose();
				MainHost.Instance.PreviewWebServer.Uninitialize();
			}
		}

		private static void xdotool(string arguments)
		{
			using (var process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
			{
				process.WaitForExit();
			}
		}
	}
}
