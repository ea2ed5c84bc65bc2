/*
 * Runs skinned controls and helpers without clicks: update-UI counting, message box answers,
 * wizard paging, header and list layout, history and branch lists, skin switching, date masks,
 * stored control state, widget lists and the redraw pauser. The Skin collection defined here keeps
 * every class marked with it from running in parallel. It also adds, once for the collection, a
 * handler that rethrows message-loop faults. ControlsTests sets up the process-wide skin manager
 * once, with one in-memory storage kept in a static field. The skin and state tests read back from
 * that storage what was stored.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Mask.Internal;
using DevExpress.XtraTab;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Frontend;
using Xunit;

namespace NorvoFen.Tests.Controls
{
	// The skin manager is one per process: the tests share it and run one after another. A fault in the message
	// loop fails the test that runs it (else mono shows its modal exception dialog and waits for a click).
	[CollectionDefinition("Skin", DisableParallelization = true)]
	public class SkinCollection : ICollectionFixture<SkinCollection.MessageLoopFaults>
	{
		public sealed class MessageLoopFaults
		{
			/// <summary>
			/// ExceptionDispatchInfo rethrows with the original stack trace. The handler is added
			/// once for the whole collection and never removed.
			/// </summary>
			public MessageLoopFaults() => Application.ThreadException += (s, e) => ExceptionDispatchInfo.Capture(e.Exception).Throw();
		}
	}

	[Collection("Skin")]
	public class ControlsTests
	{
		/// <summary>
		/// Shared by every test in the class. The skin test reads skinType back from it, and the
		/// state test uses it as the persistence store.
		/// </summary>
		private static readonly PersistentInMemoryPairStorage Storage = new PersistentInMemoryPairStorage();
		/// <summary>
		/// Guards Initialize so it runs once per process, not once for each test instance that
		/// xUnit creates.
		/// </summary>
		private static bool _initialized;

		public ControlsTests()
		{
			// As the program's host does: outside the designer, then the skin.
			DesignModeHelper.TurnOffDesignMode();
			if (!_initialized)
			{
				_initialized = true;
				ProducerSkinManager.Instance.Initialize(Storage, ProducerSkinType.Light);
			}
		}

		private class CountingControl : DevExpressXtraUserControlBase
		{
			public int Updates;
			public int Processed;

			/// <summary>
			/// Counts every call in Updates, but counts Processed only when the controller accepts
			/// the request.
			/// </summary>
			public override void DoUpdateUI(UpdateUIInformation information)
			{
				Updates++;
				if (UuiController.ShouldProcess(information)) Processed++;
				// The same request handed on again (as to a child) is not processed twice.
				if (UuiController.ShouldProcess(information)) Processed++;
				// A refresh asked for inside a refresh is dropped.
				PerformUpdateUI();
			}
		}

		[Fact]
		public void UpdateUiRunsOncePerRequestAndTellsTheOwner()
		{
			using (var control = new CountingControl())
			{
				var needUpdate = 0;
				control.NeedUpdateUI += (s, e) => needUpdate++;

				// Each outer call runs DoUpdateUI once, and that run makes one nested call. So two
				// outer calls give 2 updates, 2 processings and 2 + 2 = 4 owner notifications.
				control.PerformUpdateUI();
				control.PerformUpdateUI();

				Assert.Equal(2, control.Updates);
				Assert.Equal(2, control.Processed);
				// Every PerformUpdateUI tells the owner, the dropped nested one too.
				Assert.Equal(4, needUpdate);
			}
		}

		[Fact]
		public void MessageBoxAnswersWithItsButtons()
		{
			using (var form = new MyMessageBoxTemplateForm())
			{
				// For YesNo the second button is No, and the test expects No both as the default
				// answer and as the escape answer.
				form.Initialize(new MyMessageBoxInformation { Text = "?", Buttons = MessageBoxButtons.YesNo, DefaultButton = MessageBoxDefaultButton.Button2 });
				Assert.Equal(DialogResult.No, form.DefaultResult);
				Assert.Equal(DialogResult.No, form.EscapeResult);
			}

			using (var form = new MyMessageBoxTemplateForm())
			{
				// For AbortRetryIgnore, Button3 is Ignore, and there is no escape answer, so
				// EscapeResult is None.
				form.Initialize(new MyMessageBoxInformation { Text = "?", Buttons = MessageBoxButtons.AbortRetryIgnore, DefaultButton = MessageBoxDefaultButton.Button3 });
				Assert.Equal(DialogResult.Ignore, form.DefaultResult);
				Assert.Equal(DialogResult.None, form.EscapeResult);
			}

			// Shown for real (and painted): the count-down closes it with the default answer.
			Exception paintFault = null;
			// Catches any exception raised while the modal box runs, so the test can assert that
			// none occurred. It is removed in finally.
			ThreadExceptionEventHandler onFault = (s, e) => paintFault = e.Exception;
			Application.ThreadException += onFault;
			try
			{
				// The 600 ms count-down closes the box with its default, the second button of
				// OKCancel, which is Cancel.
				var result = MyMessageBox.MessageBoxShow(new MyMessageBoxInformation
				{
					Text = "Speichern?", Buttons = MessageBoxButtons.OKCancel, DefaultButton = MessageBoxDefaultButton.Button2,
					CloseCountDown = TimeSpan.FromMilliseconds(600)
				});
				Assert.Equal(DialogResult.Cancel, result);
				Assert.Null(paintFault);
			}
			finally
			{
				Application.ThreadException -= onFault;
			}
		}

		[Fact]
		public void WizardPagesFollowNextAndPrevious()
		{
			using (var form = new Form())
			{
				var wizard = new MyWizardTabControl { Dock = DockStyle.Fill };
				var footer = new MyWizardFooterPanelControl { Dock = DockStyle.Bottom };
				form.Controls.Add(footer);
				form.Controls.Add(wizard);
				wizard.TabPages.Add("Willkommen");
				wizard.TabPages.Add("Daten");
				wizard.TabPages.Add("Fertig");
				var blockLastPage = true;
				// Cancels only the move onto the third page, and only while blockLastPage is set.
				wizard.SelectedPageChanging += (s, e) => e.Cancel = blockLastPage && e.Page == wizard.TabPages[2];
				form.Show();
				Application.DoEvents();

				Assert.Equal(0, wizard.SelectedTabPageIndex);
				// Previous on the first page stays on page 0.
				wizard.PreviousButton.PerformClick();
				Assert.Equal(0, wizard.SelectedTabPageIndex);

				wizard.NextButton.PerformClick();
				Assert.Equal(1, wizard.SelectedTabPageIndex);
				// A page that refuses the change keeps the wizard where it is.
				wizard.NextButton.PerformClick();
				Assert.Equal(1, wizard.SelectedTabPageIndex);

				blockLastPage = false;
				// Two Next clicks from page 1: the first reaches page 2, and the second finds no
				// page after it.
				wizard.NextButton.PerformClick();
				wizard.NextButton.PerformClick();
				Assert.Equal(2, wizard.SelectedTabPageIndex);

				// A handler that moves the wizard itself wins over the default step.
				wizard.PreviousButtonClick += (s, e) => wizard.SelectedTabPageIndex = 0;
				wizard.PreviousButton.PerformClick();
				Assert.Equal(0, wizard.SelectedTabPageIndex);
			}
		}

		[Fact]
		public void WebsiteWizardHeaderKeepsItsWidthWhenGivenAMinimumSize()
		{
			using (var form = new Form { ClientSize = new System.Drawing.Size(800, 400) })
			{
				var header = new NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.NewWebsiteWizardHeaderControl { Dock = DockStyle.Top };
				form.Controls.Add(header);
				form.Show();
				// The minimum size is set after showing. The width must still follow the docked
				// form, 900 after the resize.
				header.MinimumSize = new System.Drawing.Size(10, 96);
				form.ClientSize = new System.Drawing.Size(900, 400);
				Application.DoEvents();

				Assert.Equal(900, header.Width);
			}
		}

		[Fact]
		public void ATabHeaderTakesAnItemAddedBeforeItsItemsWereSet()
		{
			using (var header = new MyGeneralChildTabHeaderControl())
			{
				// An item added before any item list was set must not be dropped.
				header.AddItem(new BaseHeaderItemInfo { Title = "Bilder" });

				Assert.Equal(1, header.ItemCount);
			}
		}

		[Fact]
		public void AHistoryEntryUsedAgainMovesToTheTop()
		{
			using (var box = new HistoryComboBox())
			{
				// Kontakt, Team, Kontakt: the repeated entry moves to the front and is not added
				// twice, leaving Kontakt, Team.
				box.AddHistoryItem("Kontakt");
				box.AddHistoryItem("Team");
				box.AddHistoryItem("Kontakt");

				Assert.Equal(new object[] { "Kontakt", "Team" }, box.Properties.Items);
			}
		}

		[Fact]
		public void ABranchListWithoutASecondListTakesAllItsBranches()
		{
			using (var list = new MyBranchListBoxControl())
			{
				// With no second list, all twelve branches stay in this one.
				list.IntelligentAddItems(Enumerable.Range(1, 12).Select(i => new BranchListItemInfo { Text = "Branche " + i }).ToArray());

				Assert.Equal(12, list.ItemCount);
			}
		}

		[Fact]
		public void SkinSwitchesBetweenLightAndDarkImageSetsAndIsRemembered()
		{
			var manager = ProducerSkinManager.Instance;
			try
			{
				// With true the skin is applied now and stored. Dark comes from its own resource
				// assembly and is stored as the text Dark under skinType.
				manager.SwitchSkin(ProducerSkinType.Dark, true);
				Assert.Equal(ProducerSkinType.Dark, manager.WhichSkin());
				Assert.Equal("NorvoFen.ExtendedControls.ExternalResourcesDark", manager.CurrentSkin.ExternalResources.GetType().Assembly.GetName().Name);
				var darkBackground = manager.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
				Assert.Equal("Dark", Storage.RetrieveValue("skinType", null));

				manager.SwitchSkin(ProducerSkinType.Light, true);
				Assert.Equal("NorvoFen.ExtendedControls.ExternalResourcesLight", manager.CurrentSkin.ExternalResources.GetType().Assembly.GetName().Name);
				Assert.NotEqual(darkBackground, manager.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor);
				Assert.NotNull(manager.CurrentSkin.ExternalResources.SkinningResourcesHolder.LoadingSpinner24Px);

				// Not applied now: only the choice is stored for the next start.
				manager.SwitchSkin(ProducerSkinType.Dark, false);
				Assert.Equal(ProducerSkinType.Light, manager.WhichSkin());
				Assert.Equal("Dark", Storage.RetrieveValue("skinType", null));
			}
			finally
			{
				// Light is restored for the following tests, since they share the one skin
				// manager.
				manager.SwitchSkin(ProducerSkinType.Light, true);
			}
		}

		[Fact]
		public void ADateFieldStartsEmptyOnTextThatIsNoDate()
		{
			// German culture with format d, so 24.12.2026 is read as day.month.year.
			var mask = new MyDateTimeMaskManager(DateTimeMaskValueKind.DateTime, "d", false, CultureInfo.GetCultureInfo("de-DE"), true, false);
			// Text that is no date leaves the value null.
			mask.SetInitialEditText("morgen");
			Assert.Null(mask.GetCurrentEditValue());

			mask.SetInitialEditText("24.12.2026");
			Assert.Equal(new DateTime(2026, 12, 24), mask.GetCurrentEditValue());
		}

		private class StateForm : DevExpressXtraFormBase
		{
		}

		[Fact]
		public void FormKeepsControlStateInTheStorage()
		{
			// Both forms store and read through the shared in-memory storage.
			PersistanceHelper.Storage = Storage;
			using (var form = new StateForm())
			{
				var check = new DevExpress.XtraEditors.CheckEdit { Name = "wholeWordsCheckBox", Checked = true };
				var split = new MyMainFormSplitContainerControl { Name = "mainFormMainSplitContainer", SplitterPosition = 234 };
				// Kept under the type of the form the controls stand on.
				form.Controls.AddRange(new Control[] { check, split });
				// Keys include each control's Name, so the second form's wholeWordsCheckBox finds
				// the saved value.
				DevExpressXtraFormBase.SaveState(check);
				DevExpressXtraFormBase.SaveState(split);
			}

			using (var form = new StateForm())
			{
				var check = new DevExpress.XtraEditors.CheckEdit { Name = "wholeWordsCheckBox" };
				var other = new DevExpress.XtraEditors.CheckEdit { Name = "caseSensitiveCheckBox" };
				form.Controls.AddRange(new Control[] { check, other });
				DevExpressXtraFormBase.RestoreState(check);
				DevExpressXtraFormBase.RestoreState(other);
				Assert.True(check.Checked);
				// caseSensitiveCheckBox was never saved, so restoring leaves its default,
				// unchecked.
				Assert.False(other.Checked);

				var split = new MyMainFormSplitContainerControl { Name = "mainFormMainSplitContainer" };
				form.Controls.Add(split);
				DevExpressXtraFormBase.RestoreState(split);
				Assert.Equal(234, split.SplitterPosition);
			}
		}

		[Fact]
		public void WidgetListCanBeFilledBeforeItIsPlacedAndThenGetsItsSearchBox()
		{
			using (var form = new Form { ClientSize = new Size(600, 400) })
			using (var widgets = new WidgetSelectionControl { Dock = DockStyle.Fill })
			{
				// Filling the list before it is on a form must work, and the count stays 0.
				widgets.AddWidgets();
				Assert.Equal(0, widgets.ElementCount);

				// The first control on the dialog has tab index 0; the search box goes before it, and Windows
				// Forms refuses a negative tab index.
				form.Controls.Add(widgets);
				form.Show();
				Application.DoEvents();

				// Exactly one search box is added to the form itself, beside the widget list.
				var search = Assert.Single(form.Controls.Cast<Control>(), c => c.GetType().Name == "SearchBoxRootControl");
				Assert.Equal(0, search.TabIndex);
			}
		}

		[Fact]
		public void AWidgetListWithoutWidgetsPaintsAndTakesKeys()
		{
			using (var form = new Form { ClientSize = new Size(600, 400) })
			using (var widgets = new WidgetSelectionControl { Dock = DockStyle.Fill, TabIndex = 1 })
			{
				form.Controls.Add(widgets);
				form.Show();
				var list = widgets.Controls.OfType<WidgetSelectRootControl>().Single();

				// Painting the empty list and pressing Down on it must not throw, and no element
				// appears.
				LabelAndTreeTests.Paint(list).Dispose();
				ControlsClickTests.Invoke(list, "OnKeyDown", new KeyEventArgs(Keys.Down));

				Assert.Equal(0, widgets.ElementCount);
			}
		}

		[Fact]
		public void ARedrawPauserThatIsNotDisposedResumesDrawingOnTheControlsThread()
		{
			using (var form = new Form())
			{
				form.Show();
				var resumedOn = -1;
				var pauser = new NorvoFen.ExtendedControls.Core.General.ControlRedrawPauser(form, true, null, () => resumedOn = Thread.CurrentThread.ManagedThreadId);

				// The pauser is never disposed: its finalizer runs on another thread; the release reaches the form's thread.
				GC.SuppressFinalize(pauser);
				// Finalize is called by reflection on a new thread. A TargetInvocationException
				// from it is caught, since the test only checks which thread the resume runs on.
				var finalizer = new Thread(() =>
				{
					try
					{
						pauser.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(pauser, null);
					}
					catch (System.Reflection.TargetInvocationException)
					{
					}
				});
				finalizer.Start();
				finalizer.Join();
				// DoEvents handles the release that was posted to the form's thread, and that runs
				// the resume callback there.
				Application.DoEvents();

				Assert.Equal(Thread.CurrentThread.ManagedThreadId, resumedOn);
			}
		}
	}
}
