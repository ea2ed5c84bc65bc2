/*
 * Exposes the underlying control and a focus flag that a focus and hover border can poll.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.ExtendedControls.Core.Specialized.Custom
{
	public interface IFocusAndHoverBorderPollProvider
	{
        Control Control { get; }
		bool HasFocus { get; }
	}
}
