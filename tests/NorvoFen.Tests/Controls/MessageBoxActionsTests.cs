/*
 * Tests the skinned message box form. One test runs a close countdown that puts the seconds left
 * into the default button's caption, while a drop-down action runs without closing the dialog. The
 * other checks where the text label sits relative to the icon. The class belongs to the "Skin"
 * xUnit collection, whose tests do not run in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using Xunit;

namespace NorvoFen.Tests.Controls
{
	[Collection("Skin")]
	public class MessageBoxActionsTests
	{
		public MessageBoxActionsTests()
		{
			DesignModeHelper.TurnOffDesignMode();
			// The skin manager instance is shared across test classes, so it is only initialized
			// when no skin is current yet.
			if (ProducerSkinManager.Instance.CurrentSkin == null)
			{
				ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
			}
		}

		/// <summary>
		/// Walks the control tree depth first and yields every MySimpleButton, including buttons
		/// nested inside panels or other containers.
		/// </summary>
		private static IEnumerable<MySimpleButton> buttons(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is MySimpleButton b) yield return b;
				foreach (var inner in buttons(c)) yield return inner;
			}
		}

		[Fact]
		public void CountDownShowsSecondsLeftOnTheNamedDefaultButtonAndActionsKeepTheBoxOpen()
		{
			var clicked = 0;
			var texts = new List<string>();
			var info = new MyMessageBoxInformation
			{
				Text = "?", Buttons = MessageBoxButtons.YesNo, DefaultButton = MessageBoxDefaultButton.Button2,
				CloseCountDown = TimeSpan.FromMilliseconds(1500), VisualCloseCountDown = true,
				DropDownActions = new[] { new MyMessageBoxInformation.DropDownAction { Name = "Details", Click = a => clicked++ } }
			}.SetButtonText(DialogResult.No, "Later");

			using (var form = new MyMessageBoxTemplateForm())
			using (var sampler = new Timer { Interval = 400 })
			{
				form.Initialize(info);
				var all = buttons(form).ToList();
				// Yes and No carry their own dialog results, so the single button with None is
				// taken as the action button. Clicking it once the form shows must run the action
				// without ending ShowDialog.
				form.Shown += (s, e) => all.Single(b => b.DialogResult == DialogResult.None).PerformClick();
				// Samples the No button's caption every 400 ms. With a 1500 ms countdown, that
				// gives a few readings before the box closes.
				sampler.Tick += (s, e) => texts.Add(all.Single(b => b.DialogResult == DialogResult.No).Text);
				sampler.Start();

				// Button2 of YesNo is No, so when the countdown runs out the dialog ends with No.
				Assert.Equal(DialogResult.No, form.ShowDialog());
			}

			Assert.Equal(1, clicked);
			// The skinned button shows its text in capitals.
			Assert.Contains(texts, t => t.StartsWith("LATER (") && t.EndsWith(")"));
		}

		[Fact]
		public void TextLabelStandsBesideTheIconAndInsideTheBox()
		{
			using (var form = new MyMessageBoxTemplateForm())
			{
				form.Initialize(new MyMessageBoxInformation { Text = "Having latest version", Icon = MessageBoxIcon.Information });
				var icon = form.Controls.OfType<PictureBox>().Single();
				var label = form.Controls.OfType<MyLabelControl>().Single();

				// The messages carry the actual bounds, so a failure shows how the label and the
				// icon overlap.
				Assert.True(label.Left >= icon.Right, $"label {label.Bounds} under icon {icon.Bounds}");
				Assert.True(label.Right <= form.ClientSize.Width, $"label {label.Bounds} outside {form.ClientSize}");
			}
		}
	}
}
