/*
 * Checks skinned labels and trees as they look once painted, and the field order a style keeps
 * after a field is dragged in a tree. Each test class of the Skin collection turns design mode off
 * and sets up the light skin when no skin is current yet. Paint renders a control into a bitmap
 * through its protected OnPaint, and the tree tests then read row geometry from the tree's
 * ViewInfo to pick pixels or pointer positions. The style tests need no form: nodes carry field
 * definitions as their tags, and the style's order is read after the tree is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using Xunit;

namespace NorvoFen.Tests.Controls
{
	/// <summary>What the skinned labels and trees show, painted as a window paints them, and a style field moved in its tree.</summary>
	[Collection("Skin")]
	public class LabelAndTreeTests
	{
		/// <summary>
		/// Design mode goes off before any control is built. Initialize runs only when no skin is
		/// current yet, so the first construction sets up the shared skin manager and later ones
		/// reuse it.
		/// </summary>
		public LabelAndTreeTests()
		{
			DesignModeHelper.TurnOffDesignMode();
			if (ProducerSkinManager.Instance.CurrentSkin == null)
				ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
		}

		/// <summary>
		/// The bitmap is the control's size and the paint is clipped to its client rectangle, so
		/// coordinates from the control's view info index straight into it. The caller owns the
		/// bitmap; tests that paint only to put the control through a paint dispose it at once.
		/// </summary>
		internal static Bitmap Paint(Control control)
		{
			var bitmap = new Bitmap(control.Width, control.Height);
			using (var g = Graphics.FromImage(bitmap))
				control.GetType().GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new PaintEventArgs(g, control.ClientRectangle) });
			return bitmap;
		}

		[Fact]
		public void PageTreeDrawsAPlusOrAMinusBesideAPageWithSubpages()
		{
			using (var form = new Form { ClientSize = new Size(300, 200) })
			{
				var tree = new MyMainFormTreeList { Dock = DockStyle.Fill };
				tree.Columns.AddField("Title").Visible = true;
				var root = tree.AppendNode(new object[] { "Startseite" }, null);
				tree.AppendNode(new object[] { "Kontakt" }, root);
				form.Controls.Add(tree);
				form.Show();

				// Each call repaints the tree and gathers every pixel inside the root row's expand
				// button, column by column, so two calls can be compared pixel by pixel.
				Func<List<Color>> glyph = () =>
				{
					using (var bitmap = Paint(tree))
					{
						var r = tree.ViewInfo.RowsInfo[root].ButtonBounds;
						var pixels = new List<Color>();
						for (var x = r.Left; x < r.Right; x++)
							for (var y = r.Top; y < r.Bottom; y++) pixels.Add(bitmap.GetPixel(x, y));
						return pixels;
					}
				};
				var plus = glyph();
				root.Expanded = true;
				var minus = glyph();

				// More than one colour in the collapsed button shows that something is drawn there
				// at all, and expanding the root, which has a child, must change that drawing.
				Assert.Contains(plus, c => c != plus[0]);
				Assert.NotEqual(plus, minus);
			}
		}

		[Fact]
		public void PageTreeHoverIconLeavesWhenThePointerMovesOnToAPageWithoutOne()
		{
			using (var form = new Form { ClientSize = new Size(300, 200) })
			{
				var tree = new MyMainFormTreeList { Dock = DockStyle.Fill };
				tree.Columns.AddField("Title").Visible = true;
				var home = tree.AppendNode(new object[] { "Startseite" }, null);
				var contact = tree.AppendNode(new object[] { "Kontakt" }, null);
				form.Controls.Add(tree);
				var enabler = new MainPageTreeEnabler();
				// Only home asks for the hover icon, so moving onto contact must take the icon
				// away again.
				enabler.WantShowHoverIcon += (s, e) => e.Show = e.Node == home;
				enabler.Attach(tree);
				form.Show();
				Paint(tree).Dispose();

				Action<TreeListNode> moveOnto = node =>
				{
					var r = tree.ViewInfo.RowsInfo[node].Bounds;
					ControlsClickTests.Invoke(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, r.Left + r.Width / 2, r.Top + r.Height / 2, 0));
				};
				moveOnto(home);
				// Single requires exactly one picture box in the tree, and the same instance is
				// checked after the second move, so the icon is expected to be hidden rather than
				// removed.
				var icon = tree.Controls.OfType<PictureBox>().Single();
				Assert.True(icon.Visible);

				moveOnto(contact);
				Assert.False(icon.Visible);
			}
		}

		[Fact]
		public void HtmlLabelIsAsWideAsItsTextWithoutTags()
		{
			using (var form = new Form { ClientSize = new Size(600, 100) })
			{
				var html = new MyLabelControl { AllowHtmlString = true, Text = "Bitte <b>SFTP</b> wählen" };
				var raw = new MyLabelControl { Text = "Bitte <b>SFTP</b> wählen", Top = 40 };
				form.Controls.AddRange(new Control[] { html, raw });
				form.Show();

				// Both labels hold the same text, but only the first reads the tags as markup.
				// Without them the text keeps 17 of its 24 characters, about 71 percent, so the
				// HTML label must stay under three quarters of the raw label's width; the 10 px
				// lower bound catches a label that draws nothing.
				Assert.InRange(html.Width, 10, raw.Width * 3 / 4);
			}
		}

		[Fact]
		public void LabelIsDarkAgainWhenEnabledAfterItWasPaintedDisabled()
		{
			using (var form = new Form { ClientSize = new Size(300, 100) })
			{
				var label = new MyLabelControl { Text = "Bezeichnung:" };
				form.Controls.Add(label);
				form.Show();
				// The colour read after showing is the enabled one. A paint while disabled must
				// not leave another colour behind once the label is enabled again, and that colour
				// must be the skin's dialog text colour.
				var dark = label.ForeColor;

				label.Enabled = false;
				Paint(label).Dispose();
				label.Enabled = true;

				Assert.Equal(dark, label.ForeColor);
				Assert.Equal(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor, dark);
			}
		}

		[Fact]
		public void AStyleFieldDroppedBeforeAnotherKeepsThatPlace()
		{
			var style = new WebArticleStyle("Bild");
			var image = new WebStyleFieldDefinitionBase(style) { Name = "image" };
			var caption = new WebStyleFieldDefinitionBase(style) { Name = "caption" };
			style.AddFieldDefinition(image);
			style.AddFieldDefinition(caption);
			// As the style editor lists the fields, drops one before the other and writes the tree back.
			style.EnsureOrderPositions();
			// The tree is disposed before the order is read, so the result rests only on what the
			// drop changed in the field definitions.
			using (var tree = new MyTreeList())
			{
				var first = tree.AppendNode(new object[] { "Bild" }, null, image);
				var second = tree.AppendNode(new object[] { "Bildunterschrift" }, null, caption);
				tree.DoDropElement(second, first, ExtendedTreeDropOperationType.InsertBefore, null);
			}
			style.EnsureOrderPositions();

			Assert.Equal(new[] { caption, image }, style.FieldDefinitions);
		}

		[Fact]
		public void AStyleFieldDroppedAfterAnEarlierOneKeepsThatPlace()
		{
			var style = new WebArticleStyle("Bild");
			var image = new WebStyleFieldDefinitionBase(style) { Name = "image" };
			var caption = new WebStyleFieldDefinitionBase(style) { Name = "caption" };
			var link = new WebStyleFieldDefinitionBase(style) { Name = "link" };
			style.AddFieldDefinition(image);
			style.AddFieldDefinition(caption);
			style.AddFieldDefinition(link);
			// As the style editor lists the fields, drops the last one after the first and writes the tree back.
			style.EnsureOrderPositions();
			using (var tree = new MyTreeList())
			{
				var first = tree.AppendNode(new object[] { "Bild" }, null, image);
				tree.AppendNode(new object[] { "Bildunterschrift" }, null, caption);
				var third = tree.AppendNode(new object[] { "Link" }, null, link);
				// Before the drop the order is image, caption, link; link dropped after image
				// gives image, link, caption, so the field in between moves down one place.
				tree.DoDropElement(third, first, ExtendedTreeDropOperationType.InsertAfter, null);
			}
			style.EnsureOrderPositions();

			Assert.Equal(new[] { image, link, caption }, style.FieldDefinitions);
		}
	}
}
