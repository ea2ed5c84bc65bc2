/*
 * Provides settable point offsets for the image and the caption of a button.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal
{
	public interface IMyButtonOffsetsProvider
	{
		Point InternalImageOffset { get; set; }

		Point InternalCaptionOffset { get; set; }
	}
}
