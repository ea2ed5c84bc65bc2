/*
 * Drives the layout selection strips as a user would and checks what they select and which events
 * they raise: the layout designer's bar, the page header entry strip and the new website wizard's
 * layout list, reached through the NewLayouts alias. click turns a tile index into a point from
 * skin sizes and calls the root control's protected OnMouseClick; pressKey sends a key-down
 * message through PreProcessMessage. Most tests show the control on a form before any input, and
 * several only paint or press keys on empty lists to check that nothing throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;
using Xunit;
using NewLayouts = NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew;

namespace NorvoFen.Tests.Controls
{
	[Collection("Skin")]
	public class LayoutSelectionTests
	{
		/// <summary>
		/// The first test of the Skin collection to find no current skin initializes it; later ones
		/// reuse it.
		/// </summary>
		public LayoutSelectionTests()
		{
			DesignModeHelper.TurnOffDesignMode();
			if (ProducerSkinManager.Instance.CurrentSkin == null)
			{
				ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
			}
		}

		/// <summary>
		/// The point lies 5 px into the tile, across and down, and the tile spacing follows the
		/// skin's layout image width. With a 100 px image, index 2 gives x = 19 + 2 × 106 + 5 =
		/// 236, and a 16 px name font gives y = 23.
		/// </summary>
		private static void click(Control root, int index)
		{
			// The tiles start 19 px in, 6 px apart, below the name line.
			var skin = ProducerSkinManager.Instance.CurrentSkin;
			var width = skin.ExternalResources.LayoutDesignerResourcesHolder.LayoutImageNormal.Width;
			var y = skin.LayoutDesignerAppearanceInfos.LayoutNameSelectedFont.Height + 2 + 5;
			var args = new MouseEventArgs(MouseButtons.Left, 1, 19 + index * (width + 6) + 5, y, 0);
			root.GetType().GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(root, new object[] { args });
		}

		/// <summary>
		/// Through PreProcessMessage an arrow key takes the message loop's path: if the control
		/// does not claim it as an input key, dialog processing can move the focus elsewhere, which
		/// a direct OnKeyDown call would never show.
		/// </summary>
		private static void pressKey(Control root, Keys key)
		{
			// As the message loop hands a key press to the focused control first.
			var msg = Message.Create(root.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)(int)key, IntPtr.Zero);
			root.PreProcessMessage(ref msg);
		}

		[Fact]
		public void LayoutBarAsksBeforeChangingAndKeepsTheOldOneOnCancel()
		{
			using (var form = new Form { Size = new Size(2000, 400) })
			using (var bar = new CombinedLargeLayoutSelectionControl { Dock = DockStyle.Fill })
			{
				form.Controls.Add(bar);
				form.Show();

				var more = new BaseLayoutInfo { Text = "more" };
				var changed = new List<int>();
				// The handler vetoes any change to more, and changed records the index of each
				// completed change.
				bar.SelectedLayoutChanging += (s, e) => e.Cancel = e.LayoutInfo == more;
				bar.SelectedLayoutChanged += (s, e) => changed.Add(e.Index);

				using (new EventPauser(bar))
				{
					bar.AddLayouts(new[] { new BaseLayoutInfo { Text = "a" }, new BaseLayoutInfo { Text = "b", UniqueID = 7 }, more }, true);
				}
				// Selecting the first while paused told nobody.
				Assert.Empty(changed);
				Assert.Equal(0, bar.SelectedIndex);

				// Selecting by unique ID 7 moves to index 1 and reports that change once.
				bar.SelectLayoutByUniqueID(7, false);
				Assert.Equal(new[] { 1 }, changed);

				var root = bar.Controls[0];
				// A click on more is vetoed: the selection stays at 1 and nothing further is
				// reported.
				click(root, 2);
				Assert.Equal(1, bar.SelectedIndex);
				Assert.Equal(new[] { 1 }, changed);

				// A click on a layout nobody vetoes changes the selection and reports index 0.
				click(root, 0);
				Assert.Equal(0, bar.SelectedIndex);
				Assert.Equal(new[] { 1, 0 }, changed);
				form.Close();
			}
		}

		[Fact]
		public void AfterTheSelectionIsRemovedAClickSelectsOnlyTheClickedLayout()
		{
			using (var form = new Form { Size = new Size(2000, 400) })
			using (var bar = new CombinedLargeLayoutSelectionControl { Dock = DockStyle.Fill })
			{
				form.Controls.Add(bar);
				form.Show();
				bar.AddLayouts(new[] { new BaseLayoutInfo { Text = "a" }, new BaseLayoutInfo { Text = "b" } }, true);

				// With no selection left, a click on tile 1 must end with just that layout
				// selected.
				bar.RemoveSelection();
				click(bar.Controls[0], 1);

				Assert.Equal(1, bar.SelectedIndex);
				form.Close();
			}
		}

		[Fact]
		public void AnArrowKeyMovesTheSelectionAndLeavesTheKeysWithTheLayouts()
		{
			using (var form = new Form { Size = new Size(2000, 400) })
			using (var bar = new CombinedLargeLayoutSelectionControl { Dock = DockStyle.Fill })
			{
				form.Controls.Add(bar);
				form.Show();
				bar.AddLayouts(new[] { new BaseLayoutInfo { Text = "a" }, new BaseLayoutInfo { Text = "b" }, new BaseLayoutInfo { Text = "c" } }, true);
				var root = bar.Controls[0];
				// Focus makes root the form's active control, so the check after the key shows
				// that the arrow moved the selection from 0 to 1 without moving the focus.
				root.Focus();

				pressKey(root, Keys.Right);

				Assert.Equal(1, bar.SelectedIndex);
				Assert.Same(root, form.ActiveControl);
				form.Close();
			}
		}

		[Fact]
		public void AnEmptyLayoutBarPaintsWithoutError()
		{
			using (var form = new Form { Size = new Size(800, 400) })
			using (var bar = new CombinedLargeLayoutSelectionControl { Dock = DockStyle.Fill })
			{
				form.Controls.Add(bar);
				form.Show();
				// An empty array leaves the bar with no element for painting to index.
				bar.AddLayouts(new BaseLayoutInfo[0], true);

				var root = bar.Controls[0];
				// Throws an IndexOutOfRangeException inside when the bar paints an index of an empty list.
				LabelAndTreeTests.Paint(root).Dispose();
				Assert.Equal(0, bar.ElementCount);
				form.Close();
			}
		}

		[Fact]
		public void AnEmptyPageHeaderListTakesItsFirstEntry()
		{
			using (var form = new Form { ClientSize = new Size(600, 200) })
			{
				var entries = new CombinedTopSelectionSelectionControl { Dock = DockStyle.Fill };
				form.Controls.Add(entries);
				form.Show();

				// No list was set yet: nothing is selected, and a key on the strip changes nothing.
				Assert.Null(entries.GetSelectedHeaderItem());
				Assert.Equal(-1, entries.GetSelectedHeaderItemIndex());
				// With no list yet, a key sent straight to OnKeyDown must not throw.
				ControlsClickTests.Invoke(entries.Controls[0], "OnKeyDown", new KeyEventArgs(Keys.Right));

				// The first entry added must be the selected one by the time the strip has
				// painted.
				entries.AddItem(new BaseHeaderItemInfo { Title = "Eins" });
				LabelAndTreeTests.Paint(entries.Controls[0]).Dispose();

				Assert.Equal("Eins", entries.GetSelectedHeaderItem().Title);
				Assert.Equal(0, entries.GetSelectedHeaderItemIndex());
				form.Close();
			}
		}

		[Fact]
		public void TheWizardsLayoutListTakesLayoutsBeforeItIsPlacedOnAForm()
		{
			// The list is never added to a form, yet AddLayouts must take both layouts and select
			// the first.
			using (var list = new NewLayouts.Frontend.CombinedLargeLayoutSelectionControl { Size = new Size(900, 600) })
			{
				list.AddLayouts(new NewLayouts.Configuration.BaseLayoutInfo { Text = "a" }, new NewLayouts.Configuration.BaseLayoutInfo { Text = "b" });

				Assert.Equal(2, list.ElementCount);
				Assert.Equal("a", list.GetSelectedLayout().Text);
			}
		}

		[Fact]
		public void TheWizardLayoutListPaintsAndTakesKeysBeforeItsLayoutsCome()
		{
			using (var form = new Form { Size = new Size(1000, 700) })
			using (var list = new NewLayouts.Frontend.CombinedLargeLayoutSelectionControl { Dock = DockStyle.Fill })
			{
				form.Controls.Add(list);
				form.Show();
				Assert.Equal(0, list.ElementCount);
				// Only the list's root control is painted and sent a key; with no layouts, neither
				// may throw.
				var root = list.Controls.OfType<NewLayouts.BackendBase.LayoutSelectRootControl>().Single();

				LabelAndTreeTests.Paint(root).Dispose();
				pressKey(root, Keys.Down);
				form.Close();
			}
		}

		[Fact]
		public void TheWizardTagFilterSelectsTheTagAtTheIndexPastABlankTag()
		{
			using (var form = new Form { Size = new Size(1000, 700) })
			using (var list = new NewLayouts.Frontend.CombinedLargeLayoutSelectionControl { Dock = DockStyle.Fill })
			{
				form.Controls.Add(list);
				form.Show();
				list.SetTags(new[] { " ", "Blog", "Shop" });

				// Index 1 counts the blank tag at 0 as well, so it names "Blog", the first tag
				// with text.
				list.SelectTagByIndex(1);

				Assert.Equal("Blog", list.SelectedTag);
				form.Close();
			}
		}
	}
}
