/*
 * Swaps the wizard's client painter for an Aero painter that leaves out the header dividers and
 * otherwise draws as the base class does.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraWizard;

namespace SolsaRel.Skinning.CustomWizard
{
	class NoHeaderWizardPainter : WizardPainter
	{
		protected override WizardClientPainterBase CreateClientPainter(WizardViewInfo viewInfo)
		{
			// The as-cast yields null when the view info is of another type, and that null is
			// handed to the painter unchanged.
			var no_header_view_info = viewInfo as NoHeaderWizardViewInfo;
			return new NoHeaderWizardAeroClientPainter(no_header_view_info);
		}
	}

	class NoHeaderWizardAeroClientPainter : WizardAeroClientPainter
	{
		public NoHeaderWizardAeroClientPainter(WizardViewInfo viewInfo) : base(viewInfo)
		{
		}

		protected override void DrawHeaderTitleText(GraphicsInfoArgs e)
		{
			base.DrawHeaderTitleText(e);
		}

		/// <summary>
		/// Left empty so no divider lines are drawn.
		/// </summary>
		protected override void DrawDividers(GraphicsInfoArgs e)
		{
			// Do not want dividers in our look.
		}
	}
}
