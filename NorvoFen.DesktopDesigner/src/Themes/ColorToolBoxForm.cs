/*
 * Compares two colors entered as six-digit hex strings and shows how they relate, both as RGB
 * channel ratios and as HSL ratios and differences. Each edit of either box, the swap label and
 * loading the form all route through recalc, which rebuilds every preview and result box from the
 * two texts alone. The two texts are stored when the form closes and restored on load, so the last
 * pair reappears. CheckShow keeps at most one such window open.
 */
#region namespaces
using System;
using System.Windows.Forms;
using System.Drawing;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Common;
using ZetaColorEngine.Colors;
#endregion

namespace NorvoFen.DesktopDesigner.UI.Themes {
	public partial class ColorToolBoxForm :NorvoFen.RuntimeGui.BaseControls.DevExpressXtraFormBase {

		#region ctor
		public ColorToolBoxForm() {
			InitializeComponent();
			// The handler wired here stores both hex texts, so closing the form saves the values
			// that the next Load restores.
			FormClosing += ColorToolBoxForm_Shown;
		}
		#endregion

		#region private methods

		/// <summary>
		/// Only a trimmed text of exactly six characters counts as a color, so a partly typed value
		/// hides its preview instead of showing a wrong one. Results appear only when both texts
		/// qualify, and are cleared otherwise.
		/// </summary>
		private void recalc() {
			string c1 = color1TextEdit.Text.Trim();
			string c2 = color2TextEdit.Text.Trim();

			if(c1.Length == 6) {
				color1Panel.Visible = true;
				color1NameLabelControl.Visible = true;
				color1Panel.BackColor = getColor( c1 );
				color1NameLabelControl.Text = color1Panel.BackColor.Name;
			} else {
				color1Panel.Visible = false;
				color1NameLabelControl.Visible = false;
			}

			if(c2.Length == 6) {
				color2Panel.Visible = true;
				color2NameLabelControl.Visible = true;
				color2Panel.BackColor = getColor( c2 );
				color2NameLabelControl.Text = color2Panel.BackColor.Name;
			} else {
				color2Panel.Visible = false;
				color2NameLabelControl.Visible = false;
			}

			if(c1.Length == 6 && c2.Length == 6) {
				relationRedTextEdit.Visible = true;
				relationGreenTextEdit.Visible = true;
				relationBlueTextEdit.Visible = true;
				relationOverallTextEdit.Visible = true;

				relationHueTextEdit.Visible = true;
				relationSaturationTextEdit.Visible = true;
				relationLightTextEdit.Visible = true;
				relationOverallHslTextEdit.Visible = true;

				Color color1 = getColor( c1 );
				Color color2 = getColor( c2 );

				HslColor hsl1color = HslColor.FromColor( color1 );
				HslColor hsl2color = HslColor.FromColor( color2 );

				// Each ratio is color1 as a percentage of color2. With the defaults 3366CC and
				// 5577FF: R = 5100/85 = 60, G = 10200/119 ≈ 85.7, shown as 86, and B = 20400/255 =
				// 80.
				double r = (double)(100*color1.R) / (double)color2.R;
				double g = (double)(100*color1.G) / (double)color2.G;
				double b = (double)(100*color1.B) / (double)color2.B;

				double h = (double)(100*hsl1color.Hue) / (double)hsl2color.Hue;
				double s = (double)(100*hsl1color.Saturation) / (double)hsl2color.Saturation;
				double l = (double)(100*hsl1color.Light) / (double)hsl2color.Light;

				// Deltas are color2 minus color1, so a positive value means the second color is
				// higher in that component.
				double dh = hsl2color.Hue - hsl1color.Hue;
				double ds = hsl2color.Saturation - hsl1color.Saturation;
				double dl = hsl2color.Light - hsl1color.Light;

				relationRedTextEdit.Text = Math.Round( r ).ToString();
				relationGreenTextEdit.Text = Math.Round( g ).ToString();
				relationBlueTextEdit.Text = Math.Round( b ).ToString();
				// The overall value averages the unrounded ratios: (60 + 85.71 + 80) / 3 ≈ 75.2,
				// shown as 75.
				relationOverallTextEdit.Text = Math.Round( (r+g+b) / 3 ).ToString();

				relationHueTextEdit.Text = Math.Round( h ).ToString();
				relationSaturationTextEdit.Text = Math.Round( s ).ToString();
				relationLightTextEdit.Text = Math.Round( l ).ToString();
				relationOverallHslTextEdit.Text = Math.Round( (h+s+l) / 3 ).ToString();

				deltaHueTextEdit.Text = Math.Round( dh ).ToString();
				deltaSaturationTextEdit.Text = Math.Round( ds ).ToString();
				deltaLightTextEdit.Text = Math.Round( dl ).ToString();
			} else {
				relationRedTextEdit.Text = string.Empty;
				relationGreenTextEdit.Text = string.Empty;
				relationBlueTextEdit.Text = string.Empty;
				relationOverallTextEdit.Text = string.Empty;

				relationHueTextEdit.Text = string.Empty;
				relationSaturationTextEdit.Text = string.Empty;
				relationLightTextEdit.Text = string.Empty;
				relationOverallHslTextEdit.Text = string.Empty;

				deltaHueTextEdit.Text = string.Empty;
				deltaSaturationTextEdit.Text = string.Empty;
				deltaLightTextEdit.Text = string.Empty;
			}
		}

		/// <summary>
		/// Accepts the hex with or without leading '#', e.g. "3366CC" becomes "#3366CC". Empty
		/// input or text ColorTranslator cannot parse yields Color.Empty rather than an exception.
		/// </summary>
		static Color getColor(string color) {
			if(string.IsNullOrEmpty( color )) {
				return Color.Empty;
			}

			color = "#" + color.Trim( '#' );

			try {
				return ColorTranslator.FromHtml( color );
			} catch {
				return Color.Empty;
			}
		}
		#endregion

		private void textEdit1_EditValueChanged(object sender, EventArgs e) {
			recalc();
		}

		private void textEdit2_EditValueChanged(object sender, EventArgs e) {
			recalc();
		}

		private void ColorToolBoxForm_Load(object sender, EventArgs e) {
			// Window state is restored first; each stored color falls back to the box's current
			// text when nothing was saved.
			PersistanceHelper.RestoreState( this );
			color1TextEdit.Text = ConvertHelper.ToString( PersistanceHelper.RestoreValue( "color1" ), color1TextEdit.Text );
			color2TextEdit.Text = ConvertHelper.ToString( PersistanceHelper.RestoreValue( "color2" ), color2TextEdit.Text );
			recalc();
		}

		private void ColorToolBoxForm_Shown(object sender, EventArgs e) {
			PersistanceHelper.SaveValue( "color1", color1TextEdit.Text.Trim() );
			PersistanceHelper.SaveValue( "color2", color2TextEdit.Text.Trim() );
		}

		/// <summary>
		/// Reuses an open instance by bringing it to the front, and creates and shows a new form
		/// only when none is found.
		/// </summary>
		public static void CheckShow() {
			bool found = false;
			foreach(Form f in Application.OpenForms) {
				if(f is ColorToolBoxForm) {
					found = true;
					f.BringToFront();
					f.Select();
					break;
				}
			}

			if(!found) {
				var x = new ColorToolBoxForm();
				x.Show();
			}
		}

		/// <summary>
		/// Swaps the two texts, then recalculates so the ratios invert and the deltas change sign.
		/// </summary>
		private void labelControl3_Click(object sender, EventArgs e) {
			string tmp = color1TextEdit.Text;
			color1TextEdit.Text = color2TextEdit.Text;
			color2TextEdit.Text = tmp;

			recalc();
		}
	}
}
