/*
 * Internal contract holding read-write System.Drawing sizes for a select button and a preview
 * button.
 */
namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos
{
	using System.Drawing;

	internal interface ILayoutWrapperHolder
	{
		Size SelectButtonSize { get; set; }

		Size PreviewButtonSize { get; set; }
	}
}
