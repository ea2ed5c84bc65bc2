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
			var column = storeBlock(page, 0);
			var text = new WebArticle(page) { AreaName = "Content", StyleName = "Text", Name = "Text", IsActive = true, OrderPosition = 0, ContainerID = column.ContainerID, ParagraphID = column.ParagraphID, ParagraphColumnID = column.ID };
			text.Store();
			var image = new WebArticle(page) { AreaName = "Content", StyleName = "Image", Name = "Bild", IsActive = true, OrderPosition = 1, ContainerID = column.ContainerID, ParagraphID = column.ParagraphID, ParagraphColumnID = column.ID };
			image.Store();

			inColumnView(page, (form, view) =>
			{
				var tree = all<CoreAreaArticleListControlNew>(form).First(t => t.Nodes.Count > 0);
				var items = tree.ViewInfo.RowsInfo.Select(r => (AreaSingleListItem)r.Node.Tag).Where(i => i.NodeType == AreaNodeType.Article).ToList();
				// The column view's drop of the picture article before the text article (the drag's 'Before').
				items[0].HandleDropOntoMe(items[1], ExtendedTreeDropOperationType.ReorderAsSiblingBefore);
			});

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
			var columns = new[] { storeBlock(page, 0), storeBlock(page, 1) };
			foreach (var column in columns)
			{
				new WebArticle(page) { AreaName = "Content", StyleName = "Text", Name = "Text", IsActive = true, ContainerID = column.ContainerID, ParagraphID = column.ParagraphID, ParagraphColumnID = column.ID }.Store();
			}

			inColumnView(page, (form, view) =>
			{
				var tree = all<CoreAreaArticleListControlNew>(form).First(t => t.Nodes.Count > 0);
				var items = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>())).Select(n => (AreaSingleListItem)n.Tag).ToList();
				// The column view's drop of the second block's row into the first block (the drag's 'Into').
				items.Single(i => i.NodeType == AreaNodeType.Container && i.Entity.ID == columns[0].ContainerID).HandleDropOntoMe(
					items.Single(i => i.NodeType == AreaNodeType.Paragraph && i.Entity.ID == columns[1].ParagraphID), ExtendedTreeDropOperationType.MoveIntoAsChild);
			});

			var row = columns[1].Paragraph;
			row.Reload();
			Assert.Equal(columns[0].ContainerID, row.ContainerID);
		}

		[Fact]
		public void TheColumnViewCommandsGoToTheListItShowsAfterAFolderWasChosen()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Startseite";
			page.Store();

			inColumnView(page, (form, view) =>
			{
				// The page tree chooses the project folder, then the page again.
				var first = view.AreaArticleList;
				view.SetSelectionInfo(new NorvoFen.Main.Main.LeftPageSection.ExtendedPageTreeSelectionInformation(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.TreeSelectionMode.ProjectFolder, null));
				view.SetSelectionInfo(new NorvoFen.Main.Main.LeftPageSection.ExtendedPageTreeSelectionInformation(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.TreeSelectionMode.Page, page.ID, null));

				Assert.True(first.IsDisposed);
				Assert.Same(view.Controls.OfType<AreaArticleListUserControl>().First(), view.AreaArticleList);
			});
		}

		[Fact]
		public void TheColumnViewsPasteIsOffWhileAPageIsOnTheClipboard()
		{
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Startseite";
			page.Store();

			// On a thread of its own that may use the clipboard, as the main window's. The user copies the page in the page
			// tree; the column view's list, nothing chosen in it, is asked whether "Einfügen" is on.
			var pasteEnabled = true;
			System.Exception error = null;
			var thread = new System.Threading.Thread(() => { try
			{
				NorvoFen.ExtendedControls.Core.DesignModeHelper.TurnOffDesignMode();
				inColumnView(page, (form, view) =>
				{
					NorvoFen.Main.Clipboard.ProducerClipboard.PutPageOnClipboard(page.ID, true);
					((NorvoFen.Main.CommandRouting.Core.IUICommandRoutingTarget)view.AreaArticleList).CheckCommandEnabled(ref pasteEnabled, NorvoFen.Main.CommandRouting.AppCommandTypes.Paste, null);
				});
			} catch (System.Exception ex) { error = ex; } });
			thread.SetApartmentState(System.Threading.ApartmentState.STA);
			thread.Start();
			thread.Join();

			Assert.True(error == null, error?.ToString());
			Assert.False(pasteEnabled);
		}

		/// <summary>A block of the page's area "Content" with a row and a column in it, stored; returns the column.</summary>
		private WebParagraphColumn storeBlock(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage page, int orderPosition)
		{
			var container = new WebContainer(_project) { AreaName = "Content", Page = page, OrderPosition = orderPosition };
			container.Store();
			var paragraph = new WebParagraph(_project) { AreaName = "Content", Page = page, Container = container };
			paragraph.Store();
			var column = new WebParagraphColumn(_project) { AreaName = "Content", Page = page, Container = container, Paragraph = paragraph };
			column.Store();
			return column;
		}

		/// <summary>The column view (F8) of the main window in a window of its own, showing the page the page tree hands it.</summary>
		private static void inColumnView(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage page, System.Action<Form, CombinedAreaListsUserControl> use)
		{
			typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var form = new Form { Width = 800, Height = 700 })
			{
				var view = new CombinedAreaListsUserControl { Dock = DockStyle.Fill };
				form.Controls.Add(view);
				form.Show();
				view.SetSelectionInfo(new NorvoFen.Main.Main.LeftPageSection.ExtendedPageTreeSelectionInformation(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.TreeSelectionMode.Page, page.ID, null));
				Application.DoEvents();
				use(form, view);
				form.Close();
			}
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
