/*
 * Presses inside the angle dial by calling its protected OnMouseDown through reflection, then
 * checks the resulting angle and the count of change events.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.AngleSelection;
using Xunit;

namespace NorvoFen.Tests.Controls
{
	public class AngleSelectorTests
	{
		[Fact]
		public void PressingInTheDialPointsTheAngleAtTheMouseLikeCss()
		{
			using (var dial = new AngleSelector { Size = new Size(64, 64), Dimensions = new MyAngleSelectorDimensions { CircleSize = 1 } })
			{
				var changed = 0;
				dial.AngleChanged += () => changed++;
				var down = typeof(AngleSelector).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);

				// On the 64x64 dial the centre is (32,32). A press at (60,32), right of the
				// centre, is 90 degrees, counted clockwise from the top as in CSS. A press at
				// (4,32), on the left, gives 270.
				down.Invoke(dial, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 60, 32, 0) });
				Assert.Equal(90, dial.Angle);
				down.Invoke(dial, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 4, 32, 0) });
				Assert.Equal(270, dial.Angle);
				Assert.Equal(2, changed);

				// A negative angle wraps around: -45 is read back as 315.
				dial.Angle = -45;
				Assert.Equal(315, dial.Angle);
			}
		}
	}
}
