/*
 * Prepares a LayoutControl to blend into its parent with a transparent background and a flat look
 * and feel. The dialog, tab content and footer entry points all call one shared routine, so they
 * produce identical settings.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraLayout;
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomLayout
{
	public static class LayoutControlExtensions
	{
		public static void ConfigureForDialogUsage(this LayoutControl control)
		{
			coreConfigureForGeneralUsage(control);
		}

		public static void ConfigureForTabContentUsage(this LayoutControl control)
		{
			coreConfigureForGeneralUsage(control);
		}

		public static void ConfigureForFooterUsage(this LayoutControl control)
		{
			coreConfigureForGeneralUsage(control);
		}

		/// <summary>
		/// UseDefaultLookAndFeel must be false for the Flat style to apply. Turning off sharing
		/// keeps children on their own look and feel, and the transparent root group lets the
		/// parent show through.
		/// </summary>
		static void coreConfigureForGeneralUsage(LayoutControl control)
		{
			control.BackColor = Color.Transparent;
			control.LookAndFeel.UseDefaultLookAndFeel = false;
			control.LookAndFeel.Style = LookAndFeelStyle.Flat;
			control.OptionsView.EnableTransparentBackColor = true;
			control.Root.AppearanceGroup.BackColor = Color.Transparent;
			control.Root.AppearanceGroup.Options.UseBackColor = true;
			control.OptionsView.ShareLookAndFeelWithChildren = false;
		}
	}
}
