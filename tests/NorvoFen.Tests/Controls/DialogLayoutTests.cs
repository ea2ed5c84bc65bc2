using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomAlert;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.Tests.MainProgram;
using Xunit;

namespace NorvoFen.Tests.Controls
{
	/// <summary>What the dialogs show and where a click lands, laid out as the program lays them out.</summary>
	[Collection("Skin")]
	public class DialogLayoutTests
	{
		public DialogLayoutTests()
		{
			DesignModeHelper.TurnOffDesignMode();
			if (ProducerSkinManager.Instance.CurrentSkin == null)
				ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
		}

		private static void Mouse(Control control, string method, Point p) =>
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
				.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });

		[Fact]
		public void TheColourFieldsResetButtonResetsTheColourAndOpensNoPopup()
		{
			StylesAndToolsTests.EnsureHost();
			using (var form = new Form { ClientSize = new Size(300, 100) })
			{
				var field = new ColorSelectWithPopupUserControl();
				form.Controls.Add(field);
				field.SetAllowReset("#FFFFFF");
				((IGetSetValue)field).ControlValue = "#123456";
				form.Show();
				var edit = field.Controls.OfType<PopupContainerEdit>().Single();
				edit.Refresh();

				// The designer lists the reset button first: it is the rightmost one.
				var reset = edit.ViewInfo.RightButtons.First().Bounds;
				var p = new Point(reset.X + reset.Width / 2, reset.Y + reset.Height / 2);
				Mouse(edit, "OnMouseDown", p);
				Mouse(edit, "OnMouseUp", p);

				Assert.False(edit.IsPopupOpen);
				Assert.Equal("#FFFFFF", ((IGetSetValue)field).ControlValue);
			}
		}

		[Fact]
		public void TheWizardFootersButtonsLieInsideTheFooter()
		{
			// As the publishing wizard's designer sets the footer up.
			using (var footer = new MyWizardFooterPanelControl())
			{
				footer.Appearance.Font = new Font("Segoe UI", 14F);
				footer.Size = new Size(507, 44);
				Assert.True(footer.ClientRectangle.Contains(footer.NextButton.Bounds), $"{footer.NextButton.Bounds} outside {footer.ClientRectangle}");
			}
		}

		[Fact]
		public void AWizardsButtonsGoBackToTheirPlacesAfterAPageMovedOneAndTheWindowWasWidened()
		{
			using (var form = new Form { ClientSize = new Size(640, 300) })
			{
				var wizard = new MyWizardTabControl { Dock = DockStyle.Fill };
				var footer = new MyWizardFooterPanelControl { Dock = DockStyle.Bottom };
				form.Controls.Add(footer);
				form.Controls.Add(wizard);
				wizard.TabPages.Add("Willkommen");
				wizard.TabPages.Add("Fertig");
				form.Show();
				Application.DoEvents();
				var gap = footer.CancelButton.Left - footer.NextButton.Left;

				// A page moves the next button aside, then the user widens the window.
				footer.NextButton.Left -= 50;
				form.Width += 100;
				Application.DoEvents();
				wizard.ResetButtons();

				Assert.Equal(gap, footer.CancelButton.Left - footer.NextButton.Left);
			}
		}

		[Fact]
		public void TheProtocolChoicesShowTheirWholeCaptionsAndTheFtpPagesLabelsEndWithTheirText()
		{
			StylesAndToolsTests.EnsureHost();
			using (var form = new Form { ClientSize = new Size(500, 300) })
			{
				var page = new WSPProtocolChooserDetailPageControl();
				form.Controls.Add(page);
				form.Show();
				foreach (var check in page.Controls[0].Controls.OfType<MyCheckEdit>())
				{
					var caption = Regex.Replace(check.Properties.Caption, "<[^>]+>", string.Empty);
					using (var g = check.CreateGraphics())
						Assert.True(g.MeasureString(caption, check.Properties.Appearance.Font).Width + 16 <= check.Width, $"{caption}: {check.Width}");
				}
				// The FTP page that follows: a caption's mnemonic '&' takes no room, so "&Benutzername:" lies no further over its box than its text.
				var ftp = new WSPConnectionDetailsFtpPage();
				form.Controls.Add(ftp);
				foreach (var label in ftp.Controls[0].Controls.OfType<MyLabelControl>())
				{
					using (var g = label.CreateGraphics())
						Assert.True(label.Width <= Size.Ceiling(g.MeasureString(label.Text.Replace("&", string.Empty), label.Appearance.Font)).Width, $"{label.Text}: {label.Width}");
				}
				// "FTP, erweitert": a caption longer than its place breaks onto more lines within it and lies over no box.
				var advanced = new WSPConnectionDetailsAdvancedFTPPage1();
				form.Controls.Add(advanced);
				foreach (var label in advanced.Controls.OfType<MyLabelControl>())
				{
					using (var g = label.CreateGraphics())
						Assert.True(g.MeasureString(label.Text, label.Appearance.Font, label.Width).Height <= label.Height, $"{label.Text}: {label.Size}");
					Assert.DoesNotContain(advanced.Controls.Cast<Control>(), c => c != label && c.Bounds.IntersectsWith(label.Bounds));
				}
				// Its proxy login button is a button's height and lies whole within the page as the wizard shows it (507×359 less its padding).
				var proxyLogin = advanced.Controls.OfType<MySimpleButton>().Single();
				Assert.True(proxyLogin.Height >= 23 && new Rectangle(Point.Empty, new Size(507, 359) - MyWizardDimensions.ContentPadding.Size).Contains(proxyLogin.Bounds), $"{proxyLogin.Bounds}");
			}
		}

		[Fact]
		public void AMessageBoxWrapsALongTextInsideItsLabel()
		{
			using (var form = new MyMessageBoxTemplateForm())
			{
				form.Initialize(new MyMessageBoxInformation { Text = string.Join(" ", Enumerable.Repeat("Die Website wurde veröffentlicht.", 6)), Icon = MessageBoxIcon.Information });
				var label = form.Controls.OfType<MyLabelControl>().Single();
				using (var g = label.CreateGraphics())
				{
					var size = label.Appearance.CalcTextSize(g, label.Text, label.Width);
					Assert.True(size.Width <= label.Width && size.Height <= label.Height, $"{size} in {label.Size}");
				}
			}
		}

		[Fact]
		public void AMessageBoxButtonIsAsWideAsItsCaptionAndTheBoxHoldsThem()
		{
			// As the options' actions ask before a new server key is made.
			using (var form = new MyMessageBoxTemplateForm())
			{
				form.Initialize(new MyMessageBoxInformation { Text = "Neuen Schlüssel generieren?", Buttons = MessageBoxButtons.YesNo }
					.SetButtonText(DialogResult.Yes, "Schlüssel generieren").SetButtonText(DialogResult.No, "Abbrechen"));
				form.Show();
				var panel = form.Controls.OfType<FlowLayoutPanel>().Single();
				foreach (var button in panel.Controls.OfType<MySimpleButton>())
				{
					using (var g = button.CreateGraphics())
						Assert.True(g.MeasureString(button.Text, button.Appearance.Font).Width + 4 <= button.Width, $"{button.Text}: {button.Width}");
					Assert.True(panel.ClientRectangle.Contains(button.Bounds), $"{button.Bounds} outside {panel.ClientRectangle}");
				}
				form.Close();
			}
		}

		[Fact]
		public void AnAlertIsHighEnoughForItsTextAndClosesOnItsCloseButton()
		{
			// As the publishing alerts are shown: 300 wide, as high as their text.
			var alerts = new MyAlertControl { AutoHeight = true, AutoFormDelay = 0 };
			alerts.BeforeFormShow += (s, e) => e.AlertForm.Size = new Size(300, 100);
			var closedBy = (AlertFormCloseReason?)null;
			alerts.FormClosing += (s, e) => closedBy = e.CloseReason;
			alerts.Show(null, "Veröffentlichen", "Die Website wird erstellt und veröffentlicht.\nBitte warten.");
			var alert = Application.OpenForms.OfType<MyAlertForm>().Single();

			Assert.True(alert.ViewInfo.TextRectangle.Bottom <= alert.ClientSize.Height, $"{alert.ViewInfo.TextRectangle} in {alert.ClientSize}");
			var close = alert.Buttons.Single(b => b.Predefined).Bounds;
			Mouse(alert, "OnMouseClick", new Point(close.X + close.Width / 2, close.Y + close.Height / 2));
			Assert.Equal(AlertFormCloseReason.CloseClick, closedBy);
			Assert.DoesNotContain(alert, Application.OpenForms.OfType<MyAlertForm>());
		}

		[Fact]
		public void TheLinkDialogsPageTabFillsWithThePageTreeAfterTheShorterExternalTab()
		{
			StylesAndToolsTests.EnsureHost();
			// As the host's start: the application context, whose main window the page tree registers with.
			if (MainHost.Instance.ApplicationContext == null)
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var form = new SelectInsertUrlHyperLinkForm())
			{
				// As the page dialog's "Umleitung" field opens it: no URL yet, so the EXTERN tab comes first.
				form.Initialize(new UrlEnterInformation { CanEnterExternalUrl = true, CanSelectPages = true, CanSelectArticles = true, CanEnterAdditionalQueryString = true });
				form.Show();
				var tabs = (XtraTabControl)field(form, "tabControl");
				var intern = (XtraTabPage)field(form, "internTabPage");
				// The page tree's filling from the main window is not what is tried here.
				typeof(DevExpressXtraFormBase).GetMethod("MarkTabAsInitialized", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { intern });
				tabs.SelectedTabPage = intern;

				// The options are closed: the tree reaches down to where the options panel ends in the designer.
				var tree = (Control)field(form, "pageTreeBorderPanel");
				Assert.Equal(tree.Parent.ClientSize.Height - tree.Parent.Padding.Bottom, tree.Bottom);
				form.Close();
			}
		}

		[Fact]
		public void ColumnWidthsReadWhileTheirTabIsNotShownAreKept()
		{
			StylesAndToolsTests.EnsureHost();
			// The form is never shown, as a tab the user has not opened: the combo boxes are not visible.
			using (var form = new Form())
			{
				var control = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ColumnWidths.ColumnWidthsUserControl();
				form.Controls.Add(control);
				var values = new NorvoFen.CommonInterfaces.StringObjectDictionary
				{
					["column-count"] = "2",
					["column-width-1"] = "66.6666666666667",
					["column-width-2"] = "33.3333333333333",
				};
				control.SetInformation(values);

				control.GetInformation(values);

				Assert.Equal(66.667, double.Parse((string)values["column-width-1"], System.Globalization.CultureInfo.InvariantCulture), 3);
				Assert.Equal(33.333, double.Parse((string)values["column-width-2"], System.Globalization.CultureInfo.InvariantCulture), 3);
			}
		}

		[Fact]
		public void TheLinkDialogsFileNewWindowBoxStaysInItsPanelWithoutTheNoFollowOption()
		{
			StylesAndToolsTests.EnsureHost();
			if (MainHost.Instance.ApplicationContext == null)
				typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new MainApplicationContext() });
			using (var form = new SelectInsertUrlHyperLinkForm())
			{
				form.Initialize(new UrlEnterInformation { CanEnterNoFollow = false });
				form.Show();

				// As the external tab's box: it takes the place of the hidden no-follow box.
				var box = (Control)field(form, "fileNewWindowCheckEdit");
				Assert.Equal(((Control)field(form, "externNewWindowCheckEdit")).Top, box.Top);
				Assert.InRange(box.Top, 0, box.Parent.Height - 1);
				form.Close();
			}
		}

		[Fact]
		public void ADialogAsWideAsTheScreenThatGrowsPastItsBottomMovesBackOntoTheScreen()
		{
			var screen = Screen.PrimaryScreen.WorkingArea;
			using (var owner = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(screen.X, screen.Y, 200, 100) })
			using (var dialog = new MyXtraForm { StartPosition = FormStartPosition.Manual, WantAutoPositionWhenClippedDuringSizeChange = true })
			{
				owner.Show();
				dialog.Bounds = new Rectangle(screen.X, screen.Y + 200, screen.Width, 300);
				dialog.Show(owner);
				Application.DoEvents();

				// As the link dialog grows when another of its tabs is chosen.
				dialog.Height = screen.Height - 100;
				Assert.True(dialog.Bottom <= screen.Bottom, $"{dialog.Bounds} below {screen}");
				dialog.Close();
				owner.Close();
			}
		}

		[Fact]
		public void AnHtmlEditorWhoseBorderWasHiddenBeforeItWasShownShowsNoBorder()
		{
			using (var form = new Form { ClientSize = new Size(300, 200) })
			{
				// As the table editor's popup sets up its HTML editor.
				var editor = new HtmlEditorHolderPanel { Dock = DockStyle.Fill };
				editor.HideBorder();
				form.Controls.Add(editor);
				form.Show();
				Application.DoEvents();

				Assert.False(editor.ShowBorder);
				Assert.Equal(Padding.Empty, editor.Padding);
			}
		}

		private static object field(object owner, string name) =>
			owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
	}
}
