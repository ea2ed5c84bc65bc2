/*
 * Lets controls get a dialog icon from their host and hide its splash.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.General
{
	public interface IGuiEnvironment
	{
		Icon GetIconForDialogs();

		void HideSplash();
	}
}
