/*
 * A tooltip controller styled from the shared skin fonts and colors, which can cap the width of
 * ordinary tooltips. Outside design mode the controller hands out its own view info for every
 * tooltip that is not a super tip. That view info reads the cap from the controller on each text
 * measurement. When the cap is positive, it measures the text as multi-line, wrapped to that
 * width, in place of the base size.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.ToolTip.ViewInfo;
using DevExpress.Utils.ViewInfo;

namespace SolsaRel.Skinning.CustomToolTip
{
	public class MyToolTipController : ToolTipController
	{
		public MyToolTipController()
		{
			Appearance.Font = SkinHelper.DialogSmallControlFont;
			Appearance.ForeColor = SkinHelper.DialogElementTextColor;
			Appearance.BackColor = SkinHelper.DialogTextBoxBackgroundColor; 
			Appearance.BorderColor = SkinHelper.FormElementThinBorderColor;
			Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseForeColor = true;
			Appearance.Options.UseTextOptions = true;
			Appearance.Options.UseBorderColor = true;
		}

		/// <summary>
		/// Zero or less keeps the base measurement; a positive value is the width that the text
		/// wraps to.
		/// </summary>
		[DefaultValue(0)]
		public int NormalToolTipMaxWidth { get; set; }

		protected override ToolTipViewInfoBase CreateViewInfo()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateViewInfo();
			}

			return CurrentToolTipType == ToolTipType.SuperTip ?
					 new ToolTipViewInfoSuperTip(SuperTooltip) :
					(ToolTipViewInfoBase)new MyToolTipViewInfo(this);
		}
	}

	public class MyToolTipViewInfo : ToolTipViewInfo
	{
		#region fields

		private readonly MyToolTipController _toolTipController;

		#endregion

		#region ctor

		public MyToolTipViewInfo( MyToolTipController toolTipController )
		{
			_toolTipController = toolTipController;
		}
		#endregion

		#region Protected overrides
		protected override Size CalcTextSize( string text, AppearanceObject appearance )
		{
			if ( _toolTipController.NormalToolTipMaxWidth <= 0 )
			{
				return base.CalcTextSize( text, appearance );
			}

			// An empty string measures as zero size and never acquires graphics.
			if ( text == string.Empty )
			{

				return Size.Empty;
			}

			//we need graphics at this location:
			GraphicsInfo.Default.AddGraphics( null );
			Size sizeResult;
			try
			{
				// Uses the default multi-line text options, not the appearance's no-wrap setting,
				// so the text can wrap at the cap.
				sizeResult = appearance.CalcTextSize( GraphicsInfo.Default.Cache, appearance.GetStringFormat( TextOptions.DefaultOptionsMultiLine ), text, _toolTipController.NormalToolTipMaxWidth ).ToSize();
			}
			finally
			{
				// Runs in finally, so the graphics added above is released even when the
				// measurement throws.
				GraphicsInfo.Default.ReleaseGraphics();
			}

			return sizeResult;
		}


		#endregion
	}
}
