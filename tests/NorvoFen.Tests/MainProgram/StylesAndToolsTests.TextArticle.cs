using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CefSharp.WinForms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>
	/// The text article's editor (the browser-based HTML editor, on this machine the browser stand-in's surface
	/// for the editor page the preview web server serves).
	/// </summary>
	public sealed partial class StylesAndToolsTests
	{
		[Fact]
		public void TextTypedIntoTheTextArticleIsStoredWithIt()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var article = new WebArticle(_project) { PageID = page.ID, AreaName = "Content", StyleName = "Text", IsActive = true };
			article.Values["Text"] = "<p>Alt</p>";
			article.Store();
			// As the host's start and the project's loading do: the application context, the dialogs' in-memory
			// storage, the preview web server.
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			if (MainHost.Instance.ApplicationLifetimeStorage == null)
			{
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationLifetimeStorage)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new PersistentInMemoryPairStorage() });
			}
			MainHost.Instance.PreviewWebServer.Initialize(_project);

			// The user waits for the editor to show the article's text, types two paragraphs instead and clicks OK.
			var typed = "<p>Erster Absatz.</p>" + Environment.NewLine + "<p>Zweiter \"Absatz\".</p>";
			var until = DateTime.Now.AddSeconds(30);
			var ticker = new System.Windows.Forms.Timer { Interval = 100 };
			ticker.Tick += (s, e) =>
			{
				var form = Application.OpenForms.OfType<ArticleEditFormBase>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				var surface = all<TextBox>(form).FirstOrDefault(t => t.Parent is ChromiumWebBrowser);
				if (surface?.Text != "<p>Alt</p>")
				{
					if (DateTime.Now > until) form.Close();
					return;
				}

				ticker.Stop();
				surface.Text = typed;
				((MySimpleButton)field(form, "buttonOK")).PerformClick();
			};
			ticker.Start();
			bool edited;
			try
			{
				var controller = typeof(MainForm).Assembly.GetType("NorvoFen.Main.Main.ContentOperations.Article.Edit.ArticleEditController");
				edited = (bool)controller.GetMethod("EditArticle").Invoke(
					Activator.CreateInstance(controller, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { null }, null),
					new object[] { article, 0L });
			}
			finally
			{
				ticker.Dispose();
				MainHost.Instance.PreviewWebServer.Uninitialize();
			}

			Assert.True(edited);
			Assert.Equal(typed, _project.ArticleManager.GetArticleByID(article.ID).Values["Text"]);
		}
	}
}
