using System.Windows.Forms;

namespace EltaTor.WinForms.Persistance
{
	/// <summary>
	/// What to do when a form's state is restored, and how to size it when nothing is stored
	/// (see <see cref="WinFormsPersistanceHelper.ZoomForm"/>).
	/// </summary>
	public class RestoreInformation
	{
		/// <summary>Put before the form's key, for a form that is stored under several keys.</summary>
		public string AdditionalPrefix { get; set; }

		/// <summary>Size in percent of the screen's working area, both directions; 0 = no zoom.</summary>
		public int SuggestZoomPercent { get; set; }

		/// <summary>Overrides <see cref="SuggestZoomPercent"/> for the width when above 0.</summary>
		public int SuggestZoomPercentHorizontal { get; set; }

		/// <summary>Overrides <see cref="SuggestZoomPercent"/> for the height when above 0.</summary>
		public int SuggestZoomPercentVertical { get; set; }

		/// <summary>Upper bounds in pixels for the zoomed size; 0 = none.</summary>
		public int MaxZoomPixelHorizontal { get; set; }

		public int MaxZoomPixelVertical { get; set; }

		/// <summary>Keep the form's width/height ratio when zooming.</summary>
		public bool RespectWindowRatio { get; set; } = true;

		public ZoomOrientation ZoomOrientation { get; set; }

		/// <summary>Move and shrink restored bounds that lie off every screen back onto one.</summary>
		public bool AutoCorrectPositionAndSize { get; set; } = true;

		/// <summary>The window state to set after zooming, when no state was stored.</summary>
		public FormWindowState? SuggestState { get; set; }
	}
}
