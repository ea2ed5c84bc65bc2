using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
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
			for (var i = 0; i < 20; i++) Application.DoEvents();
		}

		private static void Invoke(Control control, string method, EventArgs e) =>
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
				ok.Focus();
				Pump();
				Assert.False(name.ContainsFocus);

				// The cue label lies over the empty box, so the click lands on it.
				var cue = form.Controls.Cast<Control>().Single(c => c.GetType().Name == "MyTransparentLabelControlSpecialized");
				Assert.True(cue.Visible && cue.Bounds.IntersectsWith(name.Bounds));
				Invoke(cue, "OnClick", EventArgs.Empty);
				Pump();

				Assert.True(name.MaskBox.Focused);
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
				Invoke(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, centre(row.ButtonBounds).X, centre(row.ButtonBounds).Y, 0));
				Assert.True(root.Expanded);

				tree.Refresh();
				Pump();
				row = tree.ViewInfo.RowsInfo[root];
				Invoke(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, centre(row.CheckBounds).X, centre(row.CheckBounds).Y, 0));

				// The tree ticks the page and, as it is set to, its child pages with it.
				Assert.True(root.Checked);
				Assert.True(child.Checked);
				Assert.NotNull(tree.ViewInfo.RowsInfo[child]);
			}
		}
	}
}
