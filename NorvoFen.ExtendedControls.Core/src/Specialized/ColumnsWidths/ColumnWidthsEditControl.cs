/*
 * A Panel subclass that, outside design mode, switches on double-buffered user painting that
 * repaints fully on resize; it adds no drawing of its own.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;

namespace NorvoFen.ExtendedControls.Core.Specialized.ColumnsWidths
{
	[Designer(typeof(MySingleLineInputCustomerDesigner))]
	public class ColumnWidthsEditControl : Panel
	{
		public ColumnWidthsEditControl()
		{
			if(!DesignModeHelper.IsDesignMode)
			{
				DoubleBuffered = true;
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				UpdateStyles();
			}
		}

		/// <summary>
		/// Zero on all sides, so containers leave no default gap around it.
		/// </summary>
		protected override Padding DefaultMargin
		{
			get
			{
				return new Padding(0);
			}
		}
	}
}
