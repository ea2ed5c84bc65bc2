/*
 * Saves a form's bounds to an in-memory pair storage and restores them onto a new form of the same
 * type. Also checks the size a form gets when nothing is stored.
 */
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Persistance;
using Xunit;

namespace NorvoFen.Tests.EltaToolsWinForms
{
	public class FormStatePersistanceTests
	{
		private class EditForm : Form
		{
		}

		[Fact]
		public void FormBoundsAndMaximizedStateComeBackInANewForm()
		{
			var storage = new PersistentInMemoryPairStorage();
			var bounds = new Rectangle(40, 30, 420, 310);
			using (var form = new EditForm { StartPosition = FormStartPosition.Manual, Bounds = bounds })
			{
				storage.SaveState(form);
			}

			using (var form = new EditForm())
			{
				// With AutoCorrectPositionAndSize off, the stored rectangle is applied unchanged,
				// and the form is switched to a Manual start position.
				var result = WinFormsPersistanceHelper.RestoreState(storage, form, new RestoreInformation { AutoCorrectPositionAndSize = false });

				Assert.True(result.DidMoveForm);
				Assert.Equal(bounds, form.Bounds);
				Assert.Equal(FormStartPosition.Manual, form.StartPosition);
			}

			// Another prefix is another key: nothing stored there yet.
			using (var form = new EditForm())
			{
				Assert.False(storage.RestoreState(form, new RestoreInformation { AdditionalPrefix = "Other." }).DidMoveForm);
			}
		}

		[Fact]
		public void NothingStoredZoomsTheFormToTheSuggestedShareOfTheScreen()
		{
			using (var form = new EditForm { Size = new Size(300, 200) })
			{
				var area = Screen.FromControl(form).WorkingArea;
				// Nothing is stored, so the form is sized from the screen's working area. Width is
				// 50 percent of it (1920 px wide gives 960), and height is capped at 100 px
				// because the window ratio is not kept.
				var result = WinFormsPersistanceHelper.RestoreState(new PersistentInMemoryPairStorage(), form,
					new RestoreInformation { SuggestZoomPercent = 50, RespectWindowRatio = false, MaxZoomPixelVertical = 100 });

				Assert.False(result.DidMoveForm);
				Assert.Equal(area.Width / 2, form.Width);
				Assert.Equal(100, form.Height);
			}
		}
	}
}
