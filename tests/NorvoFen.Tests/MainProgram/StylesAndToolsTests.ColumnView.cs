using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightAreaSection.Combined.CoreList;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum;
using EltaTor.Common;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	public sealed partial class StylesAndToolsTests
	{
		[Fact]
		public void AnArticleDraggedAboveAnotherInTheColumnViewIsStoredThere()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Startseite";
			page.Store();
			var container = new WebContainer(_project) { AreaName = "Content", Page = page };
			container.Store();
			var paragraph = new WebParagraph(_project) { AreaName = "Content", Page = page, Container = container };
			paragraph.Store();
			var column = new WebParagraphColumn(_project) { AreaName = "Content", Page = page, Container = container, Paragraph = paragraph };
			column.Store();
			var text = new WebArticle(page) { AreaName = "Content", StyleName = "Text", Name = "Text", IsActive = true, OrderPosition = 0, ContainerID = container.ID, ParagraphID = paragraph.ID, ParagraphColumnID = column.ID };
			text.Store();
			var image = new WebArticle(page) { AreaName = "Content", StyleName = "Image", Name = "Bild", IsActive = true, OrderPosition = 1, ContainerID = container.ID, ParagraphID = paragraph.ID, ParagraphColumnID = column.ID };
			image.Store();

			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var form = new Form { Width = 800, Height = 700 })
			{
				var view = new CombinedAreaListsUserControl { Dock = DockStyle.Fill };
				form.Controls.Add(view);
				form.Show();
				view.SetSelectionInfo(new NorvoFen.Main.Main.LeftPageSection.ExtendedPageTreeSelectionInformation(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.TreeSelectionMode.Page, page.ID, null));
				Application.DoEvents();
				var tree = all<CoreAreaArticleListControlNew>(form).First(t => t.Nodes.Count > 0);
				var items = tree.ViewInfo.RowsInfo.Select(r => (AreaSingleListItem)r.Node.Tag).Where(i => i.NodeType == AreaNodeType.Article).ToList();
				// The column view's drop of the picture article before the text article (the drag's 'Before').
				items[0].HandleDropOntoMe(items[1], ExtendedTreeDropOperationType.ReorderAsSiblingBefore);
				form.Close();
			}

			text.Reload();
			image.Reload();
			Assert.Equal(new[] { 0, 1 }, new[] { image.OrderPosition, text.OrderPosition });
		}

		[Fact]
		public void ARowsNewContainerTickedAndUntickedAgainLeavesNoEmptyContainer()
		{
			// A container with two rows; the column view's edit command opens the second row's dialog, where the user ticks
			// "Hier beginnt ein neuer Container", unticks it again and clicks OK.
			var page = _project.PageManager.FactorNewPage();
			page.Store();
			var container = new WebContainer(_project) { AreaName = "Content", Page = page };
			container.Store();
			var rows = Enumerable.Range(0, 2).Select(i => new WebParagraph(_project) { AreaName = "Content", Page = page, Container = container, OrderPosition = i }).ToList();
			rows.ForEach(row => row.Store());
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var form = new NorvoFen.Main.PageContent.Paragraphs.ParagraphEditForm())
			{
				form.Initialize(container, rows[1]);
				form.Shown += (s, e) =>
				{
					var box = (DevExpress.XtraEditors.CheckEdit)field(form, "newContainerCheckBox");
					box.Checked = true;
					box.Checked = false;
					((NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton)field(form, "buttonOK")).PerformClick();
				};
				Assert.Equal(DialogResult.OK, form.ShowDialog());
			}

			Assert.Single(page.GetContainers());
		}

		[Fact]
		public void ARowDraggedIntoAnotherBlockInTheColumnViewIsStoredThere()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Startseite";
			page.Store();
			// Two blocks of the page's area, each with a row, a column and a text article.
			var blocks = new WebContainer[2];
			var rows = new WebParagraph[2];
			for (var i = 0; i < 2; i++)
			{
				blocks[i] = new WebContainer(_project) { AreaName = "Content", Page = page, OrderPosition = i };
				blocks[i].Store();
				rows[i] = new WebParagraph(_project) { AreaName = "Content", Page = page, Container = blocks[i] };
				rows[i].Store();
				var column = new WebParagraphColumn(_project) { AreaName = "Content", Page = page, Container = blocks[i], Paragraph = rows[i] };
				column.Store();
				new WebArticle(page) { AreaName = "Content", StyleName = "Text", Name = "Text " + i, IsActive = true, ContainerID = blocks[i].ID, ParagraphID = rows[i].ID, ParagraphColumnID = column.ID }.Store();
			}

			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var form = new Form { Width = 800, Height = 700 })
			{
				var view = new CombinedAreaListsUserControl { Dock = DockStyle.Fill };
				form.Controls.Add(view);
				form.Show();
				view.SetSelectionInfo(new NorvoFen.Main.Main.LeftPageSection.ExtendedPageTreeSelectionInformation(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.TreeSelectionMode.Page, page.ID, null));
				Application.DoEvents();
				var tree = all<CoreAreaArticleListControlNew>(form).First(t => t.Nodes.Count > 0);
				var items = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>())).Select(n => (AreaSingleListItem)n.Tag).ToList();
				// The column view's drop of the second block's row into the first block (the drag's 'Into').
				items.Single(i => i.NodeType == AreaNodeType.Container && i.Entity.ID == blocks[0].ID).HandleDropOntoMe(
					items.Single(i => i.NodeType == AreaNodeType.Paragraph && i.Entity.ID == rows[1].ID), ExtendedTreeDropOperationType.MoveIntoAsChild);
				form.Close();
			}

			rows[1].Reload();
			Assert.Equal(blocks[0].ID, rows[1].ContainerID);
		}

		[Fact]
		public void TheColumnViewCommandsGoToTheListItShowsAfterAFolderWasChosen()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Startseite";
			page.Store();

			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var form = new Form { Width = 800, Height = 700 })
			{
				var view = new CombinedAreaListsUserControl { Dock = DockStyle.Fill };
				form.Controls.Add(view);
				form.Show();
				// The page tree chooses the page, then the project folder, then the page again.
				var pageSelection = new NorvoFen.Main.Main.LeftPageSection.ExtendedPageTreeSelectionInformation(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.TreeSelectionMode.Page, page.ID, null);
				view.SetSelectionInfo(pageSelection);
				var first = view.AreaArticleList;
				view.SetSelectionInfo(new NorvoFen.Main.Main.LeftPageSection.ExtendedPageTreeSelectionInformation(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.TreeSelectionMode.ProjectFolder, null));
				view.SetSelectionInfo(pageSelection);

				Assert.True(first.IsDisposed);
				Assert.Same(view.Controls.OfType<AreaArticleListUserControl>().First(), view.AreaArticleList);
				form.Close();
			}
		}

		[Fact]
		public void TheColumnViewsPasteIsOffWhileAPageIsOnTheClipboard()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Startseite";
			page.Store();

			// On a thread of its own that may use the clipboard, as the main window's. The user copies the page in the page
			// tree; the column view's list, nothing chosen in it, is asked whether "Einfügen" is on.
			bool? pasteEnabled = null;
			System.Exception error = null;
			var thread = new System.Threading.Thread(() => { try
			{
				NorvoFen.ExtendedControls.Core.DesignModeHelper.TurnOffDesignMode();
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
				using (var form = new Form { Width = 800, Height = 700 })
				{
					var view = new CombinedAreaListsUserControl { Dock = DockStyle.Fill };
					form.Controls.Add(view);
					form.Show();
					view.SetSelectionInfo(new NorvoFen.Main.Main.LeftPageSection.ExtendedPageTreeSelectionInformation(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.TreeSelectionMode.Page, page.ID, null));
					Application.DoEvents();
					NorvoFen.Main.Clipboard.ProducerClipboard.PutPageOnClipboard(page.ID, true);
					var enabled = true;
					((NorvoFen.Main.CommandRouting.Core.IUICommandRoutingTarget)view.AreaArticleList).CheckCommandEnabled(ref enabled, NorvoFen.Main.CommandRouting.AppCommandTypes.Paste, null);
					pasteEnabled = enabled;
					form.Close();
				}
			} catch (System.Exception ex) { error = ex; } });
			thread.SetApartmentState(System.Threading.ApartmentState.STA);
			thread.Start();
			thread.Join();

			Assert.True(error == null, error?.ToString());
			Assert.False(pasteEnabled);
		}

		[Fact]
		public void ANewAlbumsSlideshowKeepsTheLayoutsInterval()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Startseite";
			page.Store();
			var album = new WebArticle(page) { AreaName = "Content", StyleName = "ImageAlbum", Name = "Urlaub", IsActive = true };
			var defaultInterval = ConvertHelper.ToInt32(StyleDefaultHelper.GetDefault(album.ArticleStyle, "slideshowinterval"));

			// The album dialog's slideshow settings, opened on a new album and taken over as they show.
			using (var control = new ConfigureSlideShowControl())
			{
				control.Initialize(album);
				control.FillItemToControls();
				control.FillControlsToItem();
			}

			Assert.Equal(defaultInterval, ConvertHelper.ToInt32(album.Values["slideshowinterval"]));
		}
	}
}
