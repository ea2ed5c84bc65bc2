using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Frontend;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Event-Informationen, für die Änderung des ausgewählten Headers.
/// </summary>
public class SelectedHeaderItemChangingEventArgs : CancelEventArgs
{
	#region Constructor
	/// <summary>
	/// Konstruiert das Objekt
	/// </summary>
	/// <param name="previouslySelectedItem">Der vorher ausgewählte Eintrag.</param>
	/// <param name="index">Der aktuelle Index.</param>
	/// <param name="newSelectedItem">Der neu ausgewählte Eintrag.</param>
	/// <param name="buttons">Die gedrückte Taste.</param>
	/// <param name="pos">Die Position des Mausklicks.</param>
	public SelectedHeaderItemChangingEventArgs(
		BaseImageSelectionInfo previouslySelectedItem,
		int index,
		BaseImageSelectionInfo newSelectedItem,
		MouseButtons buttons,
		Point? pos)
	{
		PreviouslySelectedItem = previouslySelectedItem;
		Index = index;

		NewSelectedItem = newSelectedItem;
		Buttons = buttons;
		Pos = pos;
	}
	#endregion

	/// <summary>
	/// Der vorher ausgewählte Eintrag.
	/// </summary>
	public BaseImageSelectionInfo PreviouslySelectedItem { get; private set; }

	/// <summary>
	/// Der aktuelle Index.
	/// </summary>
	public int Index { get; private set; }

	/// <summary>
	/// Der neu ausgewählte Eintrag des Eintrages.
	/// </summary>
	public BaseImageSelectionInfo NewSelectedItem { get; private set; }

	/// <summary>
	/// Die gedrückte Taste.
	/// </summary>
	public MouseButtons Buttons { get; private set; }

	/// <summary>
	/// Die aktuelle Mausposition, sofern vorhanden.
	/// </summary>
	public Point? Pos { get; private set; }
}
