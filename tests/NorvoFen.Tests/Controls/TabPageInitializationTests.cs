/*
 * Checks that InitializeTabPage fires once per tab page, the first time that page becomes visible.
 * This is tested for the skinned base form hosting a plain tab control and for the arrow image
 * list bound to the helper tab control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTab;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using Xunit;

namespace NorvoFen.Tests.Controls
{
	[Collection("Skin")]
	public class TabPageInitializationTests
	{
		public TabPageInitializationTests()
		{
			DesignModeHelper.TurnOffDesignMode();
			if (ProducerSkinManager.Instance.CurrentSkin == null)
			{
				ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
			}
		}

		[Fact]
		public void EachTabPageIsInitializedOnceWhenFirstShown()
		{
			using (var form = new DevExpressXtraFormBase())
			{
				var first = new XtraTabPage { Text = "1" };
				var second = new XtraTabPage { Text = "2" };
				var tabs = new XtraTabControl { Dock = DockStyle.Fill };
				tabs.TabPages.Add(first);
				tabs.TabPages.Add(second);
				var panel = new Panel { Dock = DockStyle.Fill };
				panel.Controls.Add(tabs);
				// The tab control sits one level down inside a panel, and the expected events show
				// the form still reaches it.
				form.Controls.Add(panel);

				var initialized = new List<XtraTabPage>();
				// The handler is attached before Show, because showing the form already
				// initializes the selected first page.
				form.InitializeTabPage += (s, e) => initialized.Add(e.TabPage);

				form.Show();
				Assert.Equal(new[] { first }, initialized);

				tabs.SelectedTabPage = second;
				tabs.SelectedTabPage = first;
				// Switching to the second page initializes it, and switching back leaves the first
				// page alone, giving exactly [first, second].
				Assert.Equal(new[] { first, second }, initialized);
				form.Close();
			}
		}

		[Fact]
		public void TheArrowListInitializesThePageSelectedWhenItIsBoundAndEachOtherPageWhenFirstShown()
		{
			using (var form = new Form())
			{
				var first = new XtraTabPage { Text = "1" };
				var second = new XtraTabPage { Text = "2" };
				var tabs = new MyHelperXtraTabControl { Dock = DockStyle.Fill };
				tabs.TabPages.Add(first);
				tabs.TabPages.Add(second);
				var list = new MyArrowImageListBoxControl { Dock = DockStyle.Left };
				form.Controls.Add(tabs);
				form.Controls.Add(list);
				// The form is shown and the handler attached before binding, because binding
				// itself initializes the page that is selected at that moment.
				form.Show();

				var initialized = new List<XtraTabPage>();
				list.InitializeTabPage += (s, e) => initialized.Add(e.TabPage);
				list.BindToTabControl(tabs);
				Assert.Equal(new[] { first }, initialized);

				// List indexes map to tab pages: index 1 shows the second page for the first time,
				// and index 0 returns to an already initialized page.
				list.SelectedIndex = 1;
				list.SelectedIndex = 0;
				Assert.Equal(new[] { first, second }, initialized);
			}
		}
	}
}
