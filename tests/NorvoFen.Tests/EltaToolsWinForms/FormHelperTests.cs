/*
 * Checks SyncOrAsyncInvoke on a control whose handle exists. Async queues the delegate until
 * messages are pumped, while Auto on the control's own thread runs it at once.
 */
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using Xunit;

namespace NorvoFen.Tests.EltaToolsWinForms
{
	[Collection("Skin")]
	public class FormHelperTests
	{
		[Fact]
		public void AsyncRunsAfterTheCurrentMessageAndAutoRunsAtOnceOnTheControlsThread()
		{
			using (var control = new Control())
			{
				// Creates the handle that queued invokes are posted to.
				control.CreateControl();
				var asyncRan = false;
				var autoRan = false;

				control.SyncOrAsyncInvoke(AsyncMode.Async, () => asyncRan = true);
				FormHelper.SyncOrAsyncInvoke(control, AsyncMode.Auto, () => autoRan = true);

				Assert.False(asyncRan);
				Assert.True(autoRan);

				Application.DoEvents();
				Assert.True(asyncRan);
			}
		}
	}
}
