using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Frontend;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Wird übergeben, wenn rechts auf ein Element geklickt wird.
/// </summary>
public class RightClickOnItemEventArgs : CancelEventArgs
{
	#region Constructor
	/// <summary>
	/// Konstruiert die Klasse.
	/// </summary>
	/// <param name="index">Der Index des Eintrags.</param>
	/// <param name="item">Das Element.</param>
	/// <param name="buttons">Die gedrückte Maustaste.</param>
	/// <param name="screenPos">Die Bildschirmposition des Klicks.</param>
	public RightClickOnItemEventArgs(int index, BaseImageSelectionInfo item, MouseButtons buttons, Point screenPos)
	{
		Index = index;
		Item = item;
		Buttons = buttons;
		ScreenPos = screenPos;
	}
	#endregion

	/// <summary>
	/// Der Index des betreffenden Eintrags.
	/// </summary>
	public int Index { get; }

	/// <summary>
	/// Das betreffende Element.
	/// </summary>
	public BaseImageSelectionInfo Item { get; }

	/// <summary>
	/// Der Mausbutton.
	/// </summary>
	public MouseButtons Buttons { get; }

	/// <summary>
	/// Die Position in Screen-Koordinaten.
	/// </summary>
	public Point ScreenPos { get; }
}
