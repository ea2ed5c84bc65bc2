/*
 * A list box that stays borderless and has no hot tracking. Outside the designer it uses a view
 * info whose item painters hide focus rectangles, together with MyListBoxPainter.
 * ListBoxWithoutFocusRectangle likewise pins WantHideFocusRectangle on MyListBoxControl to true.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal
{
	public class MyListBoxControlWithoutBorderViewInfo : DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo
	{
		public MyListBoxControlWithoutBorderViewInfo(BaseListBoxControl item)
			: base(item)
        {
        }

		protected override BaseListBoxItemPainter CreateItemPainter()
		{
			// IsSkinnedHighlightingEnabled chooses between the skin-aware painter and the flat
			// fill.
			return IsSkinnedHighlightingEnabled ? new ListBoxWithoutFocusRectangleSkinItemPainter() : new ListBoxWithoutFocusRectangleItemPainter();
		}
	}

	public class MyListBoxWithoutBorderControl : DevExpress.XtraEditors.ListBoxControl
	{
		protected override Padding DefaultMargin
		{
			get
			{
				return CustomTextEdit.Normal.MyTextEdit.DefMargin;
			}
		}

		public void ClearSelection()
		{
			// Purpose: to select none of the items in the list. 
			SelectionMode oldMode = this.SelectionMode;
			// The round trip through None is what empties the selection; the old mode is then
			// restored so that later selection works as before, and Refresh repaints the result.
			SelectionMode = SelectionMode.None;
			SelectionMode = oldMode;
			Refresh();
		}

        public MyListBoxWithoutBorderControl()
        {
			BorderStyle = BorderStyles.NoBorder;
			HotTrackItems = false;
        }

		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override BorderStyles BorderStyle { get { return BorderStyles.NoBorder; } set { base.BorderStyle = BorderStyles.NoBorder; } }

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			return doCreateViewInfo();
		}
		private BaseStyleControlViewInfo doCreateViewInfo()
		{
			// The designer gets the stock view info and painter; the custom ones are used only at
			// run time.
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateViewInfo();
			}
			else
			{
				return new MyListBoxControlWithoutBorderViewInfo(this);
			}
		}

		protected override BaseControlPainter CreatePainter()
		{
			if(DesignModeHelper.IsDesignMode)
			{
				return base.CreatePainter();
			}
			else
			{
				return new MyListBoxPainter();
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Set after base.OnCreateControl so that the skin font replaces whatever font creation
			// applied.
			Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
		}
    }

	public class ListBoxWithoutFocusRectangle : MyListBoxControl
	{
        public ListBoxWithoutFocusRectangle()
        {
			WantHideFocusRectangle = true;
        }
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override bool WantHideFocusRectangle { get { return true; } set { base.WantHideFocusRectangle = true; } }
    }

	public class MyListBoxPainter : DevExpress.XtraEditors.Drawing.BaseListBoxPainter
	{
        protected override void DrawBorder(ControlGraphicsInfoArgs info)
        {
            base.DrawBorder(info);
        }
    }
}
