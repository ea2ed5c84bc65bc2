/*
 * View info for MyListBoxControl that changes three things. The border state loses Hot when the
 * mouse is outside the control. Item painters hide the focus rectangle when the owner asks for it.
 * The border uses MySkinTextBorderPainter when a provider with skin info that is not empty is
 * given.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal
{
    public class MyListBoxControlViewInfo : DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo
    {
        private readonly CustomTextEdit.BorderSkinning.IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyListBoxControlViewInfo(
            BaseListBoxControl item,
            CustomTextEdit.BorderSkinning.IMyBorderSkinInfoProvider skinInfoProvider)
            : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        public override DevExpress.Utils.Drawing.ObjectState CalcBorderState()
        {
            ObjectState res = base.CalcBorderState();
            if (res.HasFlag(ObjectState.Hot))
            {
                // Bounds are relative to the parent, so they are mapped through
                // Parent.RectangleToScreen to match Control.MousePosition, which is in screen
                // coordinates.
                if (!this.OwnerControl.Parent.RectangleToScreen(this.OwnerControl.Bounds).Contains(Control.MousePosition))
                {
                    res = res & ~ObjectState.Hot;
                }
            }
            return res;
        }

        protected override BaseListBoxItemPainter CreateItemPainter()
        {
            // The cast requires the owner to be a MyListBoxControl; any other list box throws
            // here.
            if (((MyListBoxControl)this.OwnerControl).WantHideFocusRectangle)
            {
                return IsSkinnedHighlightingEnabled ? new ListBoxWithoutFocusRectangleSkinItemPainter() : new ListBoxWithoutFocusRectangleItemPainter();
            }
            
            return base.CreateItemPainter();
        }

        protected override BorderPainter GetBorderPainterCore()
        {
             // The same fallback rule as the memo view info: designer, no provider, or empty skin
             // info gives the stock border painter.
             if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || this._skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                    return base.GetBorderPainterCore();
            }
            else
            {
                return new CustomTextEdit.BorderSkinning.MySkinTextBorderPainter(this.OwnerControl.LookAndFeel, _skinInfoProvider);
            }
        }

    }
}
