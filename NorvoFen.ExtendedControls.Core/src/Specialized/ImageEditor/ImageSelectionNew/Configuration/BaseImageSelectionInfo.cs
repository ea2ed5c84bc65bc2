using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Configuration;

/// <summary>
/// Ein Eintrag im Editor.
/// </summary>
public class BaseImageSelectionInfo
{
	/// <summary>
	/// Das Tag-Objekt zum Speichern aller benötigten Infos.
	/// </summary>
	public object Tag { get; set; }

	/// <summary>
	/// Das Vorschaubild.
	/// </summary>
	public Image ThumbnailImage { get; set; }

	/// <summary>
	/// Der Text für den Tooltip.
	/// </summary>
	public string ToolTipText { get; set; }
}
