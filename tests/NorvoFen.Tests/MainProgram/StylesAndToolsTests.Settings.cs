using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.FaviconsEtAl;
using NorvoFen.Main.Project.Configuration.Configure;
using NorvoFen.Main.Project.Moving;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>The "Icons" page of the website's Einstellungen; the settings that the replace dialog and the move-database wizard take.</summary>
	public sealed partial class StylesAndToolsTests
	{
		[Fact]
		public void TheIconsPageOfAWebsiteWithoutAnIconShowsNoPictureRatherThanPictureNotFound()
		{
			using (var window = new Form { ClientSize = new Size(480, 200) })
			{
				// The page as the dialog fills it for a new website, beside a box that is given no picture ("Kein Bild").
				var page = new ConfigureWebProjectFaviconsEtAlContentControl { Size = new Size(440, 160) };
				var empty = new ImageEnterUserControlWithPhysicalFile { Location = new Point(0, 22), Size = new Size(440, 120) };
				window.Controls.Add(page);
				window.Controls.Add(empty);
				window.Show();
				Application.DoEvents();
				page.FillItemToControls();
				empty.ControlValue = null;

				var shown = (Bitmap)((PictureBox)field(field(page, "faviconImageControl"), "pictureBox1")).Image;
				var noPicture = (Bitmap)((PictureBox)field(empty, "pictureBox1")).Image;
				Assert.Equal(noPicture.Size, shown.Size);
				for (var x = 0; x < shown.Width; x += 2)
				for (var y = 0; y < shown.Height; y += 2)
					Assert.Equal(noPicture.GetPixel(x, y), shown.GetPixel(x, y));
			}
		}

		[Fact]
		public void TheMoveWizardSelectsTheSqlServerDatabaseLastUsedByItsNameWhenTheServerListsAnotherBeforeIt()
		{
			// The wizard's SQL Server page on server "db-host", the server listing these databases.
			void onSqlServerPage(object[] listed, System.Action<ConfigureSqlServerConnectionUserControl, DevExpress.XtraEditors.ComboBoxEdit> step)
			{
				using (var form = new MoveProjectFromToSqlServerSkinnedWizardForm())
				{
					form.Show();
					var page = (ConfigureSqlServerConnectionUserControl)field(form, "configureSqlServerConnectionControl");
					((Control)field(page, "serverNameComboBox")).Text = "db-host";
					var databases = (DevExpress.XtraEditors.ComboBoxEdit)field(page, "databaseComboBox");
					databases.Properties.Items.AddRange(listed);
					step(page, databases);
					form.Close();
				}
			}

			// The user picks "Shop" on the wizard's SQL Server page and goes on; the page's settings are saved.
			onSqlServerPage(new object[] { "Kunden", "Shop" }, (page, databases) =>
			{
				databases.SelectedIndex = 1;
				page.SaveSettings();
			});

			// Next time the server lists "Neu", made meanwhile, before it; the welcome page's Next restores the settings.
			onSqlServerPage(new object[] { "Kunden", "Neu", "Shop" }, (page, databases) =>
			{
				page.RestoreSettings();
				Assert.Equal("Shop", databases.Text);
			});
		}

		[Fact]
		public void ReplaceInArticlesOnlyLeavesTheNameOfTheArticlesPageAsItIs()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Team";
			page.Store();
			var article = new WebArticle(_project) { PageID = page.ID, AreaName = "Content", StyleName = "Text", IsActive = true, Name = "Team Info" };
			article.Values["Text"] = "Unser Team";
			article.Store();

			// "Team" by "Gruppe", searched in "Nur Artikel".
			replace("Team", "Gruppe", 1, form => { });

			Assert.Equal("Unser Gruppe", _project.ArticleManager.GetArticleByID(article.ID).Values["Text"]);
			Assert.Equal("Team", _project.PageManager.GetPageByID(page.ID).Name);
		}
	}
}
