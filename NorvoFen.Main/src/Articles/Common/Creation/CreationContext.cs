/*
 * Carries the surroundings that a field implementation works in while it builds its control: the
 * project, page and article being edited, and the host-side services for lookup, layout and dialog
 * parts. It has no logic, so anything the caller leaves unset stays null.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
	public class CreationContext
	{
		#region properties

		public Control MainControl { get; set; }
		public WebProject WebProject { get; set; }
		public WebPage Page { get; set; }
		public WebArticle Article { get; set; }
		public FindControlDelegate FindControl { get; set; }
		public IPseudoLayoutEngineHost LayoutEngineHost { get; set; }
		public IDynamicDialogPartOwner Owner { get; set; }
		public IDynamicDialogPartProvider Provider { get; set; }
		/// <summary>
		/// Null means no color mode was given for info text.
		/// </summary>
		public MySimpleSvgPictureColorMode? InfoTextColorMode { get; set; }

		#endregion
	}
}
