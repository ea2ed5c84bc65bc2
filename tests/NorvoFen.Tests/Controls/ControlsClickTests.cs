/*
 * Puts skinned controls on a real, shown form and delivers clicks and drags by calling their
 * protected On handlers through reflection. It then checks focus, expansion, ticks, selection,
 * sizes and item lists. The constructor turns off design mode and sets up the process-wide skin if
 * no skin is set yet, since the controls draw from it. The Skin collection keeps these tests from
 * running alongside the other skin tests. Pump drains the message queue between steps, so layout,
 * handle creation and focus changes have been handled before the next assertion.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend;
using Tabs = NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection;
using Xunit;

namespace NorvoFen.Tests.Controls
{
	/// <summary>Clicks a user makes on the skinned controls, as mono's Windows Forms delivers them.</summary>
	[Collection("Skin")]
	public class ControlsClickTests
	{
		public ControlsClickTests()
		{
			DesignModeHelper.TurnOffDesignMode();
			if (ProducerSkinManager.Instance.CurrentSkin == null)
				ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
		}

		private static void Pump()
		{
			// Twenty rounds of DoEvents also handle messages that earlier messages posted, which a
			// single round can leave queued.
			for (var i = 0; i < 20; i++) Application.DoEvents();
		}

		/// <summary>
		/// Finds the non-public instance method whose one parameter is exactly the runtime type of
		/// e, so one overload is picked. A missing method gives null, and the call on it throws.
		/// </summary>
		internal static void Invoke(Control control, string method, EventArgs e) =>
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

		[Fact]
		public void AClickOnTheCueTextOfAnEmptyBoxLetsTheUserTypeIntoIt()
		{
			using (var form = new Form { ClientSize = new Size(400, 100) })
			{
				var name = new MyTextEdit { Location = new Point(10, 10), Width = 250, CueText = "Name der Website" };
				var ok = new MySimpleButton { Text = "OK", Location = new Point(280, 10) };
				form.Controls.AddRange(new Control[] { name, ok });
				form.Show();
				Pump();
				// Focus goes to the button first, so the later assertion shows that the click put
				// focus into the box.
				ok.Focus();
				Pump();
				Assert.False(name.ContainsFocus);

				// The cue label lies over the empty box, so the click lands on it.
				var cue = form.Controls.Cast<Control>().Single(c => c.GetType().Name == "MyTransparentLabelControlSpecialized");
				Assert.True(cue.Visible && cue.Bounds.IntersectsWith(name.Bounds));
				Invoke(cue, "OnClick", EventArgs.Empty);
				Pump();

				// Focus must land on the inner MaskBox, the part that takes typed text.
				Assert.True(name.MaskBox.Focused);
			}
		}

		[Fact]
		public void TheCueTextGoesWithItsBoxWhenTheBoxIsTakenOffTheDialog()
		{
			using (var form = new Form { ClientSize = new Size(400, 100) })
			{
				var name = new MyTextEdit { Location = new Point(10, 10), Width = 250, CueText = "Name der Website" };
				form.Controls.Add(name);
				form.Show();
				Pump();

				// As a dialog that builds its inputs anew takes the old box away.
				form.Controls.Remove(name);
				// Removing and disposing the box must also take its cue label off the form. Any
				// control left over fails the empty check.
				name.Dispose();
				Pump();

				Assert.Empty(form.Controls);
			}
		}

		[Fact]
		public void TreeGlyphAndCheckBoxClicksExpandAndTickThePage()
		{
			using (var form = new Form { ClientSize = new Size(300, 200) })
			{
				var tree = new MyTreeList { Dock = DockStyle.Fill, AutoCheckChilds = true };
				tree.OptionsView.ShowCheckBoxes = true;
				tree.Columns.AddField("Title").Visible = true;
				var root = tree.AppendNode(new object[] { "Startseite" }, null);
				var child = tree.AppendNode(new object[] { "Kontakt" }, root);
				form.Controls.Add(tree);
				form.Show();
				Pump();

				Func<Rectangle, Point> centre = r => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
				var row = tree.ViewInfo.RowsInfo[root];
				// The glyph bounds come from the tree's view info, so the press hits the expand
				// button whatever the row height of the skin is.
				Invoke(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, centre(row.ButtonBounds).X, centre(row.ButtonBounds).Y, 0));
				Assert.True(root.Expanded);

				tree.Refresh();
				Pump();
				// View info is rebuilt after expanding and the row info is fetched again, so the
				// check box press uses current bounds.
				row = tree.ViewInfo.RowsInfo[root];
				Invoke(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, centre(row.CheckBounds).X, centre(row.CheckBounds).Y, 0));

				// The tree ticks the page and, as it is set to, its child pages with it.
				Assert.True(root.Checked);
				Assert.True(child.Checked);
				// The child row has view info, so the expanded child is laid out.
				Assert.NotNull(tree.ViewInfo.RowsInfo[child]);
			}
		}

		[Fact]
		public void ATickOnAnotherChoiceOfASingleChoiceListTakesTheTickOffTheFirst()
		{
			using (var form = new Form { ClientSize = new Size(300, 200) })
			{
				// Choices with a caption and no value of their own.
				var list = new MyCheckedListBoxControl { Dock = DockStyle.Fill, AllowMultipleChecks = false };
				list.Items.Add(new CheckedListBoxItem(null, "Klein"));
				list.Items.Add(new CheckedListBoxItem(null, "Gross"));
				form.Controls.Add(list);
				form.Show();
				Pump();

				// Item 0 is clicked, then item 1. With AllowMultipleChecks off, the second tick
				// must clear the first.
				foreach (var index in new[] { 0, 1 })
				{
					var r = list.GetItemRectangle(index);
					Invoke(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, r.X + 5, r.Y + r.Height / 2, 0));
				}

				Assert.Equal(CheckState.Unchecked, list.GetItemCheckState(0));
				Assert.Equal(CheckState.Checked, list.GetItemCheckState(1));
			}
		}

		[Fact]
		public void ALinkMadeInCodeIsAsWideAsItsCaptionAndHasNoBorder()
		{
			using (var form = new Form { ClientSize = new Size(400, 60) })
			{
				// As the publishing wizard makes its "Neue Konfiguration" link: no width, no border set.
				var link = new MyHyperLinkEdit();
				// The link is placed on the form before its text is set, so its width must follow
				// a caption given afterwards.
				form.Controls.Add(link);
				link.Text = "Neue Konfiguration";
				form.Show();
				Pump();

				Assert.Equal(BorderStyles.NoBorder, link.Properties.BorderStyle);
				Assert.True(link.Width > 100);
				// The width is at least the caption's measured width in the link's own font, so no
				// letter is cut off.
				Assert.True(link.Width >= TextRenderer.MeasureText(link.Text, link.Properties.Appearance.Font).Width);
			}
		}

		[Fact]
		public void AClickOnTheFirstArticleAfterTheListWasFilledSelectsItBeforeTheClickOpensIt()
		{
			using (var form = new Form { ClientSize = new Size(400, 200) })
			{
				var grid = new MyGridControl { Dock = DockStyle.Fill };
				var view = new MyGridView { WantHotTrack = true };
				grid.MainView = view;
				view.OptionsBehavior.Editable = false;
				view.OptionsSelection.MultiSelect = true;
				var name = new GridColumn { FieldName = "Name", Caption = "Name", Visible = true };
				view.Columns.Add(name);
				form.Controls.Add(grid);
				form.Show();
				// As the shop's articles control fills its list: the preserver restores the empty selection, the first row keeps the focus.
				using (new GridViewSelectionPreserver(view))
					grid.DataSource = new[] { new { Name = "Beispielartikel 1" }, new { Name = "Beispielartikel 2" } };
				grid.Refresh();
				Pump();
				var selectedAtClick = -1;
				// Records how many rows are selected at the moment SingleClick fires.
				view.SingleClick += (s, e) => selectedAtClick = view.SelectedRowsCount;

				// The cell of row 0 in the Name column gives a press point inside the first
				// article.
				var cell = view.GetViewInfo().GetGridCellInfo(0, name).Bounds;
				Invoke(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + cell.Height / 2, 0));

				// The articles control opens the article on SingleClick only when one row is selected.
				Assert.Equal(1, selectedAtClick);
				Assert.True(view.IsRowSelected(0));
			}
		}

		[Fact]
		public void TextDraggedFromAnotherProgramOntoThePageHeaderEntriesIsRefused()
		{
			using (var form = new Form { ClientSize = new Size(600, 200) })
			{
				var entries = new CombinedTopSelectionSelectionControl { Dock = DockStyle.Fill };
				form.Controls.Add(entries);
				form.Show();
				entries.AddItems(new BaseHeaderItemInfo { Title = "Eins" }, new BaseHeaderItemInfo { Title = "Zwei" });
				Pump();

				// The text enters over the first entry; nothing was dragged from the entries themselves.
				var root = entries.Controls[0];
				var over = root.PointToScreen(new Point(8 + 5, 5));
				// The drag allows Copy and starts with no effect set. A foreign text must leave
				// Effect at None.
				var drag = new DragEventArgs(new DataObject(DataFormats.Text, "Text aus einem anderen Programm"), 0, over.X, over.Y, DragDropEffects.Copy, DragDropEffects.None);
				// Enter, over and leave arrive in the order a drag that passes through would bring
				// them.
				Invoke(root, "OnDragEnter", drag);
				Invoke(root, "OnDragOver", drag);
				Invoke(root, "OnDragLeave", EventArgs.Empty);

				Assert.Equal(DragDropEffects.None, drag.Effect);
			}
		}

		[Fact]
		public void TextDraggedFromAnotherWindowOverATabEntryLeavesTheEntriesAsTheyAre()
		{
			using (var form = new Form { ClientSize = new Size(700, 200) })
			{
				var tabs = new Tabs.Frontend.CombinedTopSelectionSelectionControl { Dock = DockStyle.Top };
				form.Controls.Add(tabs);
				form.Show();
				tabs.AddItems(new Tabs.Configuration.BaseTabItemInfo { Title = "Erster Reiter" }, new Tabs.Configuration.BaseTabItemInfo { Title = "Zweiter Reiter" });
				Pump();

				// No drag started in the control: the text comes from another window and passes over the first entry.
				var entries = tabs.Controls.OfType<Tabs.BackendBase.TopSelectionRootControl>().Single();
				var over = entries.PointToScreen(new Point(8 + 5, 5));
				var drag = new DragEventArgs(new DataObject(DataFormats.Text, "Text aus einem anderen Fenster"), 0, over.X, over.Y, DragDropEffects.Copy, DragDropEffects.None);
				Invoke(entries, "OnDragEnter", drag);
				Invoke(entries, "OnDragOver", drag);
				// The drop is delivered too, and the titles and their order must stay as they
				// were.
				Invoke(entries, "OnDragDrop", drag);

				Assert.Equal(new[] { "Erster Reiter", "Zweiter Reiter" }, tabs.GetItems().Select(i => i.Title));
			}
		}

		[Fact]
		public void TheFirstTabAddedWithThePlusStandsBesideThePlusAsAListedOneDoes()
		{
			using (var form = new Form { ClientSize = new Size(700, 200) })
			{
				var added = new Tabs.Frontend.CombinedTopSelectionSelectionControl { Dock = DockStyle.Top };
				var listed = new Tabs.Frontend.CombinedTopSelectionSelectionControl { Dock = DockStyle.Top };
				form.Controls.AddRange(new Control[] { added, listed });
				form.Show();
				// No list was given to the first control before its first tab comes.
				added.AddItem(new Tabs.Configuration.BaseTabItemInfo { Title = "Erster Reiter" });
				listed.AddItems(new Tabs.Configuration.BaseTabItemInfo { Title = "Erster Reiter" });
				Pump();

				Assert.Equal(new[] { "Erster Reiter" }, added.GetItems().Select(i => i.Title));
				// Both controls must give the same title the same entry width.
				Assert.Equal(listed.Controls[0].Width, added.Controls[0].Width);
			}
		}
	}
}
